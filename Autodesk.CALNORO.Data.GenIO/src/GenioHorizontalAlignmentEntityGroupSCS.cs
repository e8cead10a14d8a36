using System.Globalization;
using System.Text;

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// Spiral-arc-spiral written on one free 301 line with radius and both spiral lengths, with no
  /// coordinates.
  /// </summary>
  public class GenioHorizontalAlignmentEntityGroupSCS : GenioHorizontalAlignmentEntity
  {
    private GenioHorizontalAlignmentEntitySpiralType _spiralInType;
    private GenioHorizontalAlignmentEntitySpiralType _spiralOutType;

    /// <summary>
    /// Gets or sets the direction of curvature of the arc curve.
    /// A value of True indicates clockwise.
    /// </summary>
    public bool ArcIsClockwise { get; set; }

    /// <summary>
    /// Gets or sets the radius of the arc curve.
    /// </summary>
    public double ArcRadius { get; set; }

    /// <summary>
    /// Gets or sets the input parameter 'A' of the spiral out curve.
    /// </summary>
    public double SpiralOutA { get; set; }

    /// <summary>
    /// Gets or sets the length of the spiral out curve.
    /// </summary>
    public double SpiralOutLength { get; set; }

    /// <summary>
    /// Gets or sets the type of the spiral out curve.
    /// </summary>
    public GenioHorizontalAlignmentEntitySpiralType SpiralOutType
    {
      get { return _spiralOutType; }
      set { _spiralOutType = value; }
    }

    /// <summary>
    /// Gets or sets the input parameter 'A' of the spiral in curve.
    /// </summary>
    public double SpiralInA { get; set; }

    /// <summary>
    /// Gets or sets the length of the spiral in curve.
    /// </summary>
    public double SpiralInLength { get; set; }

    /// <summary>
    /// Gets or sets the type of the spiral in curve.
    /// </summary>
    public GenioHorizontalAlignmentEntitySpiralType SpiralInType
    {
      get { return _spiralInType; }
      set { _spiralInType = value; }
    }

    /// <summary>
    /// Gets the type of horizontal alignment entity.
    /// </summary>
    public override GenioHorizontalAlignmentEntityType EntityType
    {
      get { return GenioHorizontalAlignmentEntityType.SpiralCurveSpiralGroup; }
    }

    public override string GetOutputChunk(
      int index,
      GenioHorizontalAlignmentEntity previousEntity,
      GenioHorizontalAlignmentEntity nextEntity,
      bool outputUpperCase)
    {
      StringBuilder localOutputChunk = new StringBuilder();

      double localRadius = ArcRadius;
      if (double.IsInfinity(ArcRadius))
      {
        localRadius = 999999.9;
      }

      // L carries the in-spiral and T the out-spiral; the A parameters are never written.
      localOutputChunk.AppendFormat(
        CultureInfo.InvariantCulture,
        "301,{0},{1}E,RA={2},L{3}={4},T{5}={6}\r\n",
        index,
        GetHandChar(ArcIsClockwise),
        localRadius,
        GetSpiralTypeChar(_spiralInType),
        SpiralInLength,
        GetSpiralTypeChar(_spiralOutType),
        SpiralOutLength);

      if (previousEntity != null)
      {
        localOutputChunk.Append(
          previousEntity.GetOutputChunkAdditionAsFromPrevious(outputUpperCase));
      }

      if (nextEntity != null)
      {
        localOutputChunk.Append(
          nextEntity.GetOutputChunkAdditionAsFromNext(
          outputUpperCase));
      }

      if (!outputUpperCase)
      {
        return localOutputChunk.ToString().ToLowerInvariant();
      }
      else
      {
        return localOutputChunk.ToString().ToUpperInvariant();
      }
    }

    public override void Clear(bool clearListItems)
    {
    }
  }
}

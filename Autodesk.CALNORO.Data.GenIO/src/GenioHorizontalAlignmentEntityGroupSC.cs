using System.Globalization;
using System.Text;

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// Spiral-in followed by an arc, anchored on the arc end point (X2, Y2) rather than a start
  /// point.
  /// </summary>
  public class GenioHorizontalAlignmentEntityGroupSC : GenioHorizontalAlignmentEntity
  {
    private GenioHorizontalAlignmentEntitySpiralType _spiralInType;

    /// <summary>
    /// Gets or sets the direction of curvature of the arc curve. A value of True indicates clockwise.
    /// </summary>
    public bool ArcOutIsClockwise { get; set; }

    /// <summary>
    /// Gets or sets the radius of the arc curve.
    /// </summary>
    public double ArcOutRadius { get; set; }

    /// <summary>
    /// Gets or sets the ending easting of the arc curve.
    /// </summary>
    public double ArcOutEndEasting { get; set; }

    /// <summary>
    /// Gets or sets the ending northing of the arc curve.
    /// </summary>
    public double ArcOutEndNorthing { get; set; }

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
      get { return GenioHorizontalAlignmentEntityType.SpiralCurveGroup; }
    }

    public override string GetOutputChunk(
      int index,
      GenioHorizontalAlignmentEntity previousEntity,
      GenioHorizontalAlignmentEntity nextEntity,
      bool outputUpperCase)
    {
      StringBuilder localOutputChunk = new StringBuilder();

      double localRadius = ArcOutRadius;
      if (double.IsInfinity(ArcOutRadius))
      {
        localRadius = 999999.9;
      }

      localOutputChunk.AppendFormat(
        CultureInfo.InvariantCulture,
        "301,{0},{1}L,X2={2},Y2={3},RA={4},\r\n",
        index,
        GetHandChar(ArcOutIsClockwise),
        ArcOutEndEasting,
        ArcOutEndNorthing,
        localRadius);
      // SpiralInA is never written; only the length goes out as L.
      localOutputChunk.AppendFormat(
        CultureInfo.InvariantCulture,
        "305,L{0}={1}\r\n",
        GetSpiralTypeChar(_spiralInType),
        SpiralInLength);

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

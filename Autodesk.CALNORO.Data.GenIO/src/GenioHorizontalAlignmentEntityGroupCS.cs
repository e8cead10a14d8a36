using System.Globalization;
using System.Text;

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// Arc followed by an out-spiral; the 301 line ends in a comma and continues onto a 305 line
  /// carrying the T spiral length.
  /// </summary>
  public class GenioHorizontalAlignmentEntityGroupCS : GenioHorizontalAlignmentEntity
  {
    private GenioHorizontalAlignmentEntitySpiralType _spiralOutType;

    /// <summary>
    /// Gets or sets the direction of curvature of the arc curve. A value of True indicates clockwise.
    /// </summary>
    public bool ArcInIsClockwise { get; set; }

    /// <summary>
    /// Gets or sets the radius of the arc curve.
    /// </summary>
    public double ArcInRadius { get; set; }

    /// <summary>
    /// Gets or sets the starting easting of the arc curve.
    /// </summary>
    public double ArcInStartEasting { get; set; }

    /// <summary>
    /// Gets or sets the starting northing of the arc curve.
    /// </summary>
    public double ArcInStartNorthing { get; set; }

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
    /// Gets the type of horizontal alignment entity.
    /// </summary>
    public override GenioHorizontalAlignmentEntityType EntityType
    {
      get { return GenioHorizontalAlignmentEntityType.CurveSpiralGroup; }
    }

    public override string GetOutputChunk(
      int index,
      GenioHorizontalAlignmentEntity previousEntity,
      GenioHorizontalAlignmentEntity nextEntity,
      bool outputUpperCase)
    {
      StringBuilder localOutputChunk = new StringBuilder();

      // Infinite radius is written as 999999.9, as in the other arc records.
      double localRadius = ArcInRadius;
      if (double.IsInfinity(ArcInRadius))
      {
        localRadius = 999999.9;
      }

      localOutputChunk.AppendFormat(
        CultureInfo.InvariantCulture,
        "301,{0},{1}L,X1={2},Y1={3},RA={4},\r\n",
        index,
        GetHandChar(ArcInIsClockwise),
        ArcInStartEasting,
        ArcInStartNorthing,
        localRadius);
      // Only the spiral length is written; SpiralOutA is never output.
      localOutputChunk.AppendFormat(
        CultureInfo.InvariantCulture,
        "305,T{0}={1}\r\n",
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

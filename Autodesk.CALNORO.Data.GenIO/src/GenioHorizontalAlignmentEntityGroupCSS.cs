using System.Globalization;
using System.Text;

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// Arc between two spirals: the first spiral is written with this record, and the second spiral
  /// is written through the previous-record hook.
  /// </summary>
  public class GenioHorizontalAlignmentEntityGroupCSS : GenioHorizontalAlignmentEntity
  {
    private GenioHorizontalAlignmentEntitySpiralType _spiral1Type;
    private GenioHorizontalAlignmentEntitySpiralType _spiral2Type;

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
    /// Gets or sets the starting easting of the arc curve.
    /// </summary>
    public double ArcStartEasting { get; set; }

    /// <summary>
    /// Gets or sets the starting northing of the arc curve.
    /// </summary>
    public double ArcStartNorthing { get; set; }

    /// <summary>
    /// Gets or sets the input parameter 'A' of the first spiral curve.
    /// </summary>
    public double Spiral1A { get; set; }

    /// <summary>
    /// Gets or sets the length of the first spiral curve.
    /// </summary>
    public double Spiral1Length { get; set; }

    /// <summary>
    /// Gets or sets the type of the first spiral curve.
    /// </summary>
    public GenioHorizontalAlignmentEntitySpiralType Spiral1Type
    {
      get { return _spiral1Type; }
      set { _spiral1Type = value; }
    }

    /// <summary>
    /// Gets or sets the input parameter 'A' of the second spiral curve.
    /// </summary>
    public double Spiral2A { get; set; }

    /// <summary>
    /// Gets or sets the length of the second spiral curve.
    /// </summary>
    public double Spiral2Length { get; set; }

    /// <summary>
    /// Gets or sets the type of the second spiral curve.
    /// </summary>
    public GenioHorizontalAlignmentEntitySpiralType Spiral2Type
    {
      get { return _spiral2Type; }
      set { _spiral2Type = value; }
    }

    /// <summary>
    /// Gets the type of horizontal alignment entity.
    /// </summary>
    public override GenioHorizontalAlignmentEntityType EntityType
    {
      get { return GenioHorizontalAlignmentEntityType.CurveSpiralSpiralGroup; }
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

      localOutputChunk.AppendFormat(
        CultureInfo.InvariantCulture,
        "301,{0},{1}L,X1={2},Y1={3},RA={4},\r\n",
        index,
        GetHandChar(ArcIsClockwise),
        ArcStartEasting,
        ArcStartNorthing,
        localRadius);
      // Spiral1 is written as a T length here; Spiral1A and Spiral2A are never output.
      localOutputChunk.AppendFormat(
        CultureInfo.InvariantCulture,
        "305,T{0}={1}\r\n",
        GetSpiralTypeChar(_spiral1Type),
        Spiral1Length);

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

    /// <summary>
    /// Appended into the chunk of the record after this one, so the L line for Spiral2 appears
    /// there. If this is the last record, Spiral2 is never written.
    /// </summary>
    public override string GetOutputChunkAdditionAsFromPrevious(bool outputUpperCase)
    {
      StringBuilder localOutputChunk = new StringBuilder();

      localOutputChunk.AppendFormat(
        CultureInfo.InvariantCulture,
        "305,L{0}={1}\r\n",
        GetSpiralTypeChar(_spiral2Type),
        Spiral2Length);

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

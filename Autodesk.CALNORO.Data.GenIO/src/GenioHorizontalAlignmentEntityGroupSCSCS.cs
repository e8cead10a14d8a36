using System.Globalization;
using System.Text;

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// Writes two 301 lines with the same index: the first arc anchored on its end point with a
  /// lead-in spiral, the second a free arc with its in and out spirals.
  /// </summary>
  public class GenioHorizontalAlignmentEntityGroupSCSCS : GenioHorizontalAlignmentEntity
  {
    private GenioHorizontalAlignmentEntitySpiralType _spiral1Type;
    private GenioHorizontalAlignmentEntitySpiralType _spiral2Type;
    private GenioHorizontalAlignmentEntitySpiralType _spiral3Type;

    /// <summary>
    /// Gets or sets the direction of curvature of the first arc curve.
    /// A value of True indicates clockwise.
    /// </summary>
    public bool Arc1IsClockwise { get; set; }

    /// <summary>
    /// Gets or sets the radius of the first arc curve.
    /// </summary>
    public double Arc1Radius { get; set; }

    /// <summary>
    /// Gets or sets the ending easting of the first arc curve.
    /// </summary>
    public double Arc1EndEasting { get; set; }

    /// <summary>
    /// Gets or sets the ending northing of the first arc curve.
    /// </summary>
    public double Arc1EndNorthing { get; set; }

    /// <summary>
    /// Gets or sets the direction of curvature of the second arc curve.
    /// A value of True indicates clockwise.
    /// </summary>
    public bool Arc2IsClockwise { get; set; }

    /// <summary>
    /// Gets or sets the radius of the second arc curve.
    /// </summary>
    public double Arc2Radius { get; set; }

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
    /// Gets or sets the input parameter 'A' of the third spiral curve.
    /// </summary>
    public double Spiral3A { get; set; }

    /// <summary>
    /// Gets or sets the length of the third spiral curve.
    /// </summary>
    public double Spiral3Length { get; set; }

    /// <summary>
    /// Gets or sets the type of the third spiral curve.
    /// </summary>
    public GenioHorizontalAlignmentEntitySpiralType Spiral3Type
    {
      get { return _spiral3Type; }
      set { _spiral3Type = value; }
    }

    /// <summary>
    /// Gets the type of horizontal alignment entity.
    /// </summary>
    public override GenioHorizontalAlignmentEntityType EntityType
    {
      get
      {
        return GenioHorizontalAlignmentEntityType.SpiralCurveSpiralCurveSpiralGroup;
      }
    }

    public override string GetOutputChunk(
      int index,
      GenioHorizontalAlignmentEntity previousEntity,
      GenioHorizontalAlignmentEntity nextEntity,
      bool outputUpperCase)
    {
      StringBuilder localOutputChunk = new StringBuilder();

      // Each radius is capped on its own, so one arc can be 999999.9 while the other keeps its
      // value.
      double localRadius1 = Arc1Radius;
      if (double.IsInfinity(Arc1Radius))
      {
        localRadius1 = 999999.9;
      }

      double localRadius2 = Arc2Radius;
      if (double.IsInfinity(Arc2Radius))
      {
        localRadius2 = 999999.9;
      }

      localOutputChunk.AppendFormat(
        CultureInfo.InvariantCulture,
        "301,{0},{1}L,X2={2},Y2={3},RA={4},\r\n",
        index,
        GetHandChar(Arc1IsClockwise),
        Arc1EndEasting,
        Arc1EndNorthing,
        localRadius1);
      localOutputChunk.AppendFormat(
        CultureInfo.InvariantCulture,
        "305,L{0}={1}\r\n",
        GetSpiralTypeChar(_spiral1Type),
        Spiral1Length);
      // The second arc has no coordinates; its placement relies on the first arc's end point and
      // the spirals.
      localOutputChunk.AppendFormat(
        CultureInfo.InvariantCulture,
        "301,{0},{1}E,RA={2},L{3}={4},T{5}={6}\r\n",
        index,
        GetHandChar(Arc2IsClockwise),
        localRadius2,
        GetSpiralTypeChar(_spiral2Type),
        Spiral2Length,
        GetSpiralTypeChar(_spiral3Type),
        Spiral3Length);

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

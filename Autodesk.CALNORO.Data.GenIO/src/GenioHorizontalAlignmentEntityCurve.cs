/*
 * Turns one horizontal curve into GENIO 301 records, with 305 continuation lines where needed, for
 * the horizontal alignment writer, which calls GetOutputChunk once per record and passes the
 * record's 1-based position and its neighbours. A Floating curve is written as a single 301 "L"
 * line carrying one of its two coordinate pairs, chosen from its position and its neighbours'
 * constraint types. Any other curve uses CurveConstraintType together with its own ConstraintType
 * to pick a layout. The neighbours' output additions are then appended, and the whole chunk is
 * converted to upper or lower case.
 */
using System.Globalization;
using System.Text;
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.GenIO
{
  public class GenioHorizontalAlignmentEntityCurve : GenioHorizontalAlignmentEntity
  {
    /// <summary>
    /// Selects the record layout in GetOutputChunk, but only when the Floating branch has not
    /// already written the curve.
    /// </summary>
    private GenioHorizontalAlignmentEntityCurveConstraintType _curveConstraintType;

    public GenioHorizontalAlignmentEntityCurveConstraintType CurveConstraintType
    {
      get { return _curveConstraintType; }
      set { _curveConstraintType = value; }
    }

    /// <summary>
    /// Gets or sets a pass through coordinate.
    /// </summary>
    public Vec3D PassThroughPoint1 { get; set; }

    /// <summary>
    /// Gets or sets a secondary pass through coordinate.
    /// </summary>
    public Vec3D PassThroughPoint2 { get; set; }

    /// <summary>
    /// Gets or sets a secondary pass through coordinate.
    /// </summary>
    public Vec3D PassThroughPoint3 { get; set; }

    /// <summary>
    /// Gets or sets the easting of the horizontal curve.
    /// </summary>
    public Vec2D Easting { get; set; }

    /// <summary>
    /// Gets or sets the northing of the horizontal curve.
    /// </summary>
    public Vec2D Northing { get; set; }

    /// <summary>
    /// Gets or sets the center of curvature coordinate.
    /// </summary>
    public Vec2D Center { get; set; }

    /// <summary>
    /// Gets or sets the curve radius.
    /// </summary>
    public double Radius { get; set; }

    /// <summary>
    /// Gets or sets the length of the curve.
    /// </summary>
    public double Length { get; set; }

    /// <summary>
    /// Gets or sets the direction of the curve. A value of true indicates clockwise.
    /// </summary>
    public bool IsClockwise { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the curve angle is greater than 180 degrees.
    /// </summary>
    public bool IsGreaterThan180 { get; set; }

    /// <summary>
    /// Gets the type of horizontal alignment entity.
    /// </summary>
    public override GenioHorizontalAlignmentEntityType EntityType
    {
      get { return GenioHorizontalAlignmentEntityType.Curve; }
    }

    /// <summary>
    /// index is the 1-based sequence number; previousEntity is null for the first record and
    /// nextEntity is null for the last record.
    /// </summary>
    public override string GetOutputChunk(
      int index,
      GenioHorizontalAlignmentEntity previousEntity,
      GenioHorizontalAlignmentEntity nextEntity,
      bool outputUpperCase)
    {
      StringBuilder localOutputChunk = new StringBuilder();

      // Both positive and negative infinity become 999999.9, so the RA field stays numeric instead
      // of showing the invariant-culture infinity text.
      double localRadius = Radius;
      if (double.IsInfinity(Radius))
      {
        localRadius = 999999.9;
      }

      // Write the curve data based on the curve constraint logic.
      bool isOutputComplete = false;
      // A Floating curve writes exactly one 301 line with hand, "L", one coordinate pair and RA.
      // Pair 0 is Easting[0]/Northing[0]; pair 1 is Easting[1]/Northing[1].
      if (LocalConstraintType == GenioHorizontalAlignmentEntityConstraintType.Floating)
      {
        // The first record always uses pair 0. This also covers an alignment with only one record,
        // where nextEntity is null as well.
        if (previousEntity == null)
        {
          localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
            "301,{0},{1}L,X1={2},Y1={3},RA={4}\r\n",
            index,
            GetHandChar(IsClockwise),
            Easting[0],
            Northing[0],
            localRadius);
          isOutputComplete = true;
        }

        // A last record that is not also first uses pair 1.
        if ((nextEntity == null) && (!isOutputComplete))
        {
          localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
            "301,{0},{1}L,X1={2},Y1={3},RA={4}\r\n",
            index,
            GetHandChar(IsClockwise),
            Easting[1],
            Northing[1],
            localRadius);
          isOutputComplete = true;
        }

        // Reaching this point means both neighbours are non-null. The checks are tried in order,
        // so a Fixed previous entity wins over a Fixed next one. Example: previous Free and next
        // Floating gives pair 0; previous and next both Free falls to the final else and gives
        // pair 1.
        if (!isOutputComplete)
        {
          if (previousEntity.ConstraintType == GenioHorizontalAlignmentEntityConstraintType.Fixed)
          {
            localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
              "301,{0},{1}L,X1={2},Y1={3},RA={4}\r\n",
              index,
              GetHandChar(IsClockwise),
              Easting[1],
              Northing[1],
              localRadius);
            isOutputComplete = true;
          }
          else if (nextEntity.ConstraintType == GenioHorizontalAlignmentEntityConstraintType.Fixed)
          {
            localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
              "301,{0},{1}L,X1={2},Y1={3},RA={4}\r\n",
              index,
              GetHandChar(IsClockwise),
              Easting[0],
              Northing[0],
              localRadius);
            isOutputComplete = true;
          }
          else if (previousEntity.ConstraintType == GenioHorizontalAlignmentEntityConstraintType.Floating)
          {
            localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
              "301,{0},{1}L,X1={2},Y1={3},RA={4}\r\n",
              index,
              GetHandChar(IsClockwise),
              Easting[1],
              Northing[1],
              localRadius);
            isOutputComplete = true;
          }
          else if (nextEntity.ConstraintType == GenioHorizontalAlignmentEntityConstraintType.Floating)
          {
            localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
              "301,{0},{1}L,X1={2},Y1={3},RA={4}\r\n",
              index,
              GetHandChar(IsClockwise),
              Easting[0],
              Northing[0],
              localRadius);
            isOutputComplete = true;
          }
          else
          {
            localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
              "301,{0},{1}L,X1={2},Y1={3},RA={4}\r\n",
              index,
              GetHandChar(IsClockwise),
              Easting[1],
              Northing[1],
              localRadius);
            isOutputComplete = true;
          }
        }
      }

      // Only the constraint pairs handled below write a record. Any other pair, such as
      // ThreePoints with a Free constraint, adds nothing here, so the chunk holds only the
      // neighbour additions.
      if (!isOutputComplete)
      {
        switch (_curveConstraintType)
        {
          // The three pass-through points are spread over a 301 line and a 305 continuation line.
          // Their Z components are not written.
          case GenioHorizontalAlignmentEntityCurveConstraintType.ThreePoints:
            if (LocalConstraintType
              == GenioHorizontalAlignmentEntityConstraintType.Fixed)
            {
              localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
                "301,{0},{1}X,X1={2},Y1={3},X2={4}\r\n",
                index,
                GetHandChar(IsClockwise),
                PassThroughPoint1.X,
                PassThroughPoint1.Y,
                PassThroughPoint2.X);
              localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
                "305,Y2={0},X3={1},Y3={2}\r\n",
                PassThroughPoint2.Y,
                PassThroughPoint3.X,
                PassThroughPoint3.Y);
            }
            break;
          // Centre and radius fit on a single 301 "X" line.
          case GenioHorizontalAlignmentEntityCurveConstraintType.CenterRadius:
            if (LocalConstraintType
              == GenioHorizontalAlignmentEntityConstraintType.Fixed)
            {
              localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
                "301,{0},{1}X,XC={2},YC={3},RA={4}\r\n",
                index,
                GetHandChar(IsClockwise),
                Center[0],
                Center[1],
                localRadius);
            }
            break;
          // The centre goes on the 301 line and the pass-through point on the following 305 line.
          // No radius is written.
          case GenioHorizontalAlignmentEntityCurveConstraintType.CenterPassthroughPoint:
            if (LocalConstraintType
              == GenioHorizontalAlignmentEntityConstraintType.Fixed)
            {
              localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
                "301,{0},{1}X,XC={2},YC={3}\r\n",
                index,
                GetHandChar(IsClockwise),
                Center[0],
                Center[1]);
              localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
                "305,X1={0},Y1={1}\r\n",
                PassThroughPoint1.X,
                PassThroughPoint1.Y);
            }
            break;
          // Fixed writes pass-through point 1 and the radius, then point 3 on a 305 line. Free
          // writes an "E" line with only hand and radius. Any other ConstraintType writes nothing.
          case GenioHorizontalAlignmentEntityCurveConstraintType.Radius:
            switch (LocalConstraintType)
            {
              case GenioHorizontalAlignmentEntityConstraintType.Fixed:
                localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
                  "301,{0},{1}X,X1={2},Y1={3},RA={4}\r\n",
                  index,
                  GetHandChar(IsClockwise),
                  PassThroughPoint1.X,
                  PassThroughPoint1.Y,
                  localRadius);
                localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
                  "305,X3={0},Y3={1}\r\n",
                  PassThroughPoint3.X,
                  PassThroughPoint3.Y);
                break;
              case GenioHorizontalAlignmentEntityConstraintType.Free:
                localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
                  "301,{0},{1}E,RA={2}\r\n",
                  index,
                  GetHandChar(IsClockwise),
                  localRadius);
                break;
            }
            break;
          // Produces exactly the same output as the Radius case.
          case GenioHorizontalAlignmentEntityCurveConstraintType.Invalid:
            switch (LocalConstraintType)
            {
              case GenioHorizontalAlignmentEntityConstraintType.Fixed:
                localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
                  "301,{0},{1}X,X1={2},Y1={3},RA={4}\r\n",
                  index,
                  GetHandChar(IsClockwise),
                  PassThroughPoint1.X,
                  PassThroughPoint1.Y,
                  localRadius);
                localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
                  "305,X3={0},Y3={1}\r\n",
                  PassThroughPoint3.X,
                  PassThroughPoint3.Y);
                break;
              case GenioHorizontalAlignmentEntityConstraintType.Free:
                localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
                  "301,{0},{1}E,RA={2}\r\n",
                  index,
                  GetHandChar(IsClockwise),
                  localRadius);
                break;
            }
            break;
          // Only a Free curve writes anything here: an "E" line with hand and radius.
          case GenioHorizontalAlignmentEntityCurveConstraintType.PassThrough:
            if (LocalConstraintType
              == GenioHorizontalAlignmentEntityConstraintType.Free)
            {
              localOutputChunk.AppendFormat(CultureInfo.InvariantCulture,
                "301,{0},{1}E,RA={2}\r\n",
                index,
                GetHandChar(IsClockwise),
                localRadius);
            }
            break;
        }
      }

      // Appends the neighbours' additions after this curve's own lines. The base class returns
      // empty strings. Among the types shown, only GroupCSS overrides the previous-entity
      // addition, adding its second spiral line; none override the next-entity addition.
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

      // The case conversion covers the whole chunk, including the neighbour additions that were
      // already cased with the same flag. It also changes letters inside numbers, so 1E-05 becomes
      // 1e-05 in lower-case output.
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
    /// Does nothing, because a curve holds no lists or child records to clear.
    /// </summary>
    public override void Clear(bool clearListItems)
    {
    }
  }
}

/*
 * Describes a horizontal tangent and writes its records in two stages. A Floating tangent writes a
 * single 301 SL record for one of its two points, picked by whether the neighbours exist and what
 * their constraint types are. Any other tangent goes through a switch on the tangent constraint
 * type, then on the local constraint type. A fixed two-point or invalid-type tangent writes its
 * pass-through points, a free tangent with type None writes a bare SE record, and the other
 * combinations write nothing. Neighbour additions and a case fold finish every path.
 */
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioHorizontalAlignmentEntityTangent : GenioHorizontalAlignmentEntity
    {
        /// <summary>
        /// Defaults to Invalid, so a tangent whose constraint type was never set follows the
        /// Invalid branch of the output switch.
        /// </summary>
        private GenioHorizontalAlignmentEntityTangentConstraintType _tangentConstraintType = GenioHorizontalAlignmentEntityTangentConstraintType.Invalid;
        public GenioHorizontalAlignmentEntityTangentConstraintType TangentConstraintType
        {
            get
            {
                return _tangentConstraintType;
            }

            set
            {
                _tangentConstraintType = value;
            }
        }

        /// <summary>
        /// The pass-through points are read only through their X and Y members, in the fixed
        /// two-point and invalid-type records.
        /// </summary>
        public Vec3D PassThroughPoint1 { get; set; }
        public Vec3D PassThroughPoint2 { get; set; }
        /// <summary>
        /// Easting and Northing are read by index: element 0 of each forms one point, and element 1
        /// of each forms the other.
        /// </summary>
        public Vec3D Easting { get; set; }
        public Vec3D Northing { get; set; }
        public double Length { get; set; }

        public override GenioHorizontalAlignmentEntityType EntityType
        {
            get
            {
                return GenioHorizontalAlignmentEntityType.Tangent;
            }
        }
        public override string GetOutputChunk(int index, GenioHorizontalAlignmentEntity previousEntity, GenioHorizontalAlignmentEntity nextEntity, bool outputUpperCase)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            // Set once the Floating block has written its record, so that the constraint switch
            // below is skipped and the block writes exactly one point record.
            bool mustStop = false;


            if (LocalConstraintType == GenioHorizontalAlignmentEntityConstraintType.Floating)
            {
                // With no previous entity, point 0 is written; this also covers the case where the
                // next entity is null as well.
                if (previousEntity == null)
                {
                    stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},SL,X1={1},Y1={2},\r\n", index, Easting[0], Northing[0]);
                    mustStop = true;
                }

                // With a previous entity but no next entity, point 1 is written.
                if(nextEntity == null && mustStop == false)
                {
                    stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},SL,X1={1},Y1={2},\r\n", index, Easting[1], Northing[1]);
                    mustStop = true;
                }

                // Both neighbours exist here, so their ConstraintType is read without a null
                // check. The checks run in a fixed priority: previous Fixed, next Fixed, previous
                // Floating, next Floating.
                if(mustStop == false)
                {
                    // Example: previous Fixed and next Fixed writes point 1 because the previous
                    // check comes first. Previous Free and next Fixed writes point 0. Both
                    // neighbours Free reaches the final else and writes point 1.
                    if (previousEntity.ConstraintType == GenioHorizontalAlignmentEntityConstraintType.Fixed)
                    {
                        stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},SL,X1={1},Y1={2},\r\n", index, Easting[1], Northing[1]);
                        mustStop = true;
                    }
                    else if (nextEntity.ConstraintType == GenioHorizontalAlignmentEntityConstraintType.Fixed)
                    {
                        stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},SL,X1={1},Y1={2},\r\n", index, Easting[0], Northing[0]);
                        mustStop = true;
                    }
                    else if (previousEntity.ConstraintType == GenioHorizontalAlignmentEntityConstraintType.Floating)
                    {
                        stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},SL,X1={1},Y1={2},\r\n", index, Easting[1], Northing[1]);
                        mustStop = true;
                    }
                    else if (nextEntity.ConstraintType == GenioHorizontalAlignmentEntityConstraintType.Floating)
                    {
                        stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},SL,X1={1},Y1={2},\r\n", index, Easting[0], Northing[0]);
                        mustStop = true;
                    }
                    else 
                    {
                        stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},SL,X1={1},Y1={2},\r\n", index, Easting[1], Northing[1]);
                        mustStop = true;
                    }
                }
            }

            // Reached only when the Floating block wrote nothing. The outer switch picks by
            // tangent constraint type and the inner one by local constraint type, and cases with
            // an empty body add no record.
            if (mustStop == false)
            {
                switch (_tangentConstraintType)
                {
                    case GenioHorizontalAlignmentEntityTangentConstraintType.ThroughPoint:
                        {
                            switch (LocalConstraintType)
                            {
                                case GenioHorizontalAlignmentEntityConstraintType.Floating:
                                    {
                                        stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},SL,X1={1},Y1={2},\r\n", index, Easting[0], Northing[0]);
                                    }
                                    break;
                                case GenioHorizontalAlignmentEntityConstraintType.Fixed:
                                    break;
                                case GenioHorizontalAlignmentEntityConstraintType.Free:
                                    break;
                            }
                        }
                        break;
                    case GenioHorizontalAlignmentEntityTangentConstraintType.TwoPoints:
                        {
                            switch (LocalConstraintType)
                            {
                                case GenioHorizontalAlignmentEntityConstraintType.Fixed:
                                    {
                                        // The first point opens a 301 SX record and the second
                                        // follows as a 305 continuation. For points (10, 20) and
                                        // (30, 40) at index 6 this gives 301,6,SX,X1=10,Y1=20,
                                        // then 305,X2=30,Y2=40.
                                        stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},SX,X1={1},Y1={2},\r\n", index, PassThroughPoint1.X, PassThroughPoint1.Y);
                                        stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "305,X2={0},Y2={1}\r\n", PassThroughPoint2.X, PassThroughPoint2.Y);
                                    }
                                    break;
                                case GenioHorizontalAlignmentEntityConstraintType.Floating:
                                    break;
                                case GenioHorizontalAlignmentEntityConstraintType.Free:
                                    break;
                            }
                        }
                        break;
                    case GenioHorizontalAlignmentEntityTangentConstraintType.Invalid:
                        {
                            switch (LocalConstraintType)
                            {
                                case GenioHorizontalAlignmentEntityConstraintType.Fixed:
                                    {
                                        // Invalid is handled like TwoPoints, so a fixed tangent
                                        // with an unset constraint type still writes both
                                        // pass-through points.
                                        stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},SX,X1={1},Y1={2},\r\n", index, PassThroughPoint1.X, PassThroughPoint1.Y);
                                        stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "305,X2={0},Y2={1}\r\n", PassThroughPoint2.X, PassThroughPoint2.Y);
                                    }
                                    break;
                                case GenioHorizontalAlignmentEntityConstraintType.Floating:
                                    break;
                                case GenioHorizontalAlignmentEntityConstraintType.Free:
                                    break;
                            }
                        }
                        break;
                    case GenioHorizontalAlignmentEntityTangentConstraintType.None:
                        {
                            switch (LocalConstraintType)
                            {
                                case GenioHorizontalAlignmentEntityConstraintType.Fixed:
                                    break;
                                case GenioHorizontalAlignmentEntityConstraintType.Floating:
                                    break;
                                case GenioHorizontalAlignmentEntityConstraintType.Free:
                                    {
                                        // Only the integer index is formatted here, giving a bare
                                        // record such as 301,8,SE for a free tangent of type None.
                                        stringBuilder.AppendFormat("301,{0},SE\r\n", index);
                                    }
                                    break;
                            }
                        }
                        break;
                }
            }

            // Neighbour additions are appended on every path, including after a Floating record.
            if (previousEntity != null)
            {
                stringBuilder.Append(previousEntity.GetOutputChunkAdditionAsFromPrevious(outputUpperCase));
            }

            if (nextEntity != null)
            {
                stringBuilder.Append(nextEntity.GetOutputChunkAdditionAsFromNext(outputUpperCase));
            }

            // The fold covers the whole chunk, so the SX, SL and SE codes and any neighbour text
            // come out in one case.
            if(outputUpperCase == false)
            {
                return stringBuilder.ToString().ToLowerInvariant();
            }
            else
            {
                return stringBuilder.ToString().ToUpperInvariant();
            }
        }
        public override void Clear(bool clearListItems)
        {

        }
    }
}

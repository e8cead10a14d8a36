/*
 * Describes a symmetric parabolic vertical curve and writes it as one comma-separated line, in the
 * same layout as the circular curve. The line holds a signed radius, the start station and
 * elevation when the start rule allows, then the end station and elevation.
 */
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioVerticalAlignmentEntityCurveSymmetricParabola : GenioVerticalAlignmentEntity
    {
        public Vec2D Station { get; set; }
        public Vec2D Elevation { get; set; }
        public double Length { get; set; }
        public double Radius { get; set; }
        public double K { get; set; }
        public double M { get; set; }

        public override GenioVerticalAlignmentEntityType EntityType
        {
            get
            {
                return GenioVerticalAlignmentEntityType.CurveSymmetricParabola;
            }
        }
        public override string GetOutputChunk(GenioVerticalAlignmentEntity previousEntity, string indentSpace)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            double radius = Radius;

            // Crest curves are written with a negated radius, and an infinite value of either sign
            // is then replaced by 999999.9.
            if (_curveType == GenioVerticalAlignmentEntityCurveType.Crest)
            {
                radius = -Radius;
            }

            double radiusOut = radius;

            if (double.IsInfinity(radius))
            {
                radiusOut = 999999.9;
            }

            // Start values are written when there is no previous entity, or when this curve and
            // the previous entity are both Fixed. In every other case the start columns stay
            // empty, for example the indent followed by -1800,,,,,250,101.5 for a Crest radius of
            // 1800.
            if ((previousEntity == null) || ((_constraintType == GenioVerticalAlignmentEntityConstraintType.Fixed) && (previousEntity._constraintType == GenioVerticalAlignmentEntityConstraintType.Fixed)))
            {
                stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0}{1},{2},{3},,,{4},{5}\r\n", indentSpace, radiusOut, Station[0], Elevation[0], Station[1], Elevation[1]);
            }
            else
            {
                stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0}{1},,,,,{2},{3}\r\n", indentSpace, radiusOut, Station[1], Elevation[1]);
            }

            return stringBuilder.ToString();
        }
        public override void Clear(bool clearListItems)
        {
        }

    }
}

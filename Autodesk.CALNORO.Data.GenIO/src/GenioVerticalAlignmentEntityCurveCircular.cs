/*
 * Describes a circular vertical curve and writes it as one comma-separated line led by a signed
 * radius. The start station and elevation appear on that line only when no entity precedes it.
 */
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioVerticalAlignmentEntityCurveCircular : GenioVerticalAlignmentEntity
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
                return GenioVerticalAlignmentEntityType.CurveCircular;
            }
        }
        public override string GetOutputChunk(GenioVerticalAlignmentEntity previousEntity, string indentSpace)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            double radius = Radius;
            
            // Crest curves get a negated radius, while other curve types keep the stored sign; for
            // example, a Crest radius of 2500 is written as -2500.
            if (_curveType == GenioVerticalAlignmentEntityCurveType.Crest)
            {
                radius = -Radius;
            }

            double radiusOut = radius;

            // Negating an infinite radius gives negative infinity, which IsInfinity also catches,
            // so an infinite Crest radius is written as positive 999999.9 like any other infinite
            // radius.
            if (double.IsInfinity(radius))
            {
                radiusOut = 999999.9;
            }

            if (previousEntity == null)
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

/*
 * Describes an asymmetric parabolic vertical curve and writes it as comma-separated lines, each
 * led by indentSpace and a comma. Element 0 of Station and Elevation is written only when there is
 * no previous entity, while element 1 and Grade[1] always form the closing line. The high or low
 * point is written before that closing line, with a fixed 0.000 in the last column.
 */
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioVerticalAlignmentEntityCurveAsymmetricParabola : GenioVerticalAlignmentEntity
    {
        public Vec2D Station { get; set; }
        public Vec2D Elevation { get; set; }
        public Vec2D Grade { get; set; }
        public Vec2D AsymmetricLength { get; set; }

        public double Length { get; set; }
        public double K { get; set; }

        public double HighLowPointElevation { get; set; }
        public double HighLowPointStation { get; set; }

        public override GenioVerticalAlignmentEntityType EntityType
        {
            get
            {
                return GenioVerticalAlignmentEntityType.CurveAsymmetricParabola;
            }
        }
        public override string GetOutputChunk(GenioVerticalAlignmentEntity previousEntity, string indentSpace)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            // With no previous entity, the opening point shares a line with the high/low point;
            // otherwise only the high/low point is written. Example: indent A, Station[0] 100,
            // Elevation[0] 50 and high/low 140/52 give A,100,50,,,140,52,0.000.
            if (previousEntity == null)
            {
                stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0},{1},{2},,,{3},{4},0.000\r\n", indentSpace, Station[0], Elevation[0], HighLowPointStation, HighLowPointElevation);
                stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0},,,,,{1},{2},{3}\r\n", indentSpace, Station[1], Elevation[1], Grade[1]);
            }
            else
            {
                stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0},,,,,{1},{2},0.000\r\n", indentSpace, HighLowPointStation, HighLowPointElevation);
                stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0},,,,,{1},{2},{3}\r\n", indentSpace, Station[1], Elevation[1], Grade[1]);
            }

            return stringBuilder.ToString();
        }
        public override void Clear(bool clearListItems)
        {
        }
    }
}

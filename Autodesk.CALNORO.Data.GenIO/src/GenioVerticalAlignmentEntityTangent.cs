/*
 * Describes a vertical tangent and writes it as one comma-separated line whose radius column is a
 * literal 0. It uses the same start-column rule as the symmetric parabola.
 */
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioVerticalAlignmentEntityTangent : GenioVerticalAlignmentEntity
    {
        public Vec2D Station { get; set; }
        public Vec2D Elevation { get; set; }
        public Vec2D Grade { get; set; }
        public double Length { get; set; }

        public override GenioVerticalAlignmentEntityType EntityType
        {
            get
            {
                return GenioVerticalAlignmentEntityType.Tangent;
            }
        }
        public override string GetOutputChunk(GenioVerticalAlignmentEntity previousEntity, string indentSpace)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            // Start station and elevation appear only for the first entity, or when this tangent
            // and the previous entity are both Fixed. Example: Station (0, 120), Elevation (50,
            // 52.4) and no previous entity give the indent followed by 0,0,50,,,120,52.4.
            if ((previousEntity == null) || ((_constraintType == GenioVerticalAlignmentEntityConstraintType.Fixed) && (previousEntity._constraintType == GenioVerticalAlignmentEntityConstraintType.Fixed)))
            {
                stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0}0,{1},{2},,,{3},{4}\r\n", indentSpace, Station[0], Elevation[0], Station[1], Elevation[1]);
            }
            else
            {
                stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0}0,,,,,{1},{2}\r\n", indentSpace, Station[1], Elevation[1]);
            }

            return stringBuilder.ToString();
        }
        public override void Clear(bool clearListItems)
        {
        }
    }
}

/*
 * Describes a spiral leading into a tangent and writes it as a single 301 SL record. The record
 * holds the tangent's end point as X2 and Y2, then the spiral length under an L prefix with the
 * spiral's type character. Neighbour additions follow, and the result is folded to one case.
 */
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioHorizontalAlignmentEntityGroupST : GenioHorizontalAlignmentEntity
    {
        GenioHorizontalAlignmentEntitySpiralType _spiralInType;

        public double TangentOutEndEasting { get; set; }
        public double TangentOutEndNorthing { get; set; }
        public double TangentOutLength { get; set; }
        public double SpiralInA { get; set; }
        public double SpiralInLength { get; set; }

        public GenioHorizontalAlignmentEntitySpiralType SpiralInType
        {
            get
            {
                return _spiralInType;
            }

            set
            {
                _spiralInType = value;
            }
        }

        public override GenioHorizontalAlignmentEntityType EntityType
        {
            get
            {
                return GenioHorizontalAlignmentEntityType.SpiralTangentGroup;
            }
        }
        public override string GetOutputChunk(int index, GenioHorizontalAlignmentEntity previousEntity, GenioHorizontalAlignmentEntity nextEntity, bool outputUpperCase)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            // Example before folding: index 7, tangent end (510.2, 330.8) and spiral length 40
            // give 301,7,SL,X2=510.2,Y2=330.8, then L, the type character and =40.
            stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},SL,X2={1},Y2={2},L{3}={4}\r\n", index, TangentOutEndEasting, TangentOutEndNorthing, GetSpiralTypeChar(_spiralInType), SpiralInLength);

            if (previousEntity != null)
            {
                stringBuilder.Append(previousEntity.GetOutputChunkAdditionAsFromPrevious(outputUpperCase));
            }

            if (nextEntity != null)
            {
                stringBuilder.Append(nextEntity.GetOutputChunkAdditionAsFromNext(outputUpperCase));
            }

            // The case fold also covers the neighbour text appended above, not just this entity's
            // record.
            if (outputUpperCase == false)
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

/*
 * Describes a tangent leading into a spiral and writes it as one 301 SL record. The record holds
 * the tangent's start point as X1 and Y1, then the out-spiral length under a T prefix with its
 * type character. Neighbour additions follow, and the whole chunk is folded to one case.
 */
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioHorizontalAlignmentEntityGroupTS : GenioHorizontalAlignmentEntity
    {
        GenioHorizontalAlignmentEntitySpiralType _spiralOutType;
        public double TangentInStartEasting { get; set; }
        public double TangentInStartNorthing { get; set; }
        public double TangentInLength { get; set; }
        public double SpiralOutA { get; set; }
        public double SpiralOutLength { get; set; }

        public GenioHorizontalAlignmentEntitySpiralType SpiralOutType
        {
            get
            {
                return _spiralOutType;
            }

            set
            {
                _spiralOutType = value;
            }
        }

        public override GenioHorizontalAlignmentEntityType EntityType
        {
            get
            {
                return GenioHorizontalAlignmentEntityType.TangentSpiralGroup;
            }
        }
        public override string GetOutputChunk(int index, GenioHorizontalAlignmentEntity previousEntity, GenioHorizontalAlignmentEntity nextEntity, bool outputUpperCase)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            // The spiral-tangent group gives the tangent's end as X2/Y2 and its spiral under L,
            // whereas this record gives the start as X1/Y1 and the spiral under T. Example: index
            // 1, start (100, 200) and length 35 give 301,1,SL,X1=100,Y1=200, then T, the type
            // character and =35.
            stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},SL,X1={1},Y1={2},T{3}={4}\r\n", index, TangentInStartEasting, TangentInStartNorthing, GetSpiralTypeChar(_spiralOutType), SpiralOutLength);

            if (previousEntity != null)
            {
                stringBuilder.Append(previousEntity.GetOutputChunkAdditionAsFromPrevious(outputUpperCase));
            }

            if (nextEntity != null)
            {
                stringBuilder.Append(nextEntity.GetOutputChunkAdditionAsFromNext(outputUpperCase));
            }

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

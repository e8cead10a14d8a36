/*
 * Describes a spiral, a tangent and a second spiral, and writes them as one 301 SE record carrying
 * the two spiral lengths. The in-spiral goes under an L prefix and the out-spiral under a T
 * prefix, each with its own type character from the private fields. Additions from the previous
 * and next entities are appended after the record, and the chunk is folded to one case.
 */
namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioHorizontalAlignmentEntityGroupSTS : GenioHorizontalAlignmentEntity
    {
        GenioHorizontalAlignmentEntitySpiralType _spiralInType;
        GenioHorizontalAlignmentEntitySpiralType _spiralOutType;

        public double TangentLength { get; set; }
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
                return GenioHorizontalAlignmentEntityType.SpiralTangentSpiralGroup;
            }
        }

        public override string GetOutputChunk(int index, GenioHorizontalAlignmentEntity previousEntity, GenioHorizontalAlignmentEntity nextEntity, bool outputUpperCase)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            // Example before folding: index 3, in-spiral 50 and out-spiral 70 give 301,3,SE, then
            // L, its type character and =50, then T, its type character and =70.
            stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},SE,L{1}={2},T{3}={4}\r\n", index, GetSpiralTypeChar(_spiralInType), SpiralInLength, GetSpiralTypeChar(_spiralOutType), SpiralOutLength);

            // The previous entity's addition is appended before the next entity's, so the chunk
            // reads: own record, previous neighbour's text, next neighbour's text.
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

/*
 * Describes a horizontal group of two arcs and four spirals and turns it into text records. The
 * setters only store values. GetOutputChunk reads the arc radii, the first arc's end point, the
 * spiral lengths and the four private spiral-type fields. It writes a 301 record for the first
 * arc, a 305 continuation for spirals 1 and 2, and a second 301 record for the second arc with
 * spirals 3 and 4. The neighbouring entities then append their own contributions, and the whole
 * chunk is folded to one case.
 */
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioHorizontalAlignmentEntityGroupSCSSCS : GenioHorizontalAlignmentEntity
    {
        /// <summary>
        /// Backing fields that GetOutputChunk reads directly to get each spiral's type character
        /// through GetSpiralTypeChar.
        /// </summary>
        private GenioHorizontalAlignmentEntitySpiralType _spiral1Type;
        private GenioHorizontalAlignmentEntitySpiralType _spiral2Type;
        private GenioHorizontalAlignmentEntitySpiralType _spiral3Type;
        private GenioHorizontalAlignmentEntitySpiralType _spiral4Type;

        public bool Arc1IsClockwise { get; set; }
        public double Arc1Radius { get; set; }
        public double Arc1EndEasting { get; set; }

        public double Arc1EndNorthing { get; set; }

        public bool Arc2IsClockwise { get; set; }

        public double Arc2Radius { get; set; }

        public double Spiral1A { get; set; }

        public double Spiral1Length { get; set; }

        public GenioHorizontalAlignmentEntitySpiralType Spiral1Type
        {
            get
            {
                return _spiral1Type;
            }

            set
            {
                _spiral1Type = value;
            }
        }

        public double Spiral2A { get; set; }

        public double Spiral2Length { get; set; }

        public GenioHorizontalAlignmentEntitySpiralType Spiral2Type
        {
            get
            {
                return _spiral2Type;
            }

            set
            {
                _spiral2Type = value;
            }
        }

        public double Spiral3A { get; set; }

        public double Spiral3Length { get; set; }

        public GenioHorizontalAlignmentEntitySpiralType Spiral3Type
        {
            get
            {
                return _spiral3Type;
            }

            set
            {
                _spiral3Type = value;
            }
        }

        public double Spiral4A { get; set; }

        public double Spiral4Length { get; set; }

        public GenioHorizontalAlignmentEntitySpiralType Spiral4Type
        {
            get
            {
                return _spiral4Type;
            }

            set
            {
                _spiral4Type = value;
            }
        }
        public override GenioHorizontalAlignmentEntityType EntityType
        {
            get
            {
                return GenioHorizontalAlignmentEntityType.SpiralCurveSpiralSpiralCurveSpiralGroup;
            }
        }
        /// <summary>
        /// Gets its result in three steps: this entity's own records, then whatever the previous
        /// and next entities add, then a case fold of everything. Both 301 records carry the same
        /// caller-supplied index.
        /// </summary>
        public override string GetOutputChunk(int index, GenioHorizontalAlignmentEntity previousEntity, GenioHorizontalAlignmentEntity nextEntity, bool outputUpperCase)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            // An infinite radius is replaced by 999999.9 so the RA field holds a finite number.
            // Negative infinity also passes IsInfinity and likewise becomes positive 999999.9.
            double radiusArc1 = Arc1Radius;
            if (double.IsInfinity(Arc1Radius))
            {
                radiusArc1 = 999999.9;
            }

            double radiusArc2 = Arc2Radius;
            if (double.IsInfinity(Arc2Radius))
            {
                radiusArc2 = 999999.9;
            }

            // Example before folding: index 4, end point (1200.5, 850.25) and radius 300 write
            // 301,4, then the hand character and L, then X2=1200.5,Y2=850.25,RA=300, with a
            // trailing comma.
            stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},{1}L,X2={2},Y2={3},RA={4},\r\n", index, GetHandChar(Arc1IsClockwise), Arc1EndEasting, Arc1EndNorthing, radiusArc1);
            // Spiral 1 goes after the L prefix and spiral 2 after the T prefix, each prefix
            // followed by that spiral's type character.
            stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "305,L{0}={1},T{2}={3}\r\n", GetSpiralTypeChar(_spiral1Type), Spiral1Length, GetSpiralTypeChar(_spiral2Type), Spiral2Length);
            // The second arc uses E in place of L and gives no end coordinates, only its radius
            // and spirals 3 and 4.
            stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},{1}E,RA={2},L{3}={4},T{5}={6}\r\n", index, GetHandChar(Arc2IsClockwise), radiusArc2, GetSpiralTypeChar(_spiral3Type), Spiral3Length, GetSpiralTypeChar(_spiral4Type), Spiral4Length);
            
            if (previousEntity != null)
            {
                stringBuilder.Append(previousEntity.GetOutputChunkAdditionAsFromPrevious(outputUpperCase));
            }

            if (nextEntity != null)
            {
                stringBuilder.Append(nextEntity.GetOutputChunkAdditionAsFromNext(outputUpperCase));
            }

            // Folding runs over the appended neighbour text too, so the hand and type characters
            // and any neighbour output end up in the same case.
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

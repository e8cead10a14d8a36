/*
 * Describes a pair of consecutive spirals and writes them in one of two layouts, chosen by whether
 * Spiral1RadiusOut is infinite. When it is finite, GetOutputChunk emits a single 301 record
 * holding both spirals and the radius. When it is infinite, the pair is split across neighbours.
 * GetOutputChunk emits only spiral 1 as a 305 continuation. GetOutputChunkAdditionAsFromPrevious,
 * which the following entity calls on this one, emits spiral 2 as a 305 continuation inside that
 * entity's chunk.
 */
using System;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioHorizontalAlignmentEntityGroupSS : GenioHorizontalAlignmentEntity
    {
        /// <summary>
        /// Backing fields read directly by both output methods to get each spiral's type character.
        /// </summary>
        private GenioHorizontalAlignmentEntitySpiralType _spiral1Type;
        private GenioHorizontalAlignmentEntitySpiralType _spiral2Type;

        public double Spiral1RadiusIn { get; set; }

        public double Spiral1RadiusOut { get; set; }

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

        public double Spiral2RadiusIn { get; set; }

        public double Spiral2RadiusOut { get; set; }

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

        public bool Spiral1DirectionRight { get; set; }

        public bool Spiral2DirectionRight { get; set; }


        public override GenioHorizontalAlignmentEntityType EntityType
        {
            get
            {
                return GenioHorizontalAlignmentEntityType.SpiralSpiralGroup;
            }
        }
        public override string GetOutputChunk(int index, GenioHorizontalAlignmentEntity previousEntity, GenioHorizontalAlignmentEntity nextEntity, bool outputUpperCase)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            // Infinite outgoing radius: only spiral 1 is written here, as a T continuation, and
            // spiral 2 is left to the following entity's chunk.
            if (double.IsInfinity(Spiral1RadiusOut))
            {
                stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "305,T{0}={1}\r\n", GetSpiralTypeChar(_spiral1Type), Spiral1Length);
            }
            else
            {
                double radiusOut1 = Spiral1RadiusOut;

                // The direction letter defaults to L and becomes R only when Spiral1DirectionRight
                // is true.
                char cDirection = 'L';
                if (Spiral1DirectionRight == true)
                {
                    cDirection = 'R';
                }

                // Example before folding: index 2, direction right, lengths 60 and 45 and radius
                // 500 give 301,2,RE, then L and T with their type characters holding 60 and 45,
                // then RA=500.
                stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},{1}E,L{2}={3},T{4}={5},RA={6}\r\n", index, cDirection, GetSpiralTypeChar(_spiral1Type), Spiral1Length, GetSpiralTypeChar(_spiral2Type), Spiral2Length, radiusOut1);

            }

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
        /// <summary>
        /// Called by the entity that follows this one. It returns an empty string unless
        /// Spiral1RadiusOut is infinite, so in the finite case spiral 2 is written only once,
        /// inside this entity's own 301 record.
        /// </summary>
        public override string GetOutputChunkAdditionAsFromPrevious(bool outputUpperCase)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            if (double.IsInfinity(Spiral1RadiusOut))
            {
                stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "305,L{0}={1}\r\n", GetSpiralTypeChar(_spiral2Type), Spiral2Length);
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

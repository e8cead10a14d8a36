/*
 * Describes a spiral, a second spiral and an arc, and splits their output between two entities'
 * chunks. GetOutputChunk writes the arc as a 301 record with its end point and radius, followed by
 * spiral 2 as a 305 L continuation. Spiral 1 is written by GetOutputChunkAdditionAsFromNext
 * instead. The entity before this one calls that method, so spiral 1 lands in the earlier chunk as
 * a 305 T continuation.
 */
using System;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioHorizontalAlignmentEntityGroupSSC : GenioHorizontalAlignmentEntity
    {
        private GenioHorizontalAlignmentEntitySpiralType _spiral1Type;
        private GenioHorizontalAlignmentEntitySpiralType _spiral2Type;

        public bool ArcIsClockwise { get; set; }
        public double ArcRadius { get; set; }
        public double ArcEndEasting { get; set; }

        public double ArcEndNorthing { get; set; }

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


        public override GenioHorizontalAlignmentEntityType EntityType
        {
            get
            {
                return GenioHorizontalAlignmentEntityType.SpiralSpiralCurveGroup;
            }
        }
        public override string GetOutputChunk(int index, GenioHorizontalAlignmentEntity previousEntity, GenioHorizontalAlignmentEntity nextEntity, bool outputUpperCase)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            // An infinite arc radius becomes 999999.9 so the RA field holds a finite number, and
            // the same replacement covers negative infinity.
            double radiusArc = ArcRadius;

            if (double.IsInfinity(ArcRadius))
            {
                radiusArc = 999999.9;
            }

            // Example before folding: index 5, end point (300, 400) and radius 150 give 301,5, the
            // hand character and L, then X2=300,Y2=400,RA=150, with a trailing comma.
            stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "301,{0},{1}L,X2={2},Y2={3},RA={4},\r\n", index, GetHandChar(ArcIsClockwise), ArcEndEasting, ArcEndNorthing, radiusArc);
            stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "305,L{0}={1}\r\n", GetSpiralTypeChar(_spiral2Type), Spiral2Length);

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
        /// Returns spiral 1 as a T continuation, for example 305,T followed by the type character
        /// and =80 for a length of 80. It is emitted whenever a preceding entity calls it, whatever
        /// this entity's radius is.
        /// </summary>
        public override string GetOutputChunkAdditionAsFromNext(bool outputUpperCase)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "305,T{0}={1}\r\n", GetSpiralTypeChar(_spiral1Type), Spiral1Length);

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

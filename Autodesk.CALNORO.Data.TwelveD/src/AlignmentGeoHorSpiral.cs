/*
 * Horizontal spiral element whose HorizontalType reports Spiral. Each value pairs with a Read
 * flag, and the values come in two sets, L1/R1/A1 and L2/R2/A2, which AlignmentGeoHorData.AsString
 * prints on lines "1:" and "2:" as value/flag pairs. SpiralTypeName is kept as text beside the
 * SpiralType enum, and nothing here converts one into the other.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    using System;

    public class AlignmentGeoHorSpiral : AlignmentGeoHor
    {
        // =========================================================================
        // members

        public bool         ReadSpiralTypeName  { get; set; }
        public string       SpiralTypeName      { get; set; }
        public SpiralType   SpiralType          { get; set; }
        
        public bool         ReadL1              { get; set; }
        public Double       L1                  { get; set; }
        public bool         ReadR1              { get; set; }
        public Double       R1                  { get; set; }
        public bool         ReadA1              { get; set; }
        public Double       A1                  { get; set; }
        
        public bool         ReadL2              { get; set; }
        public Double       L2                  { get; set; }
        public bool         ReadR2              { get; set; }
        public Double       R2                  { get; set; }
        public bool         ReadA2              { get; set; }
        public Double       A2                  { get; set; }

        public bool         ReadLeading          { get; set; }
        public int          Leading              { get; set; }

        // =========================================================================
        // properties

        public override AlignmentGeoHorType HorizontalType { get { return AlignmentGeoHorType.Spiral; } }
    }
}

/*
 * Horizontal arc element: HorizontalType reports Arc, and Radius and Major each pair with a Read
 * flag, printed by AlignmentGeoHorData.AsString as R:radius/flag M:major/flag.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    using System;

    public class AlignmentGeoHorArc : AlignmentGeoHor
    {
        // =========================================================================
        // members

        public Double Radius { get; set; }
        public bool ReadRadius { get; set; }
        public int Major { get; set; }
        public bool ReadMajor { get; set; }

        // =========================================================================
        // properties

        public override AlignmentGeoHorType HorizontalType { get { return AlignmentGeoHorType.Arc; } }
    }
}

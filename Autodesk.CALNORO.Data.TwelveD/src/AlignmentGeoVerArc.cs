/*
 * Vertical arc element: VerticalType reports Arc, and Radius and Major each pair with a Read flag,
 * printed by AlignmentGeoVerData.AsString as R:radius/flag M:major/flag.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    using System;

    public class AlignmentGeoVerArc : AlignmentGeoVer
    {
        // =========================================================================
        // members

        public Double Radius { get; set; }
        public bool ReadRadius { get; set; }
        public int Major { get; set; }
        public bool ReadMajor { get; set; }

        // =========================================================================
        // properties

        public override AlignmentGeoVerType VerticalType { get { return AlignmentGeoVerType.Arc; } }
    }
}

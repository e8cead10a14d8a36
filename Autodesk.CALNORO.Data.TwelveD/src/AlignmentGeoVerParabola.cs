/*
 * Vertical parabola element: VerticalType reports Parabola, and Chainage and Height each pair with
 * a Read flag, printed by AlignmentGeoVerData.AsString as C:chainage/flag H:height/flag.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    using System;

    public class AlignmentGeoVerParabola : AlignmentGeoVer
    {
        // =========================================================================
        // members

        public bool ReadChainage { get; set; }
        public Double Chainage { get; set; }

        public bool ReadHeight { get; set; }
        public Double Height { get; set; }

        // =========================================================================
        // properties

        public override AlignmentGeoVerType VerticalType { get { return AlignmentGeoVerType.Parabola; } }
    }
}

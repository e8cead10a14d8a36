/*
 * Vertical straight element with no data of its own; it only overrides VerticalType to report
 * Straight.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    public class AlignmentGeoVerStraight : AlignmentGeoVer
    {
        // =========================================================================
        // properties

        public override AlignmentGeoVerType VerticalType { get { return AlignmentGeoVerType.Straight; } }
    }
}

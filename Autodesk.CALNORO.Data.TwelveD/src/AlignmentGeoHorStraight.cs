/*
 * Horizontal straight element with no data of its own; it only overrides HorizontalType to report
 * Straight.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    public class AlignmentGeoHorStraight : AlignmentGeoHor
    {
        // =========================================================================
        // properties

        public override AlignmentGeoHorType HorizontalType { get { return AlignmentGeoHorType.Straight; } }
    }
}

/*
 * Base horizontal geometry element; subclasses override HorizontalType, which
 * AlignmentGeoHorData.AsString switches on.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    public class AlignmentGeoHor
    {
        // =========================================================================
        // properties

        public virtual AlignmentGeoHorType HorizontalType { get { return AlignmentGeoHorType.Unknown; } }
    }
}

/*
 * Base vertical geometry element; subclasses override VerticalType, which
 * AlignmentGeoVerData.AsString switches on.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    public class AlignmentGeoVer
    {
        // =========================================================================
        // properties

        public virtual AlignmentGeoVerType VerticalType { get { return AlignmentGeoVerType.Unknown; } }
    }
}

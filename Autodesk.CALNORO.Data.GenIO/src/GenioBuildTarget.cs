/*
 * Build targets are numbered implicitly from 0, so AutodeskCivil3D is the default value.
 */
namespace Autodesk.CALNORO.Data.GenIO {
    public enum GenioBuildTarget : int {
        AutodeskCivil3D,
        Dynamite,
        Vesper,
    }
}

namespace Autodesk.CALNORO.Data.Mx {
    /// <summary>
    /// Names the application an element is built for; the resource strings include a message for
    /// building to an unknown target.
    /// </summary>
    public enum MxBuildTarget : int {
        AutodeskCivil3D,
        Dynamite,
        Vesper,
    }
}

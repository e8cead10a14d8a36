using Autodesk.Revit.DB;

namespace RevitConverter
{
    /// <summary>
    /// Calls whose form differs between engine versions, in one place.
    /// </summary>
    public static class CompatibilityShims
    {
        private static bool initialized;

        public static void Initialize()
        {
            initialized = true;
            Util.Log("Compatibility shims initialized");
        }

        /// <summary> Runs the export over the view </summary>
        public static void ExportShim(CustomExporter exporter, View3D view)
        {
            exporter.Export(view);
        }

        public static ProjectPosition GetProjectPositionShim(ProjectLocation location, XYZ point)
        {
            return location.GetProjectPosition(point);
        }
    }
}

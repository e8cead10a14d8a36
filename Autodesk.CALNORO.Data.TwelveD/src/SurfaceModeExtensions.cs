namespace Autodesk.CALNORO.Data.TwelveD
{
    public static class SurfaceModeExtensions
    {
        /// <summary>
        /// <para>
        /// Converts an integer representation to the related SurfaceMode.
        /// </para>
        /// </summary>
        /// <param name="typeCode">Integer value of a mode to convert.</param>
        public static SurfaceMode ConvertToSurfaceMode(this int typeCode)
        {
            // Codes other than -1, 0 and 1 map to Undefined instead of throwing.
            switch (typeCode)
            {
                case -1:
                    return SurfaceMode.Cut;
                case 0:
                    return SurfaceMode.Surface;
                case 1:
                    return SurfaceMode.Fill;
                default:
                    return SurfaceMode.Undefined;
            }
        }
    }
}

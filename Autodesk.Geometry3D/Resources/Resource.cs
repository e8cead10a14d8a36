/*
 * Holds the library's messages as format strings; the numbered placeholders take the values each
 * message names, such as the two vertex counts.
 */
namespace Autodesk.Geometry3D.Resources
{
    /// <summary>
    /// Messages of the geometry library.
    /// </summary>
    public static class Resource
    {
        public static string WrongNumberOfVerticesInArray => "The vertex array has {0} vertices, but the mesh has {1}.";

        public static string UnableToConstructPlane => "Unable to construct a plane from the ray {0}.";

        public static string UnabletoDecomposeMatrix => "Unable to decompose the matrix.";
    }
}

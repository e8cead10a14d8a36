using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;

namespace RevitConverter
{
    // The parameter in max geometry mesh
    // Definition of vertex,
    // there are four kinds of format,
    // 1 . face and vertex index are sync for the mesh
    // 2 . face index are sync,but vertex and normal are not sync
    // 3 . vertex and normal are syned but not with the index of faces
    // 4 . no index is sync
    // 5 . face index are sync, vertex and normal are not sync, but all vertices are unique
    // For case 1 ,
    // normalface , uvface index are not used, set as NULL
    // 2 , normalface , uvface index are not NULL;
    // For case 3,
    // normalface , uvface index are not used, set as NULL
    // For case 4,
    // normalface , uvface index are not used, set as NULL
    // For case 5
    // normalface , uvface index are not used, set as NULL
    public class RevitMesh
    {
        public string GeoId
        {
            get; set;
        }
        public string MatId { get; }
        public int NumberOfPoints { get; }
        public int[] FaceIdxArray { get; }
        public double[] VertexArray { get; }
        public int[] NormalFaceIndex { get; }
        public int NumberOfFacet { get; }
        public float[] UvArray { get; }
        public int NumberOfUVs { get; }
        public int[] UvFaceIndex { get; }
        public float[] NormalArray { get; }
        public int NumberOfNormals { get; }

        public RevitMesh(string geometryId, string materialId, int[] faceIdxArray, double[] vertexArray, int[] normalFaceIndex,
            Single[] uvArray, int[] uvFaceIndex, Single[] normalArray)
        {
            GeoId = geometryId;
            MatId = materialId;

            // Counts come from integer division: vertices and normals hold 3 values each, UVs 2,
            // faces 3 indices. For example, 10 doubles give 3 points and the remainder is dropped.
            // A null array throws.
            NumberOfPoints = vertexArray.Length / 3;
            NumberOfNormals = normalArray.Length / 3;
            NumberOfFacet = faceIdxArray.Length / 3;
            NumberOfUVs = uvArray.Length / 2;

            FaceIdxArray = faceIdxArray;
            VertexArray = vertexArray;
            NormalFaceIndex = normalFaceIndex;
            UvArray = uvArray;
            UvFaceIndex = uvFaceIndex;
            NormalArray = normalArray;
        }

        /// <summary>
        /// Deep copy: every array is cloned; a null normal or UV face index array stays null.
        /// </summary>
        public RevitMesh(RevitMesh mesh)
        {
            this.GeoId = mesh.GeoId;
            this.MatId = mesh.MatId;
            this.NumberOfPoints = mesh.NumberOfPoints;
            this.NumberOfFacet = mesh.NumberOfFacet;
            this.NumberOfUVs = mesh.NumberOfUVs;
            this.NumberOfNormals = mesh.NumberOfNormals;

            FaceIdxArray = (int[]) mesh.FaceIdxArray.Clone();
            VertexArray = (double[]) mesh.VertexArray.Clone();
            NormalFaceIndex = (int[]) mesh.NormalFaceIndex?.Clone();
            NormalArray = (float[]) mesh.NormalArray.Clone();
            UvArray = (float[]) mesh.UvArray.Clone();
            UvFaceIndex = (int[]) mesh.UvFaceIndex?.Clone();
        }
    }

    //
    // Bounding Box auxiliary structure
    //
    public class BoundingBox
    {
        public Double[] min = new Double[3];
        public Double[] max = new Double[3];

        public BoundingBox()
        {
            // Starts inverted, so the first point included sets both min and max. With no points
            // the box stays inverted.
            min[0] = min[1] = min[2] = Double.MaxValue;
            max[0] = max[1] = max[2] = Double.MinValue;
        }

        /// <summary>
        /// Reads numVert * 3 values; the array must hold at least that many, or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        public void IncludePoints(Double[] pVertexArray, int numVert)
        {
            for (int i = 0; i < numVert; i++)
                for (int j = 0; j < 3; j++)
                {
                    var val = pVertexArray[i * 3 + j];
                    if (min[j] > val)
                        min[j] = val;
                    if (max[j] < val)
                        max[j] = val;
                }

        }
    }

    public class CombinedData
    {
        public string Category;
        public string FamilyName;
        public string FamilyType;

        public RevitMesh Polymesh;

        public Transform Transform;
    }

    //
    //Names & Values
    //
    public class Property
    {
        public string name;
        public string value;

        public Property(string propName, string propValue)
        {
            name = propName;
            value = propValue;
        }
    }

    // 
    // RevitGeometry
    //
    public class RevitGeometry
    {
        public string id;
        public string name;
        public Transform transform;
    }

    class RevitView
    {
        public string name;
        public int isPespective;
        public float targetDist;
        public float nearDist;
        public float farDist;
        public float fov;
        public float[] transform;
    }

    public class RevitMaterial
    {
        public string name;
        public Autodesk.Revit.DB.Color color;
        public AssetWrapper asset;
        public float glossiness;
        public float transparency;
    }

    // RPC
    class RevitRPC
    {
        public string name;
        public string referringName;
        public AssetWrapper asset;
        public Transform transform;
        public IList<Property> properties;
    }

    // light
    class RevitLight
    {
        public string name;
        public string referringName;
        public AssetWrapper asset;
        public Transform transform;

    }

    public class RevitElement
    {
        public string id;
        public string name;
        public string category;
        public string familyName;
        public string familyType;
        public IList<Property> properties;
        public ParameterSet instanceProps;
        public ParameterSet typeProps;
        public bool hasGeometry;
        public IList<RevitGeometry> geometries;

        /// <summary>
        /// All collections start empty, never null, so callers can add to them without checking.
        /// </summary>
        public RevitElement()
        {
            properties = new List<Property>();
            instanceProps = new ParameterSet();
            typeProps = new ParameterSet();
            geometries = new List<RevitGeometry>();
        }
    }
}

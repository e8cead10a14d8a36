using System;
using System.Linq;

using Autodesk.Sequences;
using Microsoft.Xna.Framework;

namespace Autodesk.Geometry3D
{
    /// <summary>The result of tracing a ray: where and what it hit, or an invalid hit for a miss.</summary>
    public class RayTraceIntersection
    {
        public static readonly RayTraceIntersection Miss = new RayTraceIntersection(false, float.PositiveInfinity, Vector3.Zero, Vector3.Zero, -1, -1, Vector3.Zero);

        public RayTraceIntersection(bool isValidHit, float distance, Vector3 uv, Vector3 normal, int faceId, int geometryId, Vector3 hitCoordinates)
        {
            IsValidHit = isValidHit;
            Distance = distance;
            UV = uv;
            Normal = normal;
            FaceId = faceId;
            GeometryId = geometryId;
            HitCoordinates = hitCoordinates;
        }

        public bool IsValidHit { get; }

        /// <summary>The distance along the ray, in units of the ray direction's length.</summary>
        public float Distance { get; }

        /// <summary>The barycentric weights of the face's second and third corners (z is 0).</summary>
        public Vector3 UV { get; }

        /// <summary>The unit geometric normal of the face hit.</summary>
        public Vector3 Normal { get; }

        public int FaceId { get; }

        public int GeometryId { get; }

        public Vector3 HitCoordinates { get; }
    }

    /// <summary>A set of triangle meshes that rays are traced against.</summary>
    public class RayTraceScene
    {
        internal readonly Embree.Scene Scene;

        internal RayTraceScene(bool isStatic)
        {
            IsStatic = isStatic;
            Scene = new Embree.Scene(!isStatic);
        }

        public bool IsStatic { get; }

        internal static float[] Flatten(TriMesh mesh)
        {
            return mesh.Vertices.SelectMany(v => new[] { v.X, v.Y, v.Z }).ToArray();
        }

        private RayTraceIntersection ToIntersection(Ray ray, Embree.Hit? hit)
        {
            if (hit == null) return RayTraceIntersection.Miss;
            var h = hit.Value;
            return new RayTraceIntersection(true, h.Distance, new Vector3(h.U, h.V, 0),
                Vector3.Normalize(new Vector3(h.NgX, h.NgY, h.NgZ)), h.PrimitiveId, h.GeometryId,
                ray.Position + ray.Direction * h.Distance);
        }

        public RayTraceIntersection Intersect(Ray ray)
        {
            return ToIntersection(ray, Scene.Intersect(ray.Position.X, ray.Position.Y, ray.Position.Z,
                ray.Direction.X, ray.Direction.Y, ray.Direction.Z, 0f, float.PositiveInfinity));
        }

        public bool Occluded(Ray ray)
        {
            return Scene.Occluded(ray.Position.X, ray.Position.Y, ray.Position.Z,
                ray.Direction.X, ray.Direction.Y, ray.Direction.Z, 0f, float.PositiveInfinity);
        }

        public IArray<RayTraceIntersection> IntersectAll(Ray ray)
        {
            return Scene.IntersectAll(ray.Position.X, ray.Position.Y, ray.Position.Z,
                    ray.Direction.X, ray.Direction.Y, ray.Direction.Z, 0f, float.PositiveInfinity)
                .Select(h => ToIntersection(ray, h)).ToIArray();
        }
    }

    /// <summary>
    /// The entry point of the ray-tracing back end (the Embree stand-in under stubs/Embree).
    /// Geometry calls return the scene with the geometry id they concern, or -1 when the id is
    /// unknown.
    /// </summary>
    public sealed class EmbreeApiWrapper
    {
        public static readonly EmbreeApiWrapper Instance = new EmbreeApiWrapper();

        private EmbreeApiWrapper()
        {
        }

        /// <param name="staticOrDynamic">True for a scene whose geometry does not change.</param>
        public RayTraceScene CreateRayTraceScene(bool staticOrDynamic)
        {
            return new RayTraceScene(staticOrDynamic);
        }

        public Tuple<RayTraceScene, int> AddGeometry(RayTraceScene scene, TriMesh mesh)
        {
            return Tuple.Create(scene, scene.Scene.NewTriangleMesh(RayTraceScene.Flatten(mesh), mesh.Indices.ToArray()));
        }

        public Tuple<RayTraceScene, int> EnableGeometry(RayTraceScene scene, int geometryId)
        {
            return Tuple.Create(scene, scene.Scene.Enable(geometryId) ? geometryId : -1);
        }

        public Tuple<RayTraceScene, int> DisableGeometry(RayTraceScene scene, int geometryId)
        {
            return Tuple.Create(scene, scene.Scene.Disable(geometryId) ? geometryId : -1);
        }

        public Tuple<RayTraceScene, int> UpdateGeometry(RayTraceScene scene, int geometryId, TriMesh mesh)
        {
            return Tuple.Create(scene, scene.Scene.Update(geometryId, RayTraceScene.Flatten(mesh), mesh.Indices.ToArray()) ? geometryId : -1);
        }

        public RayTraceScene DeleteGeometry(RayTraceScene scene, int geometryId)
        {
            scene.Scene.Delete(geometryId);
            return scene;
        }
    }
}

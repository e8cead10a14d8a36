/*
 * Checks two parts of the Revit converter. CombineHelper pairs each exported mesh with the element
 * geometry that places it. It returns transformed copies for a category, family type, material or
 * the whole model, and the tests check placement, face order for mirrored meshes and that the
 * inputs stay unchanged. DaylightConverter sends the sun settings of a 3D view through MaxBridge
 * to a HostEnd, and the tests read back the single daylight object the host receives.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Autodesk.Revit.DB;
using IEDB;
using NUnit.Framework;
using Revit_converter;

namespace RevitConverter.Tests
{
    public class CombineHelperTests
    {
        /// <summary>
        /// One triangle at (0,0,0), (1,0,0) and (0,1,0), so VertexArray[3] is the x of the second
        /// vertex, which is 1 before any transform.
        /// </summary>
        private static RevitMesh Triangle(string geoId, string material)
        {
            return new RevitMesh(geoId, material, new[] { 0, 1, 2 }, new double[] { 0, 0, 0, 1, 0, 0, 0, 1, 0 }, new[] { 0, 1, 2 },
                new float[] { 0, 0, 1, 0, 0, 1 }, new[] { 0, 1, 2 }, new float[] { 0, 0, 1, 0, 0, 1, 0, 0, 1 });
        }

        /// <summary>
        /// An element with one geometry, linked by its id to the mesh carrying the same geometry
        /// id.
        /// </summary>
        private static RevitElement Element(string category, string familyType, string geoId, Transform transform)
        {
            var e = new RevitElement { category = category, familyName = "F", familyType = familyType };
            e.geometries.Add(new RevitGeometry { id = geoId, transform = transform });
            return e;
        }

        [Test]
        public void CombinesByCategoryFamilyTypeMaterialAndAsOneObject()
        {
            var moved = Transform.CreateTranslation(new XYZ(10, 0, 0));
            var mirrored = Transform.CreateReflection(XYZ.BasisX);
            var elements = new[]
            {
                Element("Walls", "Wall: A", "g1", moved),
                Element("Walls", "Wall: B", "g2", Transform.Identity),
                Element("Floors", "Floor: A", "g3", mirrored),
            };
            // The mesh "unused" matches no geometry id and is expected to be dropped from the
            // combine data.
            var meshes = new[] { Triangle("g1", "Concrete"), Triangle("g2", "Wood"), Triangle("g3", "Concrete"), Triangle("unused", "Wood") };

            var data = CombineHelper.BuildCombineData(elements, meshes);

            Assert.That(data.Count, Is.EqualTo(3), "meshes without a geometry are dropped");
            var walls = CombineHelper.GetTransformedMeshList(data, "Walls", Config.CombineOption.ByCategory);
            // Moving by 10 along x turns the vertex x of 1 into 11 for g1, while g2 under the
            // identity keeps 1.
            Assert.That(walls.Select(m => m.VertexArray[3]), Is.EqualTo(new[] { 11.0, 1.0 }), "each mesh placed by its geometry");
            Assert.That(CombineHelper.GetTransformedMeshList(data, "Wall: B", Config.CombineOption.ByFamilyType).Single().MatId, Is.EqualTo("Wood"));
            // Both meshes that use Concrete come back, g1 from a wall and g3 from a floor, in
            // element order.
            var concrete = CombineHelper.GetTransformedMeshList(data, "Concrete", Config.CombineOption.ByMaterial);
            Assert.That(concrete.Count, Is.EqualTo(2));
            Assert.That(concrete[1].VertexArray[3], Is.EqualTo(-1.0), "mirrored by the floor's transform");
            // Reflection flips the winding, so the second and third face indices are swapped to
            // keep the faces pointing outward.
            Assert.That(concrete[1].FaceIdxArray, Is.EqualTo(new[] { 0, 2, 1 }), "a mirrored mesh keeps its faces outwards");
            Assert.That(CombineHelper.GetTransformedMeshList(data, null, Config.CombineOption.AsOneObject).Count, Is.EqualTo(3));
            Assert.That(meshes[0].VertexArray[3], Is.EqualTo(1.0), "source mesh untouched");

            // GetCombinedPlusInfo carries the element names for the group, which
            // ExtractCombinedObjectMetadata turns into "key = value" lines ending in CRLF.
            var info = CombineHelper.GetCombinedPlusInfo(data, "Floors", Config.CombineOption.ByCategory);
            Assert.That(CombineHelper.ExtractCombinedObjectMetadata(info),
                Is.EqualTo("Category Name = Floors\r\nFamily Name = F\r\nType Name = Floor: A\r\n"));
            Assert.That(CombineHelper.BuildCombineData(null, meshes), Is.Null);
        }

        [Test]
        public void CopiesMeshesWithoutNormalAndUvFaceIndices()
        {
            // Normal and UV face indices are passed as null to check that both copying and
            // transforming keep them null.
            var mesh = new RevitMesh("g", "Wood", new[] { 0, 1, 2 }, new double[] { 0, 0, 0, 1, 0, 0, 0, 1, 0 }, null,
                new float[] { 0, 0, 1, 0, 0, 1 }, null, new float[] { 0, 0, 1, 0, 0, 1, 0, 0, 1 });

            var copy = new RevitMesh(mesh);
            var mirrored = Util.TransformMesh(mesh, Transform.CreateReflection(XYZ.BasisX), true);

            Assert.That(new[] { copy.NormalFaceIndex, copy.UvFaceIndex, mirrored.NormalFaceIndex, mirrored.UvFaceIndex }, Is.All.Null);
            Assert.That(copy.FaceIdxArray, Is.EqualTo(new[] { 0, 1, 2 }).And.Not.SameAs(mesh.FaceIdxArray));
            Assert.That(mirrored.FaceIdxArray, Is.EqualTo(new[] { 0, 2, 1 }));
        }
    }

    public class DaylightTests
    {
        /// <summary>
        /// Builds a document with a north angle of PI/6 and one 3D view looking along -Y. It sets
        /// the view's sun and rendering options, runs the export and returns the one object the
        /// host received.
        /// </summary>
        private static ExchangeObject Export(bool relativeToView, LightingSource source)
        {
            var doc = new Document("daylight.rvt");
            doc.ActiveProjectLocation.NorthAngle = Math.PI / 6;
            var view = doc.Add(new View3D { ViewDirection = XYZ.BasisY.Negate(), UpDirection = XYZ.BasisZ });
            // With relativeToView the altitude and azimuth are zero, so the sent sun direction
            // comes only from the view direction and the north angle.
            view.SunAndShadowSettings = new SunAndShadowSettings
            {
                SunAndShadowType = SunAndShadowType.Lighting,
                Altitude = relativeToView ? 0 : Math.PI / 3,
                Azimuth = relativeToView ? 0 : Math.PI,
                RelativeToView = relativeToView,
                StartDateAndTime = new DateTime(2020, 3, 1, 15, 45, 0, DateTimeKind.Local),
                TimeZone = -5,
                Latitude = 40 * Math.PI / 180,
                Longitude = -74 * Math.PI / 180,
            };
            view.RenderingSettings = new RenderingSettings
            {
                LightingSource = source,
                ExposureSettings = new RenderingImageExposureSettings { ExposureValue = 10, Highlights = 0.3, Shadows = 0.1, Saturation = 0.9, WhitePoint = 5000 }
            };

            // The channel name includes the process id and the flag, so each call uses its own
            // channel.
            using (var host = new HostEnd(Process.GetCurrentProcess().Id + "_daylight" + relativeToView))
            {
                // The host must be listening before the bridge connects to its channel.
                host.Start();
                var bridge = MaxBridge.Instance;
                Config.CommChannel = bridge.OpenConnection(host.ChannelName, 0);
                bridge.StartQueue();
                DaylightConverter.ExportDayLight(view, 2);
                // Closing the connection ends the channel, which is what host.Wait waits for
                // within ten seconds.
                bridge.CloseConnection();
                Assert.That(host.Wait(10000));
                return host.Objects.Single();
            }
        }

        [Test]
        public void SendsTheViewsSunAndExposure()
        {
            var d = Export(false, LightingSource.ExteriorSun);

            Assert.That(d.Kind, Is.EqualTo("daylight"));
            Assert.That(new[] { d["skylight"], d["shadows"], d["dst"] }, Is.EqualTo(new[] { "1", "0", "0" }), "Lighting-only sun casts no shadows");
            // From the settings, azimuth PI becomes 180, altitude PI/3 becomes 60 and north angle
            // PI/6 becomes 30 degrees.
            Assert.That(new[] { d["azimuth"], d["altitude"], d["northAngle"], d["distance"] }, Is.EqualTo(new[] { "180", "60", "30", "800" }));
            // Date and time are sent as they were set, with the time zone -5 unchanged.
            Assert.That(new[] { d["year"], d["month"], d["day"], d["hour"], d["minute"], d["timeZone"] }, Is.EqualTo(new[] { "2020", "3", "1", "15", "45", "-5" }));
            // Latitude and longitude are set in radians and come back in degrees, here 40 and -74.
            Assert.That(double.Parse(d["latitude"]), Is.EqualTo(40).Within(1e-4));
            Assert.That(double.Parse(d["longitude"]), Is.EqualTo(-74).Within(1e-4));
            Assert.That(new[] { d["exposure"], d["temperature"], d["fNumber"] }, Is.EqualTo(new[] { "10", "5000", "1" }));
            Assert.That(double.Parse(d["filmSpeed"]), Is.EqualTo(0.3).Within(1e-6));
        }

        [Test]
        public void SunWithArtificialLightGetsASkylight()
        {
            Assert.That(Export(false, LightingSource.InteriorSunAndArtificial)["skylight"], Is.EqualTo("1"));
        }

        [Test]
        public void ViewRelativeSunIsTurnedToTheProjectNorth_ArtificialLightHasNoSkylight()
        {
            var d = Export(true, LightingSource.InteriorArtificial);

            Assert.That(d["skylight"], Is.EqualTo("0"));
            Assert.That(double.Parse(d["azimuth"]), Is.EqualTo(-30).Within(1e-4), "sun along the view, less the north angle");
            Assert.That(double.Parse(d["altitude"]), Is.EqualTo(0).Within(1e-4));
        }
    }
}

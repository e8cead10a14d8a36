// Stand-in for the building-design host's API: the small in-memory model that the stand-in opens for
// any existing file (two walls, a floor, a table instance, a light, a tree (RPC content), three materials, two printable 3D
// views and a view template). Not the host's code.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public static class SampleModel
    {
        public static Document Build(string path)
        {
            var doc = new Document(path);
            doc.ActiveProjectLocation.NorthAngle = Math.PI / 6;

            var concrete = doc.Add(new Material { Name = "Concrete", Color = new Color(192, 192, 192), Shininess = 10 });
            concrete.AppearanceAsset = new Visual.Asset("Concrete - Cast-in-Place");
            concrete.AppearanceAsset.Properties["generic_diffuse"] = "0.75 0.75 0.75";
            var wood = doc.Add(new Material { Name = "Wood", Color = new Color(150, 100, 50), Shininess = 64 });
            var glass = doc.Add(new Material { Name = "Glass", Color = new Color(200, 230, 255), Transparency = 80, Shininess = 128 });

            var wallType = doc.Add(new ElementType { Name = "Generic - 200mm", FamilyName = "Basic Wall" });
            var floorType = doc.Add(new ElementType { Name = "Generic 300mm", FamilyName = "Floor" });
            var tableType = doc.Add(new ElementType { Name = "1200x750", FamilyName = "Table" });
            var lightType = doc.Add(new ElementType { Name = "60W", FamilyName = "Downlight" });

            // Revit keeps lengths in feet, but these coordinates and the volumes worked out from
            // them are plain numbers that are labelled as metres.
            var walls = new Category("Walls");
            AddBox(doc, "Wall 1", walls, wallType, concrete, new XYZ(0, 0, 0), new XYZ(10, 0.2, 3), null);
            AddBox(doc, "Wall 2", walls, wallType, concrete, new XYZ(0, 0, 0), new XYZ(0.2, 8, 3), null);
            AddBox(doc, "Floor 1", new Category("Floors"), floorType, wood, new XYZ(0, 0, -0.3), new XYZ(10, 8, 0), null);

            // A family instance: two parts placed by a rotation and a move.
            var place = Transform.CreateTranslation(new XYZ(4, 3, 0)).Multiply(Transform.CreateRotation(XYZ.BasisZ, Math.PI / 2));
            var table = AddBox(doc, "Table 1", new Category("Furniture"), tableType, wood, new XYZ(0, 0, 0.7), new XYZ(1.2, 0.75, 0.75), place);
            table.Geometry.Add(new GeometryPart(Box(new XYZ(0.1, 0.1, 0), new XYZ(0.2, 0.2, 0.7)), glass.Id, place));

            var light = doc.Add(new LightElement { Name = "Downlight 1", Category = new Category("Lighting Fixtures"), TypeId = lightType.Id,
                LightColor = new Color(255, 240, 220), Intensity = 1200, Placement = Transform.CreateTranslation(new XYZ(5, 4, 2.9)),
                PhotometricWeb = "IESNA:LM-63-2002\nTILT=NONE\n1 1200 1 3 1 1 2 0 0 0\n1 1 60\n0 45 90\n0\n1200 800 0\n" });
            light.Parameters.Insert(new Parameter("Wattage", "60 W"));

            var treeAsset = new Visual.Asset("Red Maple");
            treeAsset.Properties["RPCTypeId"] = "RedMaple[12]";
            treeAsset.Properties["Height"] = "9.1 m";
            treeAsset.Properties["Season"] = "Summer";
            var treeType = doc.Add(new ElementType { Name = "Red Maple", FamilyName = "RPC Tree - Deciduous" });
            var tree = doc.Add(new RPCElement { Name = "Tree 1", Category = new Category("Planting"), TypeId = treeType.Id,
                RPCAsset = treeAsset, Placement = Transform.CreateTranslation(new XYZ(12, 4, 0)) });
            tree.Parameters.Insert(new Parameter("Mark", "Tree 1"));

            var view = doc.Add(new View3D { Name = "{3D}", Origin = new XYZ(-10, -10, 10), ViewDirection = new XYZ(-1, -1, 1).Normalize(),
                UpDirection = new XYZ(-1, -1, 2).Normalize(), IsSectionBoxActive = true });
            view.SunAndShadowSettings = new SunAndShadowSettings
            {
                SunAndShadowType = SunAndShadowType.StillImage,
                Altitude = Math.PI / 4,
                Azimuth = Math.PI / 2,
                StartDateAndTime = new DateTime(2019, 6, 21, 10, 30, 0, DateTimeKind.Utc),
                TimeZone = 1,
                Latitude = 48.85 * Math.PI / 180,
                Longitude = 2.35 * Math.PI / 180,
                UsesDST = true
            };
            view.RenderingSettings = new RenderingSettings
            {
                LightingSource = LightingSource.ExteriorSun,
                ExposureSettings = new RenderingImageExposureSettings { ExposureValue = 13.5, Highlights = 0.25, Shadows = 0.2, Saturation = 1.1, WhitePoint = 6000 }
            };
            doc.Add(new View3D { Name = "Camera 1", Origin = new XYZ(20, 4, 1.7), ViewDirection = XYZ.BasisX, UpDirection = XYZ.BasisZ, IsPerspective = true });
            doc.Add(new View3D { Name = "3D Template", IsTemplate = true });
            doc.Add(new View3D { Name = "Unprintable", CanBePrinted = false });

            doc.AddOpeningFailure(FailureSeverity.Warning, "Elements have duplicate 'Mark' values.");
            return doc;
        }

        private static Element AddBox(Document doc, string name, Category category, ElementType type, Material material, XYZ min, XYZ max, Transform placement)
        {
            var element = doc.Add(new Element { Name = name, Category = category, TypeId = type.Id });
            element.Parameters.Insert(new Parameter("Mark", name));
            element.Parameters.Insert(new Parameter("Volume", string.Format("{0:0.###} m³", (max.X - min.X) * (max.Y - min.Y) * (max.Z - min.Z))));
            element.Geometry.Add(new GeometryPart(Box(min, max), material.Id, placement));
            return element;
        }

        /// <summary>An axis-aligned box: 8 points, 12 facets, a normal and a UV per point.</summary>
        public static PolymeshTopology Box(XYZ min, XYZ max)
        {
            var points = new List<XYZ>();
            var normals = new List<XYZ>();
            var uvs = new List<UV>();
            for (int i = 0; i < 8; i++)
            {
                var p = new XYZ((i & 1) == 0 ? min.X : max.X, (i & 2) == 0 ? min.Y : max.Y, (i & 4) == 0 ? min.Z : max.Z);
                points.Add(p);
                normals.Add(new XYZ((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1).Normalize());
                uvs.Add(new UV(i & 1, (i >> 1) & 1));
            }
            int[] q = { 0, 2, 3, 1, 4, 5, 7, 6, 0, 1, 5, 4, 2, 6, 7, 3, 0, 4, 6, 2, 1, 3, 7, 5 };
            var facets = new List<PolymeshFacet>();
            for (int f = 0; f < 6; f++)
            {
                facets.Add(new PolymeshFacet(q[f * 4], q[f * 4 + 1], q[f * 4 + 2]));
                facets.Add(new PolymeshFacet(q[f * 4], q[f * 4 + 2], q[f * 4 + 3]));
            }
            return new PolymeshTopology(points, facets, normals, uvs);
        }
    }
}

/*
 * Checks how LandXML content resolves point references against its PointBag, how it lists selected
 * and all point groups, and how a group describes itself as text. It also checks that the
 * namespace manager detects namespaces, decides when a full manager is needed, and strips empty
 * xmlns attributes into a new file. Reference names are matched by upper-case id. Resolution
 * covers selected elements and groups nested under a selected group, and a selected group under an
 * unselected parent is resolved too.
 */
using System.Collections.Generic;
using System.IO;
using Autodesk.CALNORO.Data.LandXml;
using Ignytion.Math.Core;
using NUnit.Framework;

namespace Autodesk.CALNORO.Import.LandXml.Tests
{
    [TestFixture]
    public class LandXmlModelTests
    {
        [Test]
        public void ResolvePointReferences_ResolvesASelectedGroupUnderAnUnselectedParent()
        {
            var content = new LandXmlContent();
            // The bag is keyed "BM1" while points refer to "bm1", so matching goes through
            // upper-case ids.
            content.PointBag["BM1"] = new Vec3D(1, 2, 3);
            var parent = new LandXmlCgPoints { Name = "A" };
            // Only the child is selected, which shows that resolution does not stop at an
            // unselected parent.
            var child = new LandXmlCgPoints { Name = "B", Parent = parent, IsSelected = true };
            var childPoint = new LandXmlCgPoint("", "", "", "bm1");
            child.Points.Add(childPoint);
            parent.CgPoints.Add(child);
            content.CgPoints.Add(parent);

            content.ResolvePointReferences();

            Assert.That(childPoint.Coordinate, Is.EqualTo(new Vec3D(1, 2, 3)));
        }

        [Test]
        public void ResolvePointReferences_UsesUpperCaseIdsAndOnlySelectedElements()
        {
            var content = new LandXmlContent();
            content.PointBag["BM1"] = new Vec3D(1, 2, 3);

            var parent = new LandXmlCgPoints { Name = "A", IsSelected = true };
            // The child itself is unselected; only its parent is selected.
            var child = new LandXmlCgPoints { Name = "B", Parent = parent };
            var childPoint = new LandXmlCgPoint("", "", "", "bm1");
            child.Points.Add(childPoint);
            parent.CgPoints.Add(child);
            // This group is unselected, so its point keeps PointRefFound false even though its
            // reference matches the bag.
            var other = new LandXmlCgPoints { Name = "C" };
            var otherPoint = new LandXmlCgPoint("Own", "", "", "bm1");
            other.Points.Add(otherPoint);
            content.CgPoints.Add(parent);
            content.CgPoints.Add(other);

            var surfaces = new LandXmlSurfaces();
            var surface = new LandXmlSurface { IsSelected = true };
            // The mixed-case "Bm1" still matches "BM1". The empty id is replaced by the reference
            // name as written, as the Id assertion shows.
            var surfacePoint = new LandXmlSurfacePoint("", "Bm1");
            // "BM2" is not in the bag, so this point stays unresolved. That leaves the surface one
            // usable point out of two.
            var missing = new LandXmlSurfacePoint("7", "BM2");
            surface.Points.Add(surfacePoint);
            surface.Points.Add(missing);
            surfaces.Surfaces.Add(surface);
            content.Surfaces.Add(surfaces);

            content.ResolvePointReferences();

            // The nested group of a selected group is resolved and named after the reference.
            Assert.That(childPoint.PointRefFound, Is.True);
            Assert.That(childPoint.Coordinate, Is.EqualTo(new Vec3D(1, 2, 3)));
            // The unnamed point takes the reference name in its original case.
            Assert.That(childPoint.Name, Is.EqualTo("bm1"));
            Assert.That(otherPoint.PointRefFound, Is.False);
            Assert.That(surfacePoint.Id, Is.EqualTo("Bm1"));
            Assert.That(surfacePoint.Coordinate, Is.EqualTo(new Vec3D(1, 2, 3)));
            Assert.That(missing.PointRefFound, Is.False);
            Assert.That(surface.ActualPointCount, Is.EqualTo(1));
            // One unresolved point in one surface is enough to flag the whole collection.
            Assert.That(surfaces.HasUnresolvedPointReferences, Is.True);

            // Selection lists: a selected child is found under an unselected parent.
            other.IsSelected = false;
            parent.IsSelected = false;
            child.IsSelected = true;
            Assert.That(content.SelectedCgPoints, Is.EqualTo(new[] { child }));
            // AllCgPoints walks depth first: each group comes before its nested groups, then the
            // next top-level group.
            Assert.That(content.AllCgPoints, Is.EqualTo(new[] { parent, child, other }));
            Assert.That(content.SelectedSurfaces, Is.EqualTo(new[] { surface }));

            // The selection name joins the parent and child names with "|".
            Assert.That(child.SelectionName, Is.EqualTo("A|B"));
            string dump = child.AsString();
            // Each expected dump line ends in "\n" and must match the dump text character for
            // character, including the padded labels.
            StringAssert.Contains("Selection Name        : A|B\n", dump);
            StringAssert.Contains("Parent Name           : A\n", dump);
            StringAssert.Contains("CanBulid C3D / DVSP   : True / True\n", dump);
            StringAssert.Contains("PRName [bm1] PRFound [True]", dump);
        }

        [Test]
        public void NamespaceManager_DetectsNamespaceAndGeopak_AndCleansEmptyXmlns()
        {
            // A private directory per run; the finally block deletes it with all written files.
            string dir = Path.Combine(Path.GetTempPath(), "landxml-ns-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string file = Path.Combine(dir, "in.xml");
                // The input has a default LandXML namespace, an xsi prefix, a GEOPAK application
                // element and a Surfaces element whose xmlns="" resets the namespace.
                File.WriteAllText(file,
                    "<?xml version=\"1.0\"?>\n" +
                    "<LandXML xmlns=\"http://www.landxml.org/schema/LandXML-1.2\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\n" +
                    "  <Application name=\"GEOPAK Civil Engineering Suite\" />\n" +
                    "  <Surfaces xmlns=\"\">\n" +
                    "  </Surfaces>\n" +
                    "</LandXML>\n");

                var manager = new LandXmlNamespaceManager();
                Assert.That(manager.CreateSimpleNamespaceManager(file), Is.True);
                // The default namespace is reported under the prefix "ns", then the named xsi
                // prefix, each as prefix:uri.
                Assert.That(manager.DetectedNamespaces, Is.EqualTo(new[] { "ns:http://www.landxml.org/schema/LandXML-1.2", "xsi:http://www.w3.org/2001/XMLSchema-instance" }));
                Assert.That(manager.RequiresFullNamespaceManager(file, manager.NsManager), Is.True);

                var progress = new List<int>();
                string message = null;
                // Records every progress value and keeps the last message, so the first and last
                // reports can be checked.
                manager.OnCleanupProgress += (s, e) => { progress.Add(e.ProgressValue); message = e.ProcessMessage; };
                string clean = Path.Combine(dir, "clean.xml");
                Assert.That(manager.PerformNamespaceCleanup(file, clean), Is.True);
                // The cleaned copy keeps the element and drops only its empty xmlns attribute.
                Assert.That(File.ReadAllText(clean), Does.Contain("  <Surfaces>\n").And.Not.Contain("xmlns=\"\""));
                Assert.That(progress[0], Is.EqualTo(0));
                Assert.That(progress[progress.Count - 1], Is.EqualTo(100));
                // The message is reported as a format string with its placeholder unfilled.
                Assert.That(message, Is.EqualTo("Cleaning data{0}"));
                // Running it again on the clean copy finds nothing to fix.
                Assert.That(manager.PerformNamespaceCleanup(clean, Path.Combine(dir, "again.xml")), Is.False);

                string plain = Path.Combine(dir, "plain.xml");
                File.WriteAllText(plain, "<LandXML version=\"1.2\"><Application name=\"Other\" /></LandXML>");
                var second = new LandXmlNamespaceManager();
                // A file without any namespace gives false and leaves NsManager null.
                Assert.That(second.CreateSimpleNamespaceManager(plain), Is.False);
                Assert.That(second.NsManager, Is.Null);

                string other = Path.Combine(dir, "other.xml");
                File.WriteAllText(other, "<LandXML xmlns=\"http://www.landxml.org/schema/LandXML-1.2\"><Application name=\"Other\" /></LandXML>");
                // This file has the same namespace but neither the GEOPAK application nor an empty
                // xmlns, and needs no full manager.
                Assert.That(manager.RequiresFullNamespaceManager(other, manager.NsManager), Is.False);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

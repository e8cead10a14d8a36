// LandXML import (005 + 001): no file reader exists, so the model is filled here the way the host's
// reader would fill it; then the dialog's part: list the elements, select the buildable ones,
// resolve point references, compute the scene shift, convert with material rules (001 reads no
// wire-colour rules), write the .vsp and print what the file holds.
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.CALNORO.Data.LandXml;
using Autodesk.CALNORO.Data.Vesper;
using Autodesk.CALNORO.Import.LandXml;
using Ignytion.Math.Core;
using MaterialExpressionPair = Autodesk.CALNORO.Import.Mx.MaterialExpressionPair;
using WireColorExpressionPair = Autodesk.CALNORO.Import.Mx.WireColorExpressionPair;

static class LandXmlImport
{
	public static int Run(string vspFile)
	{
		var content = BuildModel();

		// Dialog rows: every element with its type and whether it can be built; select those that can.
		var elements = new List<LandXmlElement>();
		elements.AddRange(content.AllCgPoints);
		foreach (var surface in content.AllSurfaces)
		{
			elements.Add(surface);
			elements.AddRange(surface.AllBreaklines);
		}
		foreach (var element in elements)
		{
			element.IsSelected = element.CanBuild(LandXmlBuildTarget.Dynamite);
			Console.WriteLine("{0,-12} {1} ({2})", element.ElementType.ToLocalizedName(), element.SelectionName, element.IsSelected ? "selected" : "cannot be built");
		}
		content.ResolvePointReferences();

		// Scene shift: round(-min) of the selected elements' extents.
		double minX = double.MaxValue, minY = double.MaxValue;
		foreach (var element in elements)
		{
			var bound = element.IsSelected ? element.Boundary3D : null;
			if (bound == null)
				continue;
			minX = Math.Min(minX, bound.MinX);
			minY = Math.Min(minY, bound.MinY);
		}
		double shiftX = Math.Round(-minX, 0), shiftY = Math.Round(-minY, 0);
		Console.WriteLine("Shift: {0}, {1}", shiftX, shiftY);

		var package = new ConversionPackage(1, 0.0, shiftX, shiftY,
			new List<MaterialExpressionPair> { new MaterialExpressionPair("^Existing", 2), new MaterialExpressionPair("Design", 3) },
			new List<WireColorExpressionPair>());

		var data = new VesperData();
		data.Elements.Add(new VesperInfoXmlSource(Path.GetFileName(vspFile), Path.GetDirectoryName(Path.GetFullPath(vspFile))) { ProjectName = "Example", LinearUnit = 1 });
		data.Elements.Add(new VesperInfoSceneShift(shiftX, shiftY));
		foreach (var cg in content.SelectedCgPoints)
			data.Elements.Add(cg.GenerateVesperPoints3D(package));
		foreach (var surface in content.SelectedSurfaces)
		{
			var mesh = surface.GenerateVesperMesh(package);
			if (mesh == null)
				Console.WriteLine("No usable faces: {0}", surface.Name);
			else
				data.Elements.Add(mesh);
			foreach (var breakline in surface.SelectedBreaklines)
				data.Elements.Add(breakline.GenerateVesperContinuousSplineShape(package));
		}
		data.Write(vspFile);

		var written = Program.ReadBack(vspFile);
		foreach (var element in written.Elements)
		{
			if (element is VesperPoints3D points)
				Console.WriteLine("  Points3D: {0} points", points.Points.Count);
			else if (element is VesperTriangleMesh mesh)
				Console.WriteLine("  TriangleMesh {0}: {1} vertices, {2} faces, material {3}", mesh.Name, mesh.Vertices.Count, mesh.Faces.Count, mesh.Faces[0].MaterialId);
			else if (element is VesperShape shape)
				Console.WriteLine("  Shape {0}: {1} knots", shape.Name, shape.TotalKnotCount);
			else if (element is VesperInfoSceneShift shift)
				Console.WriteLine("  InfoSceneShift: {0}, {1}", shift.ShiftX, shift.ShiftY);
			else
				Console.WriteLine("  {0}", element.ElementType);
		}
		return 0;
	}

	/// <summary>
	/// A point group (one point given by reference), and a TIN surface of four points and two
	/// faces with one breakline; a second surface has a face naming a point it does not hold.
	/// </summary>
	static LandXmlContent BuildModel()
	{
		var content = new LandXmlContent { LinearUnit = "meter" };
		content.PointBag["CP3"] = new Vec3D(512030.0, 6712020.0, 101.2);

		var group = new LandXmlCgPoints { Name = "Control" };
		group.Points.Add(new LandXmlCgPoint("CP1", "", "BM", new Vec3D(512000.0, 6712000.0, 100.0)));
		group.Points.Add(new LandXmlCgPoint("CP2", "", "BM", new Vec3D(512050.0, 6712040.0, 102.5)));
		group.Points.Add(new LandXmlCgPoint("", "", "BM", "cp3"));
		content.CgPoints.Add(group);

		var surfaces = new LandXmlSurfaces { Name = "Surfaces" };
		var ground = new LandXmlSurface { Name = "Existing Ground", SurfaceType = "TIN", Parent = surfaces };
		ground.Points.Add(new LandXmlSurfacePoint("1", new Vec3D(512000.0, 6712000.0, 100.0)));
		ground.Points.Add(new LandXmlSurfacePoint("2", new Vec3D(512050.0, 6712000.0, 101.0)));
		ground.Points.Add(new LandXmlSurfacePoint("3", new Vec3D(512050.0, 6712040.0, 102.5)));
		ground.Points.Add(new LandXmlSurfacePoint("4", new Vec3D(512000.0, 6712040.0, 101.5)));
		ground.Faces.Add(new LandXmlSurfaceFace(1, 2, 3));
		ground.Faces.Add(new LandXmlSurfaceFace(1, 4, 3));
		var breaklines = new LandXmlBreaklines { Name = "Breaklines", Parent = ground };
		var ridge = new LandXmlBreakline { Name = "Ridge", Parent = breaklines };
		ridge.Points.AddRange(new[] { new Vec3D(512000.0, 6712000.0, 100.0), new Vec3D(512025.0, 6712020.0, 101.0), new Vec3D(512050.0, 6712040.0, 102.5) });
		breaklines.Breaklines.Add(ridge);
		ground.Breaklines.Add(breaklines);
		surfaces.Surfaces.Add(ground);

		var design = new LandXmlSurface { Name = "Design", SurfaceType = "TIN", Parent = surfaces };
		for (int i = 1; i <= 4; i++)
			design.Points.Add(new LandXmlSurfacePoint(i.ToString(), new Vec3D(512000.0 + i, 6712000.0 + i * i, 99.0)));
		design.Faces.Add(new LandXmlSurfaceFace(1, 2, 7));
		surfaces.Surfaces.Add(design);

		content.Surfaces.Add(surfaces);
		return content;
	}
}

// MX import (014 + 006): does the host dialog's part with the importer's Converter: opens the MX
// file, lists the models, selects every valid element, computes the scene shift, converts, writes
// the .vsp and prints what the file holds.
using System;
using System.Linq;
using Autodesk.CALNORO.Data.Vesper;
using Autodesk.CALNORO.Import.Mx;

static class MxImport
{
	public static int Run(string mxFile, string vspFile)
	{
		var converter = new Converter();
		converter.Initialize(mxFile);
		Console.WriteLine("Read {0} bytes of {1}", converter.ReadContent(), mxFile);

		var models = converter.GetModelListViewItems(false, false, false, true);
		if (models == null)
		{
			Console.WriteLine("No models.");
			return 1;
		}
		foreach (var row in models)
			Console.WriteLine("Model {0}: {1} valid, {2} with errors, saved {3}", row.Text, row.SubItems[1].Text, row.SubItems[2].Text, row.SubItems[3].Text);

		Console.WriteLine("Selected {0} elements", converter.SelectAllElements(false, false, false, true));
		foreach (var pair in converter.GetElementsWithErrors())
			Console.WriteLine("Not readable, skipped: {0}/{1}", pair.Model.Name, pair.Element.Name);

		if (converter.ComputeShift())
			Console.WriteLine("Shift: {0}, {1}", converter.ShiftX, converter.ShiftY);

		var undone = converter.Convert();
		if (undone == null)
		{
			Console.WriteLine("Nothing to convert.");
			return 1;
		}
		foreach (var pair in undone)
			Console.WriteLine("Cannot build {0}/{1}: {2}", pair.Model.Name, pair.Element.Name, pair.Element.CannotBuildReason);
		converter.Write(vspFile);

		var written = Program.ReadBack(vspFile);
		foreach (var element in written.Elements)
		{
			var tag = element.Elements.OfType<VesperTagMxElementInfo>().FirstOrDefault();
			Console.WriteLine("  {0}{1}", element.ElementType, tag == null ? "" : " " + tag.Name + " (" + tag.MxElementType + ")");
		}
		return 0;
	}
}

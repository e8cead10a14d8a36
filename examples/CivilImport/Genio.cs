// GENIO import (016 + 018): does the host dialog's part with the importer's Converter: scans the GENIO
// text file (reading the strings' and triangulations' data), lists the models and their element rows,
// selects every valid element, computes the scene shift, converts, writes the .vsp and prints what the
// file holds.
using System;
using System.Linq;
using Autodesk.CALNORO.Data.GenIO;
using Autodesk.CALNORO.Data.Vesper;
using Autodesk.CALNORO.Import.Genio;

static class GenioImport
{
	public static int Run(string genioFile, string vspFile)
	{
		var converter = new Autodesk.CALNORO.Import.Genio.Converter();
		converter.Initialize(genioFile);
		converter.ReadContent();

		var models = converter.GetModelListViewItems(false, false, false, true);
		if (models == null)
		{
			Console.WriteLine("No models.");
			return 1;
		}
		foreach (var row in models)
		{
			Console.WriteLine("Model {0}: {1} valid, {2} with problems", row.Text, row.SubItems[1].Text, row.SubItems[2].Text);
			var items = converter.GetElementListViewItems((GenioModel)row.Tag, true, true, true);
			if (items == null)
				continue;
			foreach (var item in items)
				Console.WriteLine("  {0} ({1}) {2}{3}", item.Text, item.SubItems[1].Text, item.SubItems[2].Text, item.Tag == null ? ", not importable" : "");
		}

		Console.WriteLine("Selected {0} elements", converter.SelectAllElements(false, false, false, true));
		foreach (var pair in converter.GetElementsWithErrors())
			Console.WriteLine("Not readable, skipped: {0}/{1}: {2}", pair.Model.Name, pair.Element.Name, pair.Element.ErrorCondition);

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

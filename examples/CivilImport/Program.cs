// Example for the civil importers (LandXML, MX, GENIO, 12d): does the host import dialog's part for
// the format named by the first argument, writes a .vsp file and prints what it holds.
//   CivilImport landxml [out.vsp]
//   CivilImport mx <file.mx> [out.vsp]
//   CivilImport 12d <file.12da> [out.vsp]
using System;
using Autodesk.CALNORO.Data.Vesper;

static class Program
{
	static int Main(string[] args)
	{
		if (args.Length == 0)
			return Usage();

		switch (args[0].ToLowerInvariant())
		{
			case "landxml": return LandXmlImport.Run(args.Length > 1 ? args[1] : "landxml.vsp");
			case "mx": return args.Length > 1 ? MxImport.Run(args[1], args.Length > 2 ? args[2] : "mx.vsp") : Usage();
			case "genio": return args.Length > 1 ? GenioImport.Run(args[1], args.Length > 2 ? args[2] : "genio.vsp") : Usage();
			case "12d": return args.Length > 1 ? TwelveDImport.Run(args[1], args.Length > 2 ? args[2] : "12d.vsp") : Usage();
			default: return Usage();
		}
	}

	/// <summary>
	/// Reads every element of the written file back through the Vesper reader.
	/// </summary>
	internal static VesperData ReadBack(string vspFile)
	{
		var written = new VesperData();
		written.Scan(vspFile);
		foreach (var element in written.Elements)
			element.IsSelected = true;
		written.ReadSelected();
		Console.WriteLine("Wrote {0}:", vspFile);
		return written;
	}

	static int Usage()
	{
		Console.Error.WriteLine("usage: CivilImport <landxml|mx|genio|12d> [input file] [output .vsp]");
		return 2;
	}
}

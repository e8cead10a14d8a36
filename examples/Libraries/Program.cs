// Calls the main jobs of the three utility libraries: the INI database (007), the XML serializer
// (020) and the string, date, collection and run-time compiler helpers (024).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Dorvara.Utilities;
using Dorvara.Utilities.Runtime;
using ObreRel.Core.Extensions;

public class Settings
{
	public string Name { get; set; }
	public int Size { get; set; }
	public List<string> Tags { get; set; }
}

static class Program
{
	static void Main()
	{
		string folder = Path.Combine(Path.GetTempPath(), "libraries-example-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		File.WriteAllText(Path.Combine(folder, "dev.ini"), "[Main]\nName=dev\nColor=Red\n");
		File.WriteAllText(Path.Combine(folder, "prod.ini"), "[Main]\nName=prod\n");

		// 007: load a folder of INI files and query it.
		var ini = new IniBase();
		Console.WriteLine("INI files read: {0}", ini.ReadFromFolder(folder, "*.ini", "", "", "", ".ini", false));
		Console.WriteLine("dev Main.Color = {0}", ini.GetValue("dev", "Main", "Color"));
		Console.WriteLine("Missing Main.Color: {0}", string.Join(", ", ini.GetMissingValues(folder, "Main", "Color")));
		Console.WriteLine("Now: {0}", Utils.GetTime(true));

		// 020: serialize an object and read it back.
		var serializer = new VelmeNex.XmlSerializer(typeof(Settings), typeof(List<string>));
		var xml = new StringBuilder();
		serializer.Serialize(xml, new Settings { Name = "box", Size = 3, Tags = new List<string> { "a", "b" } });
		var back = (Settings)serializer.DeserializeXml(xml.ToString());
		Console.WriteLine("Serialized {0} characters; read back {1}, {2}, [{3}]", xml.Length, back.Name, back.Size, string.Join(",", back.Tags));

		// 024: string, date and collection helpers, and a run-time compile.
		Console.WriteLine("Hex dump: {0}", Encoding.ASCII.GetBytes("Viper").ToHexDump());
		Console.WriteLine("Hash: {0}", StringExtensions.Hash("password"));
		Console.WriteLine("Start of week: {0:yyyy-MM-dd}", Dorvara.Utilities.DateTime.GetFirstSecondOfTheWeek(new System.DateTime(2024, 5, 10)));
		string errors;
		bool compiled = Compiler.CompileSourceIntoAssembly("/// <summary>Sample.</summary>\npublic class Sample { }",
			Path.Combine(folder, "Sample.dll"), folder, out errors, new[] { "System.dll" });
		Console.WriteLine("Compiled Sample.dll: {0}", compiled ? "yes" : errors);
		Directory.Delete(folder, true);
	}
}

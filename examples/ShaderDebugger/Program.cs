// Does the host's part for the shader debugger window: creates it, hands it a shader system (the
// recording stand-in), fills two materials with two shaders each and shows it. Optional argument:
// close the window after that many seconds. The updates the window sent are printed at the end.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NitrousShaderSystem;
using ShaderDebuggerUI;

static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		var system = new RecordingShaderSystem();
		var form = (DebuggerForm)API.CreateForm();
		form.SetNitrousShaderSystem(system);
		var shaders = new Dictionary<string, Dictionary<string, ShaderContent>>();
		foreach (string material in new[] { "Brick", "Glass" })
		{
			shaders[material] = new Dictionary<string, ShaderContent>();
			foreach (string scheme in new[] { "Solid", "Wireframe" })
			{
				string text = "// " + material + " " + scheme + "\nfloat4 main() : COLOR { return 1; }";
				shaders[material][scheme] = new ShaderContent { mInit = text, mCurrent = text };
			}
		}
		form.Shaders = shaders;

		if (args.Length > 0)
		{
			var timer = new Timer { Interval = int.Parse(args[0]) * 1000 };
			timer.Tick += (s, e) => form.Close();
			timer.Start();
		}
		Console.WriteLine("Shader debugger open with {0} materials.", shaders.Count);
		Application.Run(form);
		foreach (string[] update in system.Updates)
			Console.WriteLine("Update {0}/{1}: {2}", update[0], update[1], update[2]);
	}
}

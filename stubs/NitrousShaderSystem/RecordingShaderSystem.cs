// Stand-in for the host's viewport shader system (the host implements INitrousShaderSystem and
// recompiles the shader it is handed). This one records each update it receives, in order.
using System.Collections.Generic;
using ShaderDebuggerUI;

namespace NitrousShaderSystem
{
	public class RecordingShaderSystem : INitrousShaderSystem
	{
		/// <summary>Each update received, as (material key, scheme key, shader text).</summary>
		public readonly List<string[]> Updates = new List<string[]>();

		public void UpdateShaderContent(string materialKey, string shchemeKey, string shaderContent)
		{
			Updates.Add(new[] { materialKey, shchemeKey, shaderContent });
		}
	}
}

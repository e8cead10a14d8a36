/*
 * Callback through which the debugger sends edited shader text back to its host.
 */
namespace ShaderDebuggerUI
{
	public interface INitrousShaderSystem
	{
		void UpdateShaderContent(string materialKey, string shchemeKey, string shaderContent);
	}
}

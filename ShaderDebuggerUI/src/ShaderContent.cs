/*
 * One shader's starting text (mInit), used by Restore, and its edited text (mCurrent).
 */
namespace ShaderDebuggerUI
{
	public class ShaderContent
	{
		public string mInit = "";
		public string mCurrent = "";
	}
}

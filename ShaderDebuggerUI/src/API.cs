/*
 * Factory that gives hosts a new, empty debugger window typed as a plain Form.
 */
using System.Windows.Forms;

namespace ShaderDebuggerUI
{
	public class API
	{
		public static Form CreateForm()
		{
			DebuggerForm form = new DebuggerForm();

			return form;
		}
	}
}

/*
 * Looks up localized text for the LandXML import in this assembly's own embedded Global resources,
 * through one shared static resource manager.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Autodesk.CALNORO.Import.LandXml
{
	public sealed class Localizer
	{
		private Localizer()
		{
		}

		private static readonly ResourceManager manager = new ResourceManager("Autodesk.CALNORO.Import.LandXml.Resources.Global", Assembly.GetExecutingAssembly());

		public static ResourceManager Manager
		{
			get
			{
				return manager;
			}
		}

		public static string GetString(string name)
		{
			// Each call reads the current UI culture, so text follows any culture change, and
			// yields null for an unknown name.
			return manager.GetString(name, CultureInfo.CurrentUICulture);
		}
	}
}

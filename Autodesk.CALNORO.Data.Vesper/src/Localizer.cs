using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Autodesk.CALNORO.Data.Vesper
{
    /// <summary>
    /// Utility class for localization of Vesper strings.
    /// </summary>
    public static class Localizer
    {
        /// <summary>
        /// The resource base name must match the embedded resource in this assembly, or every
        /// lookup returns null.
        /// </summary>
        private static readonly ResourceManager Manager = new ResourceManager(
            "Autodesk.CALNORO.Data.Vesper.Resources.Global", 
            Assembly.GetExecutingAssembly());

        /// <summary>
        /// Retrieves a localized string using the specified name.
        /// </summary>
        /// <param name="name">The name of the resource.</param>
        /// <returns>The value for the resource, localized for the caller's current culture settings. If an appropriate resource set exists for the current culture settings, then that value is used; otherwise, the current default culture's value is used.</returns>
        public static string Get(string name)
        {
            // Uses the thread's CurrentUICulture; a missing name returns null.
            return Manager.GetString(name, CultureInfo.CurrentUICulture);
        }
    }
}

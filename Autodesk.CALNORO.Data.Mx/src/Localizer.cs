using System.Reflection;
using System.Resources;
using System.Globalization;

namespace Autodesk.CALNORO.Data.Mx
{
    /// <summary>
    /// Encapsulates the resource manager for the project.
    /// Provides property to access the resource manager, 
    /// in addition to a convenience mehtod that allows 
    /// one to retrieve resrouces using a string reference.
    /// </summary>
    public sealed class Localizer
    {
        private Localizer()
        {
        }

        private static readonly ResourceManager _manager
            = new ResourceManager("Autodesk.CALNORO.Data.Mx.Resources.Global", Assembly.GetExecutingAssembly());

        public static ResourceManager Manager
        {
            get { return _manager; }
        }

        public static string GetString(string name)
        {
            return _manager.GetString(name, CultureInfo.CurrentUICulture);
        }
    }
}

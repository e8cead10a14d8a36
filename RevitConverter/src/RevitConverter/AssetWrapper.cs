using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Visual;

namespace RevitConverter
{
    /// <summary>
    /// A material's appearance asset, copied out of the document so it can be sent after export.
    /// </summary>
    public class AssetWrapper
    {
        public string Name;
        public IList<Property> Properties;

        public AssetWrapper(Asset asset)
        {
            Name = asset.Name;
            Properties = asset.Properties.Select(p => new Property(p.Key, p.Value)).ToList();
        }
    }
}

using Autodesk.CALNORO.Data.TwelveD;

namespace Autodesk.CALNORO.Import.TwelveD
{
    /// <summary>
    /// An element type with the name shown for it.
    /// </summary>
    public class ElementTypeNamePair
    {
        public StringElementType ElementType { get; set; }
        public string Name { get; set; }
    }
}

using Autodesk.CALNORO.Data.TwelveD;

namespace Autodesk.CALNORO.Import.TwelveD
{
    /// <summary>
    /// One 12d string element inside a <see cref="StringElementGroup"/>.
    /// </summary>
    public class StringElementWrapper
    {
        public StringElement WrappedElement { get; private set; }

        public StringElementWrapper(StringElement element)
        {
            WrappedElement = element;
        }
    }
}

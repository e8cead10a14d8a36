using System.Collections.Generic;
using Autodesk.CALNORO.Data.Vesper;

namespace Autodesk.CALNORO.Import.TwelveD
{
    /// <summary>
    /// The Vesper element made from one group (null when the group's type has no converter), with
    /// the elements that could not be converted and the number that were.
    /// </summary>
    public class VesperElementWrapper
    {
        public VesperElement WrappedElement { get; private set; }

        public List<ModelElementPair> UnconvertibleElements { get; private set; }

        public int NumElementsConverted { get; private set; }

        public VesperElementWrapper(VesperElement element, List<ModelElementPair> unconvertibleElements, int numElementsConverted)
        {
            WrappedElement = element;
            UnconvertibleElements = unconvertibleElements;
            NumElementsConverted = numElementsConverted;
        }
    }
}

/*
 * Pairs a 12d string element with a model; VesperElementWrapper lists such pairs for the elements
 * it could not convert.
 */
using Autodesk.CALNORO.Data.TwelveD;

namespace Autodesk.CALNORO.Import.TwelveD
{
    public class ModelElementPair
    {
        public StringModel Model { get; set; }
        public StringElement Element { get; set; }

        public ModelElementPair(StringModel model, StringElement element)
        {
            Model = model;
            Element = element;
        }
    }
}

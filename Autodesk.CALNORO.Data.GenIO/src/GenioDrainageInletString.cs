/*
 * Declares the drainage inlet element type with IsSupported false, and adds no records, parsing or
 * output of its own to GenioElement.
 */
namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// Not Supported
    /// </summary>
    public class GenioDrainageInletString : GenioElement
    {
        public override GenioElementType ElementType
        {
            get { return GenioElementType.MXDrainageInletString; }
        }

        public override bool IsSupported
        {
            get { return false; }
        }

        public GenioDrainageInletString() { }
        public GenioDrainageInletString(OptionString option)
            : base(option) { }
    }
}

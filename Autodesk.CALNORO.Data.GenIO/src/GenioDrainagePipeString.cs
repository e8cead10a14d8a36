/*
 * Declares the drainage pipe string element type, with no records or reading of its own, and marks
 * it as not supported.
 */
namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioDrainagePipeString : GenioElement
    {
        public override GenioElementType ElementType => GenioElementType.MXDrainagePipeString;

        public override bool IsSupported => false;

        public GenioDrainagePipeString() { }

        public GenioDrainagePipeString(OptionString option) : base(option) { }
    }
}

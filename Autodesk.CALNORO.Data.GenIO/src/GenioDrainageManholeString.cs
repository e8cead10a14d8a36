/*
 * Declares the drainage manhole element type with IsSupported false; beyond its constructors it
 * adds no data, parsing or writing.
 */
namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// Not Supported
    /// </summary>
    public class GenioDrainageManholeString : GenioElement
    {
        public override GenioElementType ElementType
        {
            get { return GenioElementType.MXDrainageManholeString; }
        }

        public override bool IsSupported
        {
            get { return false; }
        }

        public GenioDrainageManholeString() { }
        public GenioDrainageManholeString(OptionString option)
            : base(option) { }
    }
}

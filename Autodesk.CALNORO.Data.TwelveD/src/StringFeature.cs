namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// Represents a feature string as defined in a 12d's String model; its data is not read.
    /// </summary>
    public class StringFeature : StringElement
    {
        public override StringElementType ElementType
        {
            get { return StringElementType.Feature; }
        }

        public StringFeature(string name, FormatToken start, FormatToken end, double nullValue, BreaklineType breaklineType,
            string colorName, string styleName) : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
        }
    }
}

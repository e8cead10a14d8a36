namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// Represents a text string as defined in a 12d's String model; its data is not read.
    /// </summary>
    public class StringText : StringElement
    {
        public override StringElementType ElementType
        {
            get { return StringElementType.Text; }
        }

        public StringText(string name, FormatToken start, FormatToken end, double nullValue, BreaklineType breaklineType,
            string colorName, string styleName) : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
        }
    }
}

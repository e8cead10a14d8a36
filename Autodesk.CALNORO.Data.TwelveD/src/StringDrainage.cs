namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// Represents a drainage string as defined in a 12d's String model; its data is not read.
    /// </summary>
    public class StringDrainage : StringElement
    {
        public override StringElementType ElementType
        {
            get { return StringElementType.Drainage; }
        }

        public StringDrainage(string name, FormatToken start, FormatToken end, double nullValue, BreaklineType breaklineType,
            string colorName, string styleName) : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
        }
    }
}

namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// Represents a plot frame string as defined in a 12d's String model; its data is not read.
    /// </summary>
    public class StringPlot : StringElement
    {
        public override StringElementType ElementType
        {
            get { return StringElementType.Plot; }
        }

        public StringPlot(string name, FormatToken start, FormatToken end, double nullValue, BreaklineType breaklineType,
            string colorName, string styleName) : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
        }
    }
}

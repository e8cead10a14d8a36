namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// Represents a polyline string as defined in a 12d's String model; its data is not read.
    /// </summary>
    public class StringPolyline : StringElement
    {
        public override StringElementType ElementType
        {
            get { return StringElementType.Polyline; }
        }

        public StringPolyline(string name, FormatToken start, FormatToken end, double nullValue, BreaklineType breaklineType,
            string colorName, string styleName) : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
        }
    }
}

/*
 * Converts between StringElementType values and their display names, which are looked up through
 * Localizer.GetString with one resource key per value. ToLocalizedName maps a value to its text,
 * and StringElementTypeFromLocalizedName tests a text against the same 19 keys in turn to map it
 * back. A round trip returns the starting value as long as the localized texts are distinct;
 * values without a key of their own come back as Undefined.
 */
namespace Autodesk.CALNORO.Data.TwelveD
{
    using System;

    public static class StringElementTypeExtensions
    {
        /// <summary>
        /// The switch covers 19 values, each with its own key; Undefined and every other value fall
        /// to the default and get the text for the undefined name.
        /// </summary>
        public static string ToLocalizedName(this StringElementType elmType)
        {
            switch (elmType)
            {
                case StringElementType.String2D:            return Localizer.GetString("ElmTypeNameString2D");
                case StringElementType.String3D:            return Localizer.GetString("ElmTypeNameString3D");
                case StringElementType.String4D:            return Localizer.GetString("ElmTypeNameString4D");
                case StringElementType.Alignment:           return Localizer.GetString("ElmTypeNameStringAlignment");
                case StringElementType.Arc:                 return Localizer.GetString("ElmTypeNameStringArc");
                case StringElementType.Circle:              return Localizer.GetString("ElmTypeNameStringCircle");
                case StringElementType.Drainage:            return Localizer.GetString("ElmTypeNameStringDrainage");
                case StringElementType.Face:                return Localizer.GetString("ElmTypeNameStringFace");
                case StringElementType.Feature:             return Localizer.GetString("ElmTypeNameStringFeature");
                case StringElementType.Interface:           return Localizer.GetString("ElmTypeNameStringInterface");
                case StringElementType.Pipe:                return Localizer.GetString("ElmTypeNameStringPipe");
                case StringElementType.Pipeline:            return Localizer.GetString("ElmTypeNameStringPipeline");
                case StringElementType.Polyline:            return Localizer.GetString("ElmTypeNameStringPolyline");
                case StringElementType.Text:                return Localizer.GetString("ElmTypeNameStringText");
                case StringElementType.Super:               return Localizer.GetString("ElmTypeNameStringSuper");
                case StringElementType.SuperAlignment:      return Localizer.GetString("ElmTypeNameStringSuperAlignment");
                case StringElementType.Tin:                 return Localizer.GetString("ElmTypeNameStringTin");
                case StringElementType.SuperTin:            return Localizer.GetString("ElmTypeNameStringSuperTin");
                case StringElementType.Plot:                return Localizer.GetString("ElmTypeNameStringPlot");
                // Reached by Undefined and by any value with no case above, including integers
                // cast to the enum.
                default:                                    return Localizer.GetString("ElmTypeNameStringUndefined");
            }
        }

        /// <summary>
        /// Tests the name against each localized text in the same order as the switch above and
        /// returns the first match, fetching one resource per test, so a miss costs 19 lookups.
        /// String.Compare here is case-sensitive and culture-aware, so a name that differs only in
        /// case maps to Undefined. If two keys localized to the same text, the type tested earlier
        /// would be returned.
        /// </summary>
        public static StringElementType StringElementTypeFromLocalizedName(this String name)
        {
            // String.Compare returns 0 only for equal texts, and a null name equals only a null
            // localized text.
            if (String.Compare(name, Localizer.GetString("ElmTypeNameString2D")) == 0)
                return StringElementType.String2D;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameString3D")) == 0)
                return StringElementType.String3D;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameString4D")) == 0)
                return StringElementType.String4D;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringAlignment")) == 0)
                return StringElementType.Alignment;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringArc")) == 0)
                return StringElementType.Arc;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringCircle")) == 0)
                return StringElementType.Circle;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringDrainage")) == 0)
                return StringElementType.Drainage;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringFace")) == 0)
                return StringElementType.Face;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringFeature")) == 0)
                return StringElementType.Feature;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringInterface")) == 0)
                return StringElementType.Interface;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringPipe")) == 0)
                return StringElementType.Pipe;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringPipeline")) == 0)
                return StringElementType.Pipeline;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringPolyline")) == 0)
                return StringElementType.Polyline;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringText")) == 0)
                return StringElementType.Text;
            // Super is tested before SuperAlignment and SuperTin, but matching compares whole
            // texts, so a longer name is never caught by a shorter one.
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringSuper")) == 0)
                return StringElementType.Super;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringSuperAlignment")) == 0)
                return StringElementType.SuperAlignment;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringTin")) == 0)
                return StringElementType.Tin;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringSuperTin")) == 0)
                return StringElementType.SuperTin;
            if (String.Compare(name, Localizer.GetString("ElmTypeNameStringPlot")) == 0)
                return StringElementType.Plot;

            // No text matched; this includes the localized undefined name, which has no test of
            // its own and so also ends up here.
            return StringElementType.Undefined;
        }
    }
}

namespace Autodesk.CALNORO.Data.TwelveD
{
    public static class TextJustificationExtensions
    {
        /// <summary>
        /// Converts a string justification type to the enum representation
        /// </summary>
        /// <param name="justificationTypeText">Justification type to convert.</param>
        /// <returns>The Enum value of the justification type or Default if unknown.</returns>
        public static TextJustification ConvertToTextJustification(this string justificationTypeText)
        {
            // Matching ignores case; a null string throws NullReferenceException here. Any other
            // text, including "LEFT" or "CENTER", falls to Default.
            switch (justificationTypeText.ToUpperInvariant())
            {
                case "TOP":
                    return TextJustification.Top;
                case "MIDDLE":
                    return TextJustification.Middle;
                case "BOTTOM-LEFT":
                    return TextJustification.BottomLeft;
                case "CENTRE":
                    // Only the spelling "CENTRE" maps to Center.
                    return TextJustification.Center;
                case "RIGHT":
                    return TextJustification.Right;
                default:
                    return TextJustification.Default;
            }
        }
    }
}

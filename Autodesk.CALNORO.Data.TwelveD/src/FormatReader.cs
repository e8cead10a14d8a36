/*
 * Holds one FormatParser built on demand. CreateParser passes every argument unchanged to the
 * FormatParser constructor and keeps the result, which the Parser property then returns. Parser is
 * null until CreateParser has run, and each later call replaces the earlier parser.
 */
using System.Resources;

namespace Autodesk.CALNORO.Data.TwelveD
{
    public class FormatReader
    {
        private FormatParser _parser;
        public FormatParser Parser
        {
            get { return _parser; }
        }

        public void CreateParser(string fileName, bool useMemory, bool ignoreWhitespace, bool ignoreEndOfLine, bool ignoreComments, bool ignoreAttributes, bool ignoreOrphans, bool ignoreNameless, bool ignoreDuplicates, bool storeTokens, int maxBadTokens, double defaultNull, double defaultZ, string defaultColor, string defaultStyle, string orphanModelName, string stringName, bool enableDebug)
        {
            _parser = new FormatParser(fileName, useMemory, ignoreWhitespace, ignoreEndOfLine, ignoreComments, ignoreAttributes, ignoreOrphans, ignoreNameless, ignoreDuplicates, storeTokens, maxBadTokens, defaultNull, defaultZ, defaultColor, defaultStyle, orphanModelName, stringName, enableDebug);
        }
    }
}

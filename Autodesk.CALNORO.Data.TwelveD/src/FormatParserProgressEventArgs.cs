/*
 * Event data that carries a line, column, character position and percentage exactly as passed to
 * the constructor; none of the values can be changed after the object is built.
 */
using System;

namespace Autodesk.CALNORO.Data.TwelveD
{
    public class FormatParserProgressEventArgs : EventArgs
    {
        public int Line { get; private set; }

        public int Column { get; private set; }

        public int Position { get; private set; }

        public int Percentage { get; private set; }

        public FormatParserProgressEventArgs(int line, int column, int position, int percentage)
        {
            Line = line;
            Column = column;
            Position = position;
            Percentage = percentage;
        }
    }
}

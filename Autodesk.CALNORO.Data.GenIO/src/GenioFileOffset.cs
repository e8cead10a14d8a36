/*
 * Pairs a line number with a byte offset to record where an item sits in a GenIO source file;
 * GenioModel keeps one and fills it from its constructor.
 */
using System;

namespace Autodesk.CALNORO.Data.GenIO
{
    [Serializable]
    public class GenioFileOffset
    {
        #region Constructors
        public GenioFileOffset()
        { }

        public GenioFileOffset(long lineNumber, long fileOffset)
        {
            LineNumber = lineNumber;
            FileOffset = fileOffset;
        }
        #endregion

        #region Properties
        public long LineNumber { get; set; }

        public long FileOffset { get; set; }
        #endregion
    }
}

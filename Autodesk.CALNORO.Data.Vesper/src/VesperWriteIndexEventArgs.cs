/*
 * Carries an element and its offset in the stream for a write-index event. Unlike the read-index
 * arguments, it holds the element object itself rather than a type string, version and sub-item
 * count.
 */
using System;

namespace Autodesk.CALNORO.Data.Vesper
{
    // ##########################################################################

    public class VesperWriteIndexEventArgs : EventArgs
    {
        // ######################################################################

        public VesperElement Element { get; set; }

        /// <summary>
        /// Represents the offset of this element from the start of the Vesper Stream.
        /// </summary>
        public long FilePosition { get; set; }

        // ######################################################################

        public VesperWriteIndexEventArgs() { }

        /// <summary>
        /// Stores the element and its offset as passed, without checking either.
        /// </summary>
        public VesperWriteIndexEventArgs(VesperElement element, long filePosition)
        {
            Element = element;
            FilePosition = filePosition;
        }

        // ######################################################################
    }

    // ##########################################################################
}

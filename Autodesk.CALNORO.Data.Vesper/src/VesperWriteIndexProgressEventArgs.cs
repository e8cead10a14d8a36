/*
 * Reports progress while writing an index, with the element involved, its stream position and a
 * percentage.
 */
using System;

namespace Autodesk.CALNORO.Data.Vesper
{
    // ##########################################################################

    public class VesperWriteIndexProgressEventArgs : EventArgs
    {
        // ######################################################################

        public VesperElement Element { get; set; }

        public int Percentage { get; set; }

        public long FilePosition { get; set; }

        // ######################################################################

        public VesperWriteIndexProgressEventArgs() { }

        /// <summary>
        /// Stores the three values as passed. Nothing here limits the percentage to any range.
        /// </summary>
        public VesperWriteIndexProgressEventArgs(VesperElement element, long filePosition, int percentage)
        {
            Element = element;
            FilePosition = filePosition;
            Percentage = percentage;
        }

        // ######################################################################
    }

    // ##########################################################################
}

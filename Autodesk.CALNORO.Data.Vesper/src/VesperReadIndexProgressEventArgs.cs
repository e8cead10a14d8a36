/*
 * Reports progress while reading an index as a percentage and a stream position, with no element
 * attached.
 */
using System;

namespace Autodesk.CALNORO.Data.Vesper
{
    // ##########################################################################

    public class VesperReadIndexProgressEventArgs : EventArgs
    {
        // ######################################################################

        public int Percentage { get; set; }

        public long FilePosition { get; set; }

        // ######################################################################

        public VesperReadIndexProgressEventArgs() { }

        /// <summary>
        /// The parameters take the position first and the percentage second. Nothing here limits
        /// the percentage to any range.
        /// </summary>
        public VesperReadIndexProgressEventArgs(long filePosition, int percentage)
        {
            FilePosition = filePosition;
            Percentage = percentage;
        }

        // ######################################################################
    }

    // ##########################################################################
}

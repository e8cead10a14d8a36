/*
 * Reports writing progress with the element involved, its stream position and a percentage.
 */
using System;

namespace Autodesk.CALNORO.Data.Vesper
{
    // ##########################################################################

    public class VesperWriteProgressEventArgs : EventArgs
    {
        // ######################################################################

        public VesperElement Element { get; set; }

        public int Percentage { get; set; }

        public long FilePosition { get; set; }

        // ######################################################################

        public VesperWriteProgressEventArgs() { }

        /// <summary>
        /// Stores the three values as passed. The percentage is not checked, and nothing stops the
        /// element from being null.
        /// </summary>
        public VesperWriteProgressEventArgs(VesperElement element, long filePosition, int percentage)
        {
            Element = element;
            FilePosition = filePosition;
            Percentage = percentage;
        }

        // ######################################################################
    }

    // ##########################################################################
}

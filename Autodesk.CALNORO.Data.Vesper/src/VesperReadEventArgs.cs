/*
 * Carries an element and a stream position to handlers of a read event. The parameterless
 * constructor leaves Element null and FilePosition zero until they are assigned.
 */
using System;

namespace Autodesk.CALNORO.Data.Vesper
{
    // ##########################################################################

    public sealed class VesperReadEventArgs : EventArgs
    {
        // ######################################################################

        public VesperElement Element { get; set; }

        public long FilePosition { get; set; }

        // ######################################################################

        public VesperReadEventArgs() { }

        /// <summary>
        /// Stores both values as given, without checking them.
        /// </summary>
        public VesperReadEventArgs(VesperElement element, long filePosition)
        {
            Element = element;
            FilePosition = filePosition;
        }

        // ######################################################################
    }

    // ##########################################################################
}

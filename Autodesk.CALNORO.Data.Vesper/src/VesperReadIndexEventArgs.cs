/*
 * Carries index details for one element found while reading: its type as a string, a version
 * number, a count of sub-items and its stream offset. No element object or VesperElementType value
 * is attached.
 */
using System;

namespace Autodesk.CALNORO.Data.Vesper
{
    // ##########################################################################

    public class VesperReadIndexEventArgs : EventArgs
    {
        // ######################################################################

        public string ElementType { get; set; }

        public int VersionInfo { get; set; }

        public int SubItemCount { get; set; }

        /// <summary>
        /// Represents the offset of this element from the start of the Vesper Stream.
        /// </summary>
        public long FilePosition { get; set; }

        // ######################################################################

        public VesperReadIndexEventArgs()
        {

        }

        /// <summary>
        /// Copies each argument into its property without checking it. The parameterless
        /// constructor leaves ElementType null and the numbers zero.
        /// </summary>
        public VesperReadIndexEventArgs(string elementType, int versionInfo, int subItemCount, long filePosition)
        {
            ElementType = elementType;
            VersionInfo = versionInfo;
            SubItemCount = subItemCount;
            FilePosition = filePosition;
        }

        // ######################################################################
    }

    // ##########################################################################
}

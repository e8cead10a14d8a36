/*
 * Represents a visibility string element that keeps its sub-reference but reports itself as
 * unsupported and adds no reading of its own.
 */
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    public class MxVisibilityString : MxElement
    {
        public MxVisibilityString()
        {
            // Both constructors fix Dimension at 10, so the value does not depend on which
            // constructor runs.
            Dimension = 10;
        }

        public MxVisibilityString( string name, int typeCode, int numRecords, int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset, string subReference )
            : base( name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset )
        {
            SubReference = subReference;
            Dimension = 10;
        }

        public override MxElementType ElementType
        {
            get { return MxElementType.MXVisibilityString; }
        }

        public override bool IsSupported { get { return false; } }
    }
}

/*
 * Represents a drainage manhole string element that reports itself as unsupported and adds no
 * reading of its own beyond what the base element provides.
 */
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    public class MxDrainageManholeString : MxElement
    {
        public MxDrainageManholeString( )
        {
            // Both constructors fix Dimension at 30, so the value does not depend on which
            // constructor runs.
            Dimension = 30;
        }

        public MxDrainageManholeString( string name, int typeCode, int numRecords, int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset )
            : base( name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset )
        {
            Dimension = 30;
        }

        public override MxElementType ElementType
        {
            get { return MxElementType.MXDrainageManholeString; }
        }

        public override bool IsSupported { get { return false; } }
    }
}

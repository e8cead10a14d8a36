/*
 * Represents a drainage pipe string element that reports itself as unsupported and adds no reading
 * of its own beyond what the base element provides.
 */
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    public class MxDrainagePipeString : MxElement
    {
        public MxDrainagePipeString( )
        {
            // Both constructors fix Dimension at 25, so the value does not depend on which
            // constructor runs.
            Dimension = 25;
        }

        public MxDrainagePipeString( string name, int typeCode, int numRecords, int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset )
            : base( name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset )
        {
            Dimension = 25;
        }

        public override MxElementType ElementType
        {
            get { return MxElementType.MXDrainagePipeString; }
        }

        public override bool IsSupported { get { return false; } }
    }
}

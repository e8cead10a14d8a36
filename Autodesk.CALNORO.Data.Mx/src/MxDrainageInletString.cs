/*
 * Represents a drainage inlet string element that reports itself as unsupported and adds no
 * reading of its own beyond what the base element provides.
 */
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    public class MxDrainageInletString : MxElement
    {
        public MxDrainageInletString( )
        {
            // Both constructors fix Dimension at 18, so the value does not depend on which
            // constructor runs.
            Dimension = 18;
        }

        public MxDrainageInletString( string name, int typeCode, int numRecords, int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset )
            : base( name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset )
        {
            Dimension = 18;
        }

        public override MxElementType ElementType
        {
            get { return MxElementType.MXDrainageInletString; }
        }

        public override bool IsSupported { get { return false; } }
    }
}

/*
 * Element with ElementType Undefined that both constructors mark invalid, while IsSupported still
 * reports true.
 */
namespace Autodesk.CALNORO.Data.Mx
{
    public class MxUndefinedString : MxElement
    {
        public MxUndefinedString()
        {
            // Set in both constructors, so either construction path yields an invalid element.
            IsValid = false;
        }

        public MxUndefinedString(string name, int typeCode, int numRecords,
            int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset)
            : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
        {
            IsValid = false;
        }

        public override MxElementType ElementType
        {
            get { return MxElementType.Undefined; }
        }

        public override bool IsSupported
        {
            get { return true; }
        }
    }
}

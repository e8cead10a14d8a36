/*
 * Holds one breakline edge as two indices into a triangulation's point list plus the reference
 * string that edge carries.
 */
namespace Autodesk.CALNORO.Data.Mx
{
    public class MxBreaklineEdge
    {
        public MxBreaklineEdge( ) { }

        public MxBreaklineEdge( int indexA, int indexB, string reference )
        {
            IndexA = indexA;
            IndexB = indexB;
            Reference = reference;
        }

        public int IndexA { get; set; }
        public int IndexB { get; set; }
        public string Reference { get; set; }
    }
}

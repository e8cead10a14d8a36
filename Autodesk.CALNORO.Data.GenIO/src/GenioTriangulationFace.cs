/*
 * Holds one triangle of a triangulation: three vertex indices, the group code and, when given,
 * three adjoining values and three point references. The constructors set different subsets of
 * these. Fields a constructor does not take keep their defaults (0 for the ints, null for the
 * strings) unless they are set later through the properties.
 */
namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioTriangulationFace
    {
        public int IndexA { get; set; }
        public int IndexB { get; set; }
        public int IndexC { get; set; }
        /// <summary>
        /// These three stay 0 when a constructor without adjoining values is used, so 0 here may
        /// just mean they were not supplied.
        /// </summary>
        public int AdjoiningA { get; set; }
        public int AdjoiningB { get; set; }
        public int AdjoiningC { get; set; }
        /// <summary>
        /// These three stay null unless a constructor with references is used or the properties are
        /// set.
        /// </summary>
        public string ReferenceA { get; set; }
        public string ReferenceB { get; set; }
        public string ReferenceC { get; set; }
        public string GroupCode { get; set; }

        /// <summary>
        /// Leaves every field at its default, for callers that fill in the properties afterwards.
        /// </summary>
        public GenioTriangulationFace( ) { }

        public GenioTriangulationFace( string groupCode, int indexA, int indexB, int indexC )
        {
            GroupCode = groupCode;
            IndexA = indexA;
            IndexB = indexB;
            IndexC = indexC;
        }

        /// <summary>
        /// References but no adjoining values; the AdjoiningA to AdjoiningC fields stay 0.
        /// </summary>
        public GenioTriangulationFace( string groupCode, int indexA, int indexB, int indexC, string referenceA, string referenceB, string referenceC )
        {
            GroupCode = groupCode;
            IndexA = indexA;
            IndexB = indexB;
            IndexC = indexC;
            ReferenceA = referenceA;
            ReferenceB = referenceB;
            ReferenceC = referenceC;
        }

        /// <summary>
        /// Adjoining values but no references; the ReferenceA to ReferenceC fields stay null.
        /// </summary>
        public GenioTriangulationFace( string groupCode, int indexA, int indexB, int indexC, int adjoiningA, int adjoiningB, int adjoiningC )
        {
            GroupCode = groupCode;
            IndexA = indexA;
            IndexB = indexB;
            IndexC = indexC;
            AdjoiningA = adjoiningA;
            AdjoiningB = adjoiningB;
            AdjoiningC = adjoiningC;
        }

        public GenioTriangulationFace( string groupCode, int indexA, int indexB, int indexC, int adjoiningA, int adjoiningB, int adjoiningC, string referenceA, string referenceB, string referenceC )
        {
            GroupCode = groupCode;
            IndexA = indexA;
            IndexB = indexB;
            IndexC = indexC;
            AdjoiningA = adjoiningA;
            AdjoiningB = adjoiningB;
            AdjoiningC = adjoiningC;
            ReferenceA = referenceA;
            ReferenceB = referenceB;
            ReferenceC = referenceC;
        }

        ///<summary>
        /// Constructor
        ///</summary>
        public GenioTriangulationFace( string groupCode )
        {
            // Only the group code is set; the indices stay 0 until they are assigned.
            this.GroupCode = groupCode;
        }
    }
}

/*
 * Describes one triangular face by three integer vertex indices, a visibility flag and a material
 * id. The constructors differ only in which optional values they set; values left out keep false
 * for IsInvisible and 0 for MaterialId. LandXmlSurface stores faces in its Faces list, counts them
 * in CanBuild and prints the indices as stored in AsString.
 */
namespace Autodesk.CALNORO.Data.LandXml
{
    public class LandXmlSurfaceFace
    {
        public int IndexA { get; set; }     // Does not include +1 adjustment
        public int IndexB { get; set; }     // Does not include +1 adjustment
        public int IndexC { get; set; }     // Does not include +1 adjustment
        public bool IsInvisible { get; set; }
        public int MaterialId { get; set; }

        public LandXmlSurfaceFace()
        {
        }

        public LandXmlSurfaceFace(int indexA, int indexB, int indexC)
        {
            IndexA = indexA;
            IndexB = indexB;
            IndexC = indexC;
        }

        public LandXmlSurfaceFace(int indexA, int indexB, int indexC, int materialId)
        {
            IndexA = indexA;
            IndexB = indexB;
            IndexC = indexC;
            MaterialId = materialId;
        }

        public LandXmlSurfaceFace(int indexA, int indexB, int indexC, bool isInvisible)
        {
            IndexA = indexA;
            IndexB = indexB;
            IndexC = indexC;
            IsInvisible = isInvisible;
        }

        public LandXmlSurfaceFace(int indexA, int indexB, int indexC, bool isInvisible, int materialId)
        {
            IndexA = indexA;
            IndexB = indexB;
            IndexC = indexC;
            MaterialId = materialId;
            IsInvisible = isInvisible;
        }
    }
}

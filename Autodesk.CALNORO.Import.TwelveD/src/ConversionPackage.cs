/*
 * Carries the settings shared by the conversion routines: the plan shift added to X and Y of
 * output coordinates, and the default material with the name- and colour-matched material lists
 * for meshes. It also holds a model/element pair, a default Z and wire colour patterns.
 */
using System.Collections.Generic;
using Autodesk.CALNORO.Import.Mx;
namespace Autodesk.CALNORO.Import.TwelveD
{
    public class ConversionPackage
    {
        public ModelElementPair Pair { get; set; }

        public double DefaultZ { get; set; }

        public int DefaultMaterialId { get; set; }

        public double ShiftX { get; set; }

        public double ShiftY { get; set; }

        /// <summary>
        /// Tested in list order against a TIN's name, and the first match wins.
        /// </summary>
        public IList<MaterialExpressionPair> Materials { get; set; }

        public IList<MaterialExpressionPair> TinColorMaterials { get; set; }

        public IList<WireColorExpressionPair> WireColors { get; set; }

        public ConversionPackage(ModelElementPair pair, int defaultMaterialId, double defaultZ, double shiftX, double shiftY, IList<MaterialExpressionPair> materials, IList<MaterialExpressionPair> tinColorMaterials, IList<WireColorExpressionPair> wireColors)
        {
            Pair = pair;
            DefaultMaterialId = defaultMaterialId;
            DefaultZ = defaultZ;
            ShiftX = shiftX;
            ShiftY = shiftY;
            Materials = materials;
            TinColorMaterials = tinColorMaterials;
            WireColors = wireColors;
        }
    }
}

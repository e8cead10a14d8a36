/*
 * Bundles everything the conversion methods need for one element: the model/element pair, the
 * fallback Z and material, the X/Y shift, the material and wire-colour expression lists, and the
 * last-modified text written into each tag.
 */
using System.Collections.Generic;
using Autodesk.CALNORO.Import.Mx;

namespace Autodesk.CALNORO.Import.Genio
{
    public class ConversionPackage
    {
        /// <summary>
        /// The Genio Element being converted
        /// </summary>
        public ModelElementPair Pair { get; set; }

        public double DefaultZ { get; set; }
        public int DefaultMaterialId { get; set; }
        public double ShiftX { get; set; }
        public double ShiftY { get; set; }
        /// <summary>
        /// Both lists are searched in order, and the first matching expression wins, so entries
        /// earlier in the list take priority.
        /// </summary>
        public IList<MaterialExpressionPair> Materials { get; set; }
        public IList<WireColorExpressionPair> WireColors { get; set; }
        public string LastModified { get; set; }

        public ConversionPackage(ModelElementPair pair, int defaultMaterialId, double defaultZ, double shiftX, double shiftY, IList<MaterialExpressionPair> materials, IList<WireColorExpressionPair> wireColors, string lastModified)
        {
            Pair = pair;
            DefaultMaterialId = defaultMaterialId;
            DefaultZ = defaultZ;
            ShiftX = shiftX;
            ShiftY = shiftY;
            Materials = materials;
            WireColors = wireColors;
            LastModified = lastModified;
        }
    }
}

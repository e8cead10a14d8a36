/*
 * Carries everything one element conversion needs: the model-element pair, the default Z and
 * material id, the X and Y shift added to output coordinates, and the ordered pattern lists whose
 * first match picks a face material or a wire color.
 */
using System.Collections.Generic;

namespace Autodesk.CALNORO.Import.Mx
{
    public class ConversionPackage
    {
        public ModelElementPair Pair { get; set; }

        public double DefaultZ { get; set; }

        public int DefaultMaterialId { get; set; }

        public double ShiftX { get; set; }

        public double ShiftY { get; set; }

        public IList<MaterialExpressionPair> Materials { get; set; }

        public IList<WireColorExpressionPair> WireColors { get; set; }

        public ConversionPackage(ModelElementPair pair, int defaultMaterialId, double defaultZ, double shiftX, double shiftY, IList<MaterialExpressionPair> materials, IList<WireColorExpressionPair> wireColors)
        {
            Pair = pair;
            DefaultMaterialId = defaultMaterialId;
            DefaultZ = defaultZ;
            ShiftX = shiftX;
            ShiftY = shiftY;
            Materials = materials;
            WireColors = wireColors;
        }
    }
}

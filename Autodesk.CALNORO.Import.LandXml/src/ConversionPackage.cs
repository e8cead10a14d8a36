/*
 * Holds the settings that the conversion extensions read: the XY offset added to output
 * coordinates, the fallback material id, and the ordered lists of name expressions.
 */
using System.Collections.Generic;
using Autodesk.CALNORO.Import.Mx;

namespace Autodesk.CALNORO.Import.LandXml
{
    public class ConversionPackage
    {
        /// <summary>
        /// Scanned in list order; the first expression matching a surface name sets its material.
        /// </summary>
        public IList<MaterialExpressionPair> Materials { get; set; }
        public IList<WireColorExpressionPair> WireColors { get; set; }
        public int DefaultMaterialId { get; set; }
        public double DefaultZ { get; set; }
        public double ShiftX { get; set; }
        public double ShiftY { get; set; }
        
        public ConversionPackage(int defaultMaterialId, double defaultZ, double shiftX, double shiftY, IList<MaterialExpressionPair> materials, IList<WireColorExpressionPair> wireColors)
        {
            DefaultMaterialId = defaultMaterialId;
            DefaultZ = defaultZ;
            ShiftX = shiftX;
            ShiftY = shiftY;
            Materials = materials;
            WireColors = wireColors;
        }
    }
}

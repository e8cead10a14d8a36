/*
 * Plain data holder for one structure of a pipe network: VesperCivil3DPipeNetwork creates one per
 * stored structure in Read, assigns every property, and writes them back in a fixed order in
 * Write.
 */
namespace Autodesk.CALNORO.Data.Vesper
{
    #region Using Directives

    using Ignytion.Math.Core;

    #endregion

    public class VesperCivil3DPipeStructure
    {
        /// <summary>
        /// Integer properties are stored as 32-bit values; the network element copies their codes
        /// without interpreting them.
        /// </summary>
        public int BoundingShape { get; set; }

        public string Cover { get; set; }

        public string Frame { get; set; }

        public string Grate { get; set; }

        public int ConnectedPartCount { get; set; }

        public int ConnectedPipesCount { get; set; }

        public string NetworkId { get; set; }

        public string NetworkName { get; set; }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Material { get; set; }

        public string PartDefId { get; set; }

        public string PartDescription { get; set; }

        public string PartSizeName { get; set; }

        public string PartSubType { get; set; }

        public int PartType { get; set; }

        /// <summary>
        /// Each double is written as 8 bytes, or cast to a 4-byte float in single-precision mode,
        /// so it may come back rounded.
        /// </summary>
        public double Rotation { get; set; }

        public double Height { get; set; }

        public double FrameHeight { get; set; }

        public double FrameDiameter { get; set; }

        public double WallThickness { get; set; }

        public double FloorThickness { get; set; }

        public double ConeHeight { get; set; }

        public double RimElevation { get; set; }

        public double RimToSumpHeight { get; set; }

        public double SumpDepth { get; set; }

        public double SumpElevation { get; set; }

        public double BarrelPipeClearance { get; set; }

        public double DiameterOrWidth { get; set; }

        public double InnerDiameterOrWidth { get; set; }

        /// <summary>
        /// Written and read as three components in X, Y, Z order.
        /// </summary>
        public Vec3D Position { get; set; }

        public double Length { get; set; }

        public double InnerLength { get; set; }
    }
}

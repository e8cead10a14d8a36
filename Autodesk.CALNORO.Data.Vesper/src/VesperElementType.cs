/*
 * Names the kinds of element in Vesper data; an element class reports its own kind through its
 * ElementType property.
 */
namespace Autodesk.CALNORO.Data.Vesper
{
    /// <summary>
    /// List of supported element types.
    /// </summary>
    public enum VesperElementType
    {
        /// <summary>
        /// Members take implicit sequential values, so Undefined is 0 (the default for an unset
        /// field), and inserting a member shifts the numbers of all later ones.
        /// </summary>
        Undefined,
        
        External,
        ThirdPartyExtension,

        StringCollection,
        IndexedStringCollection,

        /// <summary>
        /// VesperTriangleMesh reports this kind, and its read and write failures put it into their
        /// exception messages.
        /// </summary>
        TriangleMesh,
        Shape,

        Points3D,
        Alignment,

        Civil3DPointGroup,
        Civil3DPipeNetwork,
        ContainerCivil3DSite,
        TagCivil3DSurface,
        TagCivil3DAlignment,
        TagCivil3DProfile,
        TagCivil3DLandFeatureLine,
        TagCivil3DCorridorBaseLine,
        TagCivil3DCorridorRegion,
        TagCivil3DCorridorFeatureLine,
        TagCivil3DCorridorSurface,
        TagCivil3DCorridorSurfaceFaceLinkCodes,
        TagCivil3DCorridorSurfaceVertexStationsOffsetsElevations,
        TagCivil3DCorridorSurfaceVertexPointCodes,
        TagCivil3DCorridorSurfaceFaceStatus,
        TagCivil3DCorridorSurfaceFaceData,

        TagMxElementInfo,
        TagMxEdgeReferences,

        TagTwelveDElementInfo,

        TagXmlElementInfo,

        InfoCivil3DSource,
        InfoMxSource,
        InfoTwelveDSource,
        InfoXmlSource,
        InfoSceneShift
    }
}

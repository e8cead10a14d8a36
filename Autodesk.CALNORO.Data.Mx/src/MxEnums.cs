namespace Autodesk.CALNORO.Data.Mx {
    /// <summary>
    /// Explicit values, numbered as the GenIO alignment entity codes; NoCode (0) is distinct from
    /// None (1).
    /// </summary>
    public enum MxAlignmentEntityType: int {
        NoCode = 0,
        None = 1,
        Straight = 2,
        Arc = 3,
        Spiral = 4,
        SpiralClothoid = 5,
        SpiralBloss = 6,
        SpiralCubicParabola = 7,
        SpiralBiQuadratic = 8,
        SpiralSine = 9,
    }

    public enum MxDiscontinuity: int {
        None = 0,
        Start = 1,
        End = 2,
        Corner = 3,
    }

    /// <summary>
    /// Values 1 to 24 are string kinds. Undefined (0) is the default of an unset field and the
    /// kind of a string the reader does not know. MxReader takes the kind of a string from its
    /// type code: type code = 100 * kind + fields per record.
    /// </summary>
    public enum MxElementType: int {
        Undefined = 0,
        MXContourString = 1,
        MXOsppString = 2,
        MXFeatureString = 3,
        MXPointString = 4,
        MXSurveyStationString = 5,
        MXSurveyObservationString = 6,
        MXSurveyObjectString = 7,
        MXCrossSectionString = 8,
        MXInterfaceString = 9,
        MXLongSectionString = 10,
        MXMasterString = 11,
        MXAreaString = 12,
        MXCadastreString = 13,
        MXEndAreaString = 14,
        MXMassHaulString = 15,
        MXSchemeVolumeString = 16,
        MXVisibilityString = 17,
        MXVolumeString = 18,
        MXGeometryString = 19,
        MXDrainageInletString = 20,
        MXDrainagePipeString = 21,
        MXDrainageManholeString = 22,
        MXTextString = 23,
        MXTriangleString = 24,
    }

    /// <summary>
    /// Names the stage that raised an error; Unknown (0) is the value of an unset reason.
    /// </summary>
    public enum MxErrorReason: int {
        Unknown = 0,
        MxReader = 1,
        MxModel = 2,
        MxElement = 3,
    }

    /// <summary>
    /// Ordered from nothing usable (Empty, 0) to fully usable (Ok, 5); the All* values mean every
    /// element failed for the same reason, Mixed means some did not.
    /// </summary>
    public enum MxModelStatus: int {
        Empty = 0,
        AllInvalid = 1,
        AllUnsupported = 2,
        AllUnavailable = 3,
        Mixed = 4,
        Ok = 5,
    }

    public enum MxProfileEntityType: int {
        NoCode = 0,
        None = 1,
        Midpoint = 2,
        Curve = 3,
        Grade = 4,
        FixedGrade = 5,
        CircularCurve = 6,
        QuadX = 7,
    }
}

/*
 * Defines the integer-backed enumerations that classify alignment, profile, element,
 * triangulation, error and model-status values. Each member carries an explicit number, so the
 * underlying integers stay fixed even if members are reordered. A default-initialized field of any
 * of these types takes the member numbered 0. Many of them reserve 0 for an Undefined, Invalid,
 * NoCode, Unknown, Empty or None member, so an unset field holds that member. Others have no such
 * member and default to a real kind instead.
 */
namespace Autodesk.CALNORO.Data.GenIO {
    /// <summary>
    /// NoCode (0) and None (1) are distinct values, and SpiralClothoid through SpiralSine (5 to 9)
    /// sit beyond the generic Spiral (4).
    /// </summary>
    public enum GenioAlignmentEntityType: int {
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

    public enum GenioDeleteCreateInstruction: int {
        None = 0,
        Immediate = 1,
        Top = 2,
    }

    public enum GenioDiscontinuity: int {
        None = 0,
        Start = 1,
        End = 2,
        Corner = 3,
    }

    /// <summary>
    /// MajorOptionHorizontalAlignment (25) and MajorOptionVerticalAlignment (26) follow the 24 MX
    /// string kinds, which are numbered 1 to 24.
    /// </summary>
    public enum GenioElementType: int {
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
        MajorOptionHorizontalAlignment = 25,
        MajorOptionVerticalAlignment = 26,
    }

    /// <summary>
    /// Unknown (0) is the default, and values 1 to 10 each name a parser, the reader, the writer,
    /// the model, the element or the geometry.
    /// </summary>
    public enum GenioErrorReason: int {
        Unknown = 0,
        FormatParser = 1,
        OrderParser = 2,
        AngleParser = 3,
        StringParser = 4,
        TriangulationParser = 5,
        GenioReader = 6,
        GenioWriter = 7,
        GenioModel = 8,
        GenioElement = 9,
        GenioGeometry = 10,
    }

    public enum GenioHorizontalAlignmentEntityConstraintType: int {
        Invalid = 0,
        Fixed = 1,
        Floating = 2,
        Free = 3,
    }

    public enum GenioHorizontalAlignmentEntityCurveConstraintType: int {
        Invalid = 0,
        ThreePoints = 1,
        CenterRadius = 2,
        CenterPassthroughPoint = 3,
        PassThroughRadius = 4,
        PassThroughHoldEnd = 5,
        PassThroughDirection = 6,
        Radius = 7,
        PassThrough = 8,
    }

    public enum GenioHorizontalAlignmentEntitySpiralConstraintType: int {
        Invalid = 0,
        InRadiusSpiralOut = 1,
        LengthRadiusPassPoint = 2,
        LengthRadiusArcLength = 3,
        LengthRadius = 4,
        Length = 5,
        S1AValRadiusS2AVal = 6,
        AValRadiusPassPoint = 7,
        AValRadiusArcLength = 8,
        AValRadius = 9,
        AVal = 10,
        NoParameter = 11,
        StartPointAndDirectionRadiusLength = 12,
        StartPointAndDirectionStartAndEndRadiusLength = 13,
    }

    /// <summary>
    /// Unlike the constraint enums, this one has no invalid member, so Clothoid (0) is the default.
    /// </summary>
    public enum GenioHorizontalAlignmentEntitySpiralType: int {
        Clothoid = 0,
        JapCubic = 1,
        SineHalfWave = 2,
        Bloss = 3,
        CubicParabola = 4,
        Sinusoidal = 5,
        BiQuadratic = 6,
    }

    /// <summary>
    /// Here None is 0 and Invalid is 1. The other constraint enums use 0 for Invalid, so a default
    /// value of this type reads None instead.
    /// </summary>
    public enum GenioHorizontalAlignmentEntityTangentConstraintType: int {
        None = 0,
        Invalid = 1,
        TwoPoints = 2,
        ThroughPoint = 3,
        Length = 4,
    }

    /// <summary>
    /// Values 4 to 14 name composite groups, and each name spells out its sequence of Tangent,
    /// Curve and Spiral parts.
    /// </summary>
    public enum GenioHorizontalAlignmentEntityType: int {
        Undefined = 0,
        Tangent = 1,
        Curve = 2,
        Spiral = 3,
        SpiralCurveSpiralGroup = 4,
        SpiralTangentSpiralGroup = 5,
        SpiralTangentGroup = 6,
        TangentSpiralGroup = 7,
        SpiralCurveGroup = 8,
        CurveSpiralGroup = 9,
        SpiralSpiralCurveGroup = 10,
        CurveSpiralSpiralGroup = 11,
        SpiralCurveSpiralCurveSpiralGroup = 12,
        SpiralCurveSpiralSpiralCurveSpiralGroup = 13,
        SpiralSpiralGroup = 14,
    }

    public enum GenioModelStatus: int {
        Empty = 0,
        AllInvalid = 1,
        AllUnsupported = 2,
        AllUnavailable = 3,
        Mixed = 4,
        Ok = 5,
    }

    /// <summary>
    /// Both (3) equals the bitwise OR of Horizontal (1) and Vertical (2), though the enum carries
    /// no Flags attribute.
    /// </summary>
    public enum GenioOptimizationMethod: int {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        Both = 3,
    }

    public enum GenioProfileEntityType: int {
        NoCode = 0,
        None = 1,
        Midpoint = 2,
        Curve = 3,
        Grade = 4,
        FixedGrade = 5,
        CircularCurve = 6,
        QuadX = 7,
    }

    public enum GenioTriangulationType: int {
        Undefined = 0,
        Normal = 1,
        FullIsoPachyte = 2,
        PartialIsoPachyte = 3,
    }

    public enum GenioVerticalAlignmentEntityConstraintType: int {
        Invalid = 0,
        Fixed = 1,
        Floating = 2,
        Free = 3,
    }

    /// <summary>
    /// There is no undefined member, so a default value is Sag (0).
    /// </summary>
    public enum GenioVerticalAlignmentEntityCurveType: int {
        Sag = 0,
        Crest = 1,
    }

    /// <summary>
    /// Three curve kinds (2 to 4) follow Tangent (1), and Undefined (0) is the default.
    /// </summary>
    public enum GenioVerticalAlignmentEntityType: int {
        Undefined = 0,
        Tangent = 1,
        CurveSymmetricParabola = 2,
        CurveAsymmetricParabola = 3,
        CurveCircular = 4,
    }
}

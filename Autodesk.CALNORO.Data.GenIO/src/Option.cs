/*
 * Enumerations for option angle units, format-node kinds and format-parser modes.
 */
namespace Autodesk.CALNORO.Data.GenIO {
    /// <summary>
    /// Values are implicit, so Normal is 0 and the default.
    /// </summary>
    public enum OptionAngleType: int {
        Normal,
        Radians,
        Degrees,
        Grads,
        Quads,
        Dms,
    }

    public enum OptionFormatNodeType: int {
        Invalid = 0,
        NewLine = 1,
        Integer = 2,
        Alpha = 3,
        WhiteSpace = 4,
        SingleFloat = 5,
        DoubleFloat = 6,
    }

    /// <summary>
    /// RepeatCountMode is 0, so a default-initialized mode starts in repeat-count mode.
    /// </summary>
    public enum OptionFormatParserMode: int {
        RepeatCountMode = 0,
        WidthMode = 1,
        DecimalPlacesMode = 2,
    }
}

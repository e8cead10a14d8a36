/*
 * Maps a string-type name to its StringTypeDefinition token kind. It upper-cases the name with the
 * invariant culture and matches it against a fixed list, so "super_alignment" and
 * "Super_Alignment" both give StringTypeDefinitionSuperAlignment. Any name not in the list maps to
 * StringTypeDefinitionUnsupported rather than throwing. A null receiver throws, because
 * ToUpperInvariant is called on it.
 */
using System;

namespace Autodesk.CALNORO.Data.TwelveD
{
    public static class FormatTokenKindExtensions
    {
        public static FormatTokenKind ConvertToStringTypeTokenKind(this string formatTokenKindText)
        {
            // Matching is exact after upper-casing. Surrounding spaces or another separator, as in
            // "PLOT-FRAME", are not recognised.
            switch (formatTokenKindText.ToUpperInvariant())
            {
                case "2D":
                    return FormatTokenKind.StringTypeDefinition2D;
                case "3D":
                    return FormatTokenKind.StringTypeDefinition3D;
                case "4D":
                    return FormatTokenKind.StringTypeDefinition4D;
                case "ALIGNMENT":
                    return FormatTokenKind.StringTypeDefinitionAlignment;
                case "ARC":
                    return FormatTokenKind.StringTypeDefinitionArc;
                case "CIRCLE":
                    return FormatTokenKind.StringTypeDefinitionCircle;
                case "DRAINAGE":
                    return FormatTokenKind.StringTypeDefinitionDrainage;
                case "FACE":
                    return FormatTokenKind.StringTypeDefinitionFace;
                case "FEATURE":
                    return FormatTokenKind.StringTypeDefinitionFeature;
                case "INTERFACE":
                    return FormatTokenKind.StringTypeDefinitionInterface;
                case "PIPE":
                    return FormatTokenKind.StringTypeDefinitionPipe;
                case "PIPELINE":
                    return FormatTokenKind.StringTypeDefinitionPipeline;
                case "PLOT_FRAME":
                    return FormatTokenKind.StringTypeDefinitionPlotFrame;
                case "POLYLINE":
                    return FormatTokenKind.StringTypeDefinitionPolyline;
                case "TEXT":
                    return FormatTokenKind.StringTypeDefinitionText;
                case "SUPER":
                    return FormatTokenKind.StringTypeDefinitionSuper;
                case "SUPER_ALIGNMENT":
                    return FormatTokenKind.StringTypeDefinitionSuperAlignment;
                // Callers can test for this kind to skip or report string types that have no
                // dedicated mapping.
                default:
                    return FormatTokenKind.StringTypeDefinitionUnsupported;
            }
        }

    }
}

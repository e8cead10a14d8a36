namespace Autodesk.CALNORO.Data.Common
{
    // FormatParser.cs imports this namespace but uses nothing from it; declaring it lets that
    // using directive resolve.
}

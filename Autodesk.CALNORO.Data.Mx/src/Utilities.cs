// Three element files import this namespace and use nothing from it; it is declared here so the
// import resolves.
namespace Autodesk.CALNORO.Utilities
{
}

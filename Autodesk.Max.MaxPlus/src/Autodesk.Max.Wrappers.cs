// Declares the namespace that class_id.cs and color.cs import; no type of this binding lives in it.
namespace Autodesk.Max.Wrappers {
}

/*
 * Independent bit flags for loading a file; combine them with bitwise OR.
 */
namespace Autodesk.Max.MaxPlus;


public enum LoadFromFileFlags {
  kRefreshViewports = 0x1 << 0,
  kSuppressPrompts = 0x1 << 1,
  kUseFileUnits = 0x1 << 2,
  kSetCurrentFilePath = 0x1 << 3
};

/*
 * Bit flags for material and layer; kNodeProp_All sets both.
 */
namespace Autodesk.Max.MaxPlus;


public enum ENodeProperties {
  kNodeProp_Material = 0x1 << 0,
  kNodeProp_Layer = 0x1 << 1,
  kNodeProp_All = kNodeProp_Material | kNodeProp_Layer
};

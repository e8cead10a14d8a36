/*
 * Two mode values: mtlDlgMode_Basic is 0 and mtlDlgMode_Advanced is 1.
 */
namespace Autodesk.Max.MaxPlus;


public enum MtlDlgMode {
  mtlDlgMode_Basic = 0,
  mtlDlgMode_Advanced = 1
};

using System;
using System.Windows.Forms;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;
using Ignytion.Math.Geometry3D;
using Ignytion.Math.Linear;
using Ignytion.Math.LSE;

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// Edge between two vertices given by index; neither index is checked against any vertex count
  /// here.
  /// </summary>
  public class GenioBreaklineEdge
  {
    public GenioBreaklineEdge()
    {}
    /// <summary>
    /// The reference is stored as given and may be null.
    /// </summary>
    public GenioBreaklineEdge(int indexA, int indexB, String reference)
    {
      IndexA = indexA;
      IndexB = indexB;
      Reference = reference;
    }
    /// <summary>
    /// Index A
    /// </summary>
    public int IndexA { get; set; }
    /// <summary>
    /// Index B
    /// </summary>
    public int IndexB { get; set; }
    /// <summary>
    /// Reference to use when pushed to Civil 3D, if 'Set Edge Reference' is checked
    /// </summary>
    public String Reference { get; set; }
  }
}

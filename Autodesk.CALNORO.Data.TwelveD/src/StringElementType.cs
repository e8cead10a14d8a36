namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Specifies the type of one 12D string element.</summary>
	public enum StringElementType
  {
    /// <summary>Type is undefined, it is unknown or unprocessed.</summary>
    Undefined = 0,

    /// <summary>Two dimensional point data.</summary>
    String2D = 1,

    /// <summary>Three dimensional point data.</summary>
    String3D = 2,

    /// <summary>Four dimensional point data.</summary>
    String4D = 3,

    /// <summary>Alignment string.</summary>
    Alignment = 4,

    /// <summary>String BuildVariableData with defined radius, a circle segment, or a major axis and minor axis, an eclipse segment.</summary>
    Arc = 5,

    /// <summary>Circle, closed BuildVariableData with 6 or more vertices.</summary>
    Circle = 6,

    /// <summary>Drainage pit and pipe data.</summary>
    Drainage = 7,

    /// <summary>Face data.</summary>
    Face = 8,

    /// <summary>Composite feature polyline data.</summary>
    Feature = 9,

    /// <summary>Not supported at this time.</summary>
    Interface = 10,

    /// <summary>Single drainage pipe data.</summary>
    Pipe = 11,

    /// <summary>Vertex based data.</summary>
    Pipeline = 12,

    /// <summary>Vertex based data.</summary>
    Polyline = 13,

    /// <summary>Text data.</summary>
    Text = 14,

    /// <summary>Super (composite polyline) data.</summary>
    Super = 15,

    /// <summary>Super (composite polyline) data, with normal and tangent vectors.</summary>
    SuperAlignment = 16,

    /// <summary>Not supported at this time.</summary>
    Tin = 17,

    /// <summary>Not supported at this time.</summary>
    SuperTin = 18,

    /// <summary>Plot string.</summary>
    Plot = 19
  }
}

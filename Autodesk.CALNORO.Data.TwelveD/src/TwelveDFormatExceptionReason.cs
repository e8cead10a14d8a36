using Autodesk.CALNORO.Data.TwelveD.Resources;
using System.Security.Permissions;

namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Represents the information that describes a TRDX/12DUML parse error.</summary>
	public enum TwelveDFormatExceptionReason
  {
    /// <summary>Error is unknown, not applicable, or a more specific type could not be assigned.</summary>
    Unknown = 0,

    /// <summary>Error is related to the reader.</summary>
    Reader = 1,

    /// <summary>Error is related to the parser.</summary>
    Parser = 2,

    /// <summary>Error is related to the tokenizer.</summary>
    Tokenizer = 3,

    /// <summary>Error is related to the model.</summary>
    Model = 4,

    /// <summary>Error is related to the element.</summary>
    Element = 5,

    /// <summary>Error is related to the element's geometrical data.</summary>
    Geometry = 6
  }
}

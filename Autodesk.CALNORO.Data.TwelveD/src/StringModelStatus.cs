namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Describes the status of a String's content.</summary>
	public enum StringModelStatus
  {
    /// <summary>The element contains no data.</summary>
    Empty,

    /// <summary>The element contains features that are unavailable to this library or destination application.</summary>
    AllInvalid,

    /// <summary>The element contains features that are unsupported by this library or destination application.</summary>
    AllUnsupported,

    /// <summary>one of the string instance data blocks is not available because an unsupported or invalid string instance was ignored.</summary>
    AllUnavailable,

    /// <summary>The element contains parts of obtainable and unobtainable data.</summary>
    Mixed,

    /// <summary>The element is all valid data.</summary>
    Ok
  }
}

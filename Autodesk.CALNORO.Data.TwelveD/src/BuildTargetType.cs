namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Specifies how and on what application to create primatives with variable data.</summary>
	public enum BuildTargetType
  {
    /// <summary>Create objects compatible with AutoDesk Civil 3D.</summary>
    AutodeskCivil3D = 0,

    /// <summary>Create objects compatible with Dynamite.</summary>
    Dynamite = 1,

    /// <summary>Create objects for the Vesper importer; built as for Dynamite.</summary>
    LandStudio = Dynamite,

    /// <summary>Read everything the importer can build; read as for Dynamite.</summary>
    Full = Dynamite
  }
}

namespace Autodesk.CALNORO.Data.TwelveD
{
  /// <summary>Specifies the justification of text relative to its insertion point.</summary>
	public enum TextJustification
  {
    /// <summary>Uses the default bottom center of the text within its box.</summary>
    Default = 0,

    /// <summary>Aligns text to sit enitrely below the insertion point.</summary>
    Top = 1,

    /// <summary>Aligns the center of the text box at the insertion point.</summary>
    Middle = 2,

    /// <summary>Aligns the bottom left of the text box on the insertion point.</summary>
    BottomLeft = 3,

    /// <summary>Aligns the bottom center of the text box on the insertion point.</summary>
    Center = 4,

    /// <summary>Aligns the bottom right of the text box on the insertion point.</summary>
    Right = 5
  }
}

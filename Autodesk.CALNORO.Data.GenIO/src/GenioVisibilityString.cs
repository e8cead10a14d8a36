/*
 * Represents a visibility string element that reports itself as unsupported and holds no records
 * of its own.
 */
namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// A visibility string
  /// </summary>
  public class GenioVisibilityString : GenioElement
  {
    public override GenioElementType ElementType
    {
      get
      {
        return GenioElementType.MXVisibilityString;
      }
    }

    public override bool IsSupported
    {
      get
      {
        return false;
      }
    }
    public GenioVisibilityString() : base()
    {}

    /// <summary>
    /// Passes the option string straight to the base element; nothing else is set here.
    /// </summary>
    public GenioVisibilityString(OptionString option)
      : base(option)
    {}
  }
}

/*
 * Represents an element of undefined string type that still reports itself as supported, and holds
 * no records of its own.
 */
namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// An undefined M string
  /// </summary>
  public class GenioUndefinedString : GenioElement
  {
    public override GenioElementType ElementType
    {
      get
      {
        return GenioElementType.Undefined;
      }
    }

    public override bool IsSupported
    {
      get
      {
        return true;
      }
    }

    public GenioUndefinedString() : base()
    {}

    /// <summary>
    /// Passes the option string straight to the base element; nothing else is set here.
    /// </summary>
    public GenioUndefinedString(OptionString option)
      : base(option)
    { }
  }
}

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// Base for horizontal records; the base output methods return empty strings, so an undefined
  /// entity adds nothing to the file.
  /// </summary>
  public class GenioHorizontalAlignmentEntity
  {
    internal GenioHorizontalAlignmentEntityConstraintType LocalConstraintType;

    /// <summary>
    /// Floating, Fixed and Free constraints select which 301 and 305 layout a curve writes, and
    /// neighbouring curves read this value too.
    /// </summary>
    public GenioHorizontalAlignmentEntityConstraintType ConstraintType
    {
      get { return LocalConstraintType; }
      set { LocalConstraintType = value; }
    }

    /// <summary>
    /// Gets the type of horizontal alignment entity.
    /// </summary>
    public virtual GenioHorizontalAlignmentEntityType EntityType
    {
      get { return GenioHorizontalAlignmentEntityType.Undefined; }
    }

    protected GenioHorizontalAlignmentEntity()
    {
    }

    /// <summary>
    /// Gets the output chunk.
    /// NOTE: To be used with OPTION.HORIZONTAL_ALIGNMENT.
    /// </summary>
    /// <param name="index">The alignment element sequence number
    /// (i.e. within OPTION.HORIZONTAL_ALIGNMENT).</param>
    /// <param name="previousEntity">The previous entity (i.e. within
    /// OPTION.HORIZONTAL_ALIGNMENT).</param>
    /// <param name="nextEntity">The next entity (i.e. within
    /// OPTION.HORIZONTAL_ALIGNMENT).</param>
    /// <param name="outputUpperCase">Determines if string is to be
    /// output in upper case or lower case.</param>
    /// <returns>The output chunk.</returns>
    public virtual string GetOutputChunk(
      int index,
      GenioHorizontalAlignmentEntity previousEntity,
      GenioHorizontalAlignmentEntity nextEntity,
      bool outputUpperCase)
    {
      return string.Empty;
    }

    /// <summary>
    /// Gets the output chunk addition to be output after the previous entity's output chunk.
    /// </summary>
    /// <param name="outputUpperCase">Determines if string is to be
    /// output in upper case or lower case.</param>
    /// <returns>The output chunk addition.</returns>
    public virtual string GetOutputChunkAdditionAsFromPrevious(
      bool outputUpperCase)
    {
      return string.Empty;
    }

    /// <summary>
    /// Gets the output chunk addition to be output after the next entity's output chunk.
    /// </summary>
    /// <param name="outputUpperCase">Determines if string is to be
    /// output in upper case or lower case.</param>
    /// <returns>The output chunk addition.</returns>
    public virtual string GetOutputChunkAdditionAsFromNext(
      bool outputUpperCase)
    {
      return string.Empty;
    }

    /// <summary>
    /// Clears member data.
    /// </summary>
    /// <param name="clearListItems"><c>true</c> to clear list items, <c>false</c>
    /// to not clear list itmes.</param>
    public virtual void Clear(bool clearListItems)
    {
    }

    /// <summary>
    /// Clockwise curves write R, counter-clockwise curves write L.
    /// </summary>
    public char GetHandChar(bool isClockwise)
    {
      if (isClockwise)
      {
        return 'R';
      }
      else
      {
        return 'L';
      }
    }

    /// <summary>
    /// Several spiral types share a code: JapCubic and CubicParabola both give B, and SineHalfWave
    /// and Sinusoidal both give D. Unknown types fall back to the clothoid code 1.
    /// </summary>
    public char GetSpiralTypeChar(GenioHorizontalAlignmentEntitySpiralType spiralType)
    {
      switch (spiralType)
      {
        case GenioHorizontalAlignmentEntitySpiralType.Clothoid:
          return '1';
        case GenioHorizontalAlignmentEntitySpiralType.JapCubic:
          return 'B';
        case GenioHorizontalAlignmentEntitySpiralType.SineHalfWave:
          return 'D';
        case GenioHorizontalAlignmentEntitySpiralType.Bloss:
          return 'A';
        case GenioHorizontalAlignmentEntitySpiralType.CubicParabola:
          return 'B';
        case GenioHorizontalAlignmentEntitySpiralType.Sinusoidal:
          return 'D';
        case GenioHorizontalAlignmentEntitySpiralType.BiQuadratic:
          return 'C';
        default:
          return '1';
      }
    }
  }
}

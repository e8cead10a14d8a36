using System.Collections.Generic;
using System.Text;
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// Writes one vertical profile as a VALGN block: optional comment lines, header, records and its
  /// own 999 terminator.
  /// </summary>
  public class GenioVerticalAlignment
  {
    private readonly List<string> _comments = new List<string>();
    private readonly List<GenioVerticalAlignmentEntity> _records =
      new List<GenioVerticalAlignmentEntity>();

    /// <summary>
    /// Gets the element type.
    /// </summary>
    public GenioElementType ElementType
    {
      get { return GenioElementType.MajorOptionVerticalAlignment; }
    }

    /// <summary>
    /// Gets the record count.
    /// </summary>
    public int RecordCount
    {
      get { return _records.Count; }
    }

    /// <summary>
    /// Gets the comments.
    /// </summary>
    public List<string> Comments
    {
      get { return _comments; }
    }

    /// <summary>
    /// Gets or sets the label.
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// Gets or sets the model name.
    /// </summary>
    public string ModelName { get; set; }

    /// <summary>
    /// Gets or sets the chainage.
    /// </summary>
    public Vec2D Chainage { get; set; }

    /// <summary>
    /// Clears records.
    /// </summary>
    public void Clear()
    {
      _records.Clear();
    }

    /// <summary>
    /// Adds an alignment record.
    /// </summary>
    /// <param name="record">The record to add.</param>
    /// <returns>The record count of <see cref="GenioVerticalAlignment"/>.</returns>
    public int AddRecord(GenioVerticalAlignmentEntity record)
    {
      _records.Add(record);
      return _records.Count;
    }

    /// <summary>
    /// Gets the string output chunk.
    /// </summary>
    /// <param name="isFirstProfile">Determines if this profile is the first profile.</param>
    /// <param name="outputUpperCase">Determines if string is to be
    /// output in upper case or lower case.</param>
    /// <returns>The string output chunk.</returns>
    public string GetOutputChunk(bool isFirstProfile, bool outputUpperCase)
    {
      StringBuilder localOutputChunk = new StringBuilder();
      StringBuilder localGenioString295Comments = new StringBuilder();
      string localGenioString = string.Empty;

      // This prefix indents every line of every profile after the first, comments included.
      if (!isFirstProfile)
      {
        localGenioString = "   ";
      }

      for (int index = 0; index < _comments.Count; index++)
      {
        // Comments get the indent plus three spaces and bypass case conversion, so they keep their
        // original case.
        localGenioString295Comments.AppendFormat(
          "{0}   {1}\r\n",
          localGenioString,
          _comments[index]);
      }

      // Determine record count.
      int localRecordCount = 0;
      // Asymmetric parabola records count twice, presumably because they write two lines; for
      // example, three records with one asymmetric parabola give a count of 4.
      for (int index = 0; index < _records.Count; index++)
      {
        localRecordCount++;
        if (_records[index].EntityType == GenioVerticalAlignmentEntityType.CurveAsymmetricParabola)
        {
          localRecordCount++;
        }
      }

      // If the GENIO start station is close to zero, round it to seven
      // decimals since this value is used for both chainages, and
      // rounding errors will prevent these values from properly closing.
      double localStartingVC = Chainage[0];
      // Same near-zero rounding as the horizontal start chainage, applied separately to the start
      // and end chainage; 0.1f is compared after widening to double.
      if (Chainage[0] < 0.1f)
      {
        localStartingVC = System.Math.Round(Chainage[0], 7);
      }

      double localEndingVC = Chainage[1];
      if (Chainage[1] < 0.1f)
      {
        localEndingVC = System.Math.Round(Chainage[1], 7);
      }

      // ModelName must not be null; it is trimmed and written twice on the VALGN line.
      localOutputChunk.AppendFormat(
        "{0}VALGN,{1},{2}\r\n",
        localGenioString,
        ModelName.Trim(),
        ModelName.Trim());

      // The empty fields and the trailing 2 are fixed values written for every profile;
      // localRecordCount is the doubled count from above.
      localOutputChunk.AppendFormat(
        System.Globalization.CultureInfo.InvariantCulture,
        "{0}{1},{2},{3},,,,{4},2\r\n",
        localGenioString,
        Label,
        localStartingVC,
        localEndingVC,
        localRecordCount);

      for (int recordNumber = 0; recordNumber < _records.Count; recordNumber++)
      {
        // Only the previous record is passed to vertical entities; they get no next neighbour.
        GenioVerticalAlignmentEntity previousEntity = null;
        if (recordNumber != 0)
        {
          previousEntity = _records[recordNumber - 1];
        }

        localOutputChunk.Append(
          _records[recordNumber].GetOutputChunk(previousEntity, localGenioString));
      }

      localOutputChunk.AppendFormat(
        "{0}999\r\n",
        localGenioString);

      // Comments are prepended after the case change, so only the VALGN block is converted.
      if (!outputUpperCase)
      {
        return localGenioString295Comments.ToString()
          + localOutputChunk.ToString().ToLowerInvariant();
      }
      else
      {
        return localGenioString295Comments.ToString()
          + localOutputChunk.ToString().ToUpperInvariant();
      }
    }
  }
}

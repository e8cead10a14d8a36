using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Globalization;

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// Contains methods and members for <complexType name="OPTION.HORIZONTAL_ALIGNMENT" />
  /// </summary>
  public class GenioHorizontalAlignment : GenioElement
  {
    /// <summary>
    /// Profiles are written after the horizontal records' 999 terminator, in list order, and only
    /// the first is written without indentation.
    /// </summary>
    private readonly List<GenioVerticalAlignment> _profiles =
      new List<GenioVerticalAlignment>();
    /// <summary>
    /// Order matters: each record is numbered by its position (one-based) and is written with its
    /// neighbours as previous and next.
    /// </summary>
    private readonly List<GenioHorizontalAlignmentEntity> _records =
      new List<GenioHorizontalAlignmentEntity>();

    /// <summary>
    /// Gets the vertical alignment profiles.
    /// </summary>
    public List<GenioVerticalAlignment> Profiles
    {
      get { return _profiles; }
    }

    /// <summary>
    /// Gets or sets the label.
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// Gets or sets the start chainage.
    /// </summary>
    public double StartChainage { get; set; }

    /// <summary>
    /// Gets or sets the shift x.
    /// </summary>
    public double ShiftX { get; set; }

    /// <summary>
    /// Gets or sets the shift y.
    /// </summary>
    public double ShiftY { get; set; }

    /// <summary>
    /// Gets or sets the station interval.
    /// </summary>
    public double StationInterval { get; set; }

    /// <summary>
    /// Gets or sets the station interval spirals.
    /// </summary>
    public double StationIntervalSpirals { get; set; }

    /// <summary>
    /// Determines whether metric units are in use or not.
    /// </summary>
    public bool IsMetric { get; set; }

    /// <summary>
    /// Gets the element type.
    /// </summary>
    public override GenioElementType ElementType
    {
      get { return GenioElementType.MajorOptionHorizontalAlignment; }
    }

    /// <summary>
    /// Gets if is supported by OpenGenio.
    /// </summary>
    public override bool IsSupported
    {
      get { return true; }
    }

    /// <summary>
    /// Gets the record count.
    /// </summary>
    public override int RecordCount
    {
      get { return _records.Count; }
    }

    /// <summary>
    /// Gets a record based on the index.
    /// </summary>
    /// <param name="index">The item index.</param>
    /// <returns>A record based on the index.</returns>
    public GenioHorizontalAlignmentEntity this[int index]
    {
      get
      {
        // Negative and past-the-end indexes raise GenioException rather than the list's own
        // ArgumentOutOfRangeException.
        if ((index >= _records.Count) || (index < 0))
        {
          throw new GenioException(
            Localizer.GetString("ExceptionRecordIndexOutOfBounds"),
            GenioErrorReason.GenioElement,
            this);
        }

        return _records[index];
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GenioHorizontalAlignment"/> class.
    /// </summary>
    public GenioHorizontalAlignment()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GenioHorizontalAlignment"/> class.
    /// </summary>
    /// <param name="option">The option string.</param>
    public GenioHorizontalAlignment(OptionString option)
      : base(option)
    {
    }

    /// <summary>
    /// Clears records.
    /// </summary>
    /// <param name="clearListItems"><c>true</c> to the items too.</param>
    public override void Clear(bool clearListItems)
    {
      // Profiles are cleared along with the records, so a cleared alignment writes no vertical
      // data.
      _records.Clear();
      _profiles.Clear();
      base.Clear(clearListItems);
    }

    /// <summary>
    /// Adds an alignment record.
    /// </summary>
    /// <param name="record">The record to add.</param>
    /// <returns>The record count of <see cref="GenioHorizontalAlignment"/>.</returns>
    public int AddRecord(GenioHorizontalAlignmentEntity record)
    {
      // Null is not rejected here; a null record would fail only when the output chunk is built.
      _records.Add(record);
      return _records.Count;
    }

    /// <summary>
    /// Writes the instance to a file. Throws GenioException if error occurs.
    /// </summary>
    /// <param name="writer">The <see cref="StreamWriter"/> instance to write to.</param>
    /// <param name="includeFormatOrderAngle">Determines if a comma is to be appended
    /// at the end of the line (i.e. after the final parameter) to indicate that the
    /// file contains angles in DEG.HHMMSS format (as opposed to the standard DEG.DDDD
    /// format). Used for creation of FORMAT #2 data files.</param>
    /// <returns><c>true</c> if the operation succeeded.</returns>
    public override bool Write(StreamWriter writer, bool includeFormatOrderAngle)
    {
      // ASSUMPTIONS:
      // DRY_RUN is never specified.
      // LINESTYLE is not specified.
      // PLAN_COL_MAP is not specified.
      writer.Write(GetOutputChunk(includeFormatOrderAngle));
      // Always reports success; any failure surfaces as an exception from the writer or from
      // building the chunk.
      return true;
    }

    /// <summary>
    /// Gets the output chunk of the entity.
    /// </summary>
    /// <param name="includeFormatOrderAngle">Determines if a comma is to be appended
    /// at the end of the line (i.e. after the final parameter) to indicate that the
    /// file contains angles in DEG.HHMMSS format (as opposed to the standard DEG.DDDD
    /// format). Used for creation of FORMAT #2 data files.</param>
    /// <returns>The output chunk.</returns>
    public override string GetOutputChunk(bool includeFormatOrderAngle)
    {
      StringBuilder localOutputChunk = new StringBuilder();
      StringBuilder genioString295 = new StringBuilder();

      // If the GENIO start station is close to zero, round it to seven
      // decimals since this value is used for both chainages, and
      // rounding errors will prevent these values from properly closing.
      double localStartChainage = StartChainage;
      // The threshold is a float literal, so the comparison uses 0.1f widened to double (about
      // 0.100000001), not exactly 0.1. Negative chainages also fall below it and get rounded.
      if (StartChainage < 0.1f)
      {
        localStartChainage = System.Math.Round(StartChainage, 7);
      }

      // Write GENIO 300 record.
      genioString295.AppendFormat(
        CultureInfo.InvariantCulture,
        "300,LB={0},SC={1},CF={2},LE={3},LN={4},\r\n",
        Label,
        localStartChainage,
        localStartChainage,
        -ShiftX,
        -ShiftY);

      // CE and CT take the plain and spiral station intervals; the unit flag ME or IM closes this
      // same 305 line.
      genioString295.AppendFormat(
        CultureInfo.InvariantCulture,
        "305,CE={0},CT={1},",
        StationInterval,
        StationIntervalSpirals);

      if (IsMetric)
      {
        genioString295.Append("ME\r\n");
      }
      else
      {
        genioString295.Append("IM\r\n");
      }

      // Case is applied to the whole header, including Label, so a mixed-case label is written in
      // one case only.
      if (OutputUpperCase)
      {
        localOutputChunk.Append(genioString295.ToString().ToUpperInvariant());
      }
      else
      {
        localOutputChunk.Append(genioString295.ToString().ToLowerInvariant());
      }

      // Output the entity records.
      GenioHorizontalAlignmentEntity previousEntity;
      GenioHorizontalAlignmentEntity nextEntity;
      // Each record sees its neighbours: the first has no previous, the last has no next, and a
      // single record has neither. Numbering starts at 1.
      for (int index = 0; index < _records.Count; index++)
      {
        previousEntity = null;
        nextEntity = null;

        if (index == 0)
        {
          if ((index + 1) < _records.Count)
          {
            nextEntity = _records[index + 1];
          }
        }
        else
        {
          previousEntity = _records[index - 1];
          if ((index + 1) < _records.Count)
          {
            nextEntity = _records[index + 1];
          }
        }

        localOutputChunk.Append(
          _records[index].GetOutputChunk(
            index + 1,
            previousEntity,
            nextEntity,
            OutputUpperCase));
      }

      // Output the GENIO 999 record.
      localOutputChunk.Append("999\r\n");

      // Later profiles are indented by three spaces; the first one sets the flag false for all
      // that follow.
      bool isFirstProfile = true;
      for (int index = 0; index < _profiles.Count; index++)
      {
        localOutputChunk.Append(
          _profiles[index].GetOutputChunk(isFirstProfile, OutputUpperCase));
        isFirstProfile = false;
      }

      return localOutputChunk.ToString();
    }
  }
}

using System;
using System.Collections.Generic;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// A text string
  /// </summary>
  public class GenioTextString : GenioElement
  {
    #region Variables

    private readonly List<Record> _records = new List<Record>();
    private Vec2D _terminator;
    #endregion

    #region Properties

    /// <summary>
    /// Text String Element Type
    /// </summary>
    public override GenioElementType ElementType
    {
      get { return GenioElementType.MXTextString; }
    }

    /// <summary>
    /// Is a Text String supported
    /// </summary>
    public override bool IsSupported
    {
      get { return true; }
    }

    /// <summary>
    /// Record count of the string
    /// </summary>
    public override Int32 RecordCount
    {
      get
      {
        return _records.Count;
      }
    }

    /// <summary>
    /// 2D Boundary of the points (non-stationed)
    /// </summary>
    public override Boundary Boundary2D
    {
      get
      {
        if (_records.Count == 0)
        {
          return null;
        }

        Boundary boundary = new Boundary();
        foreach (Record record in _records)
        {
          // Text positions are 2D, so the extent has no Z.
          boundary.Apply(record.Vector.AbsXAbsY);
        }

        return boundary;
      }
    }

    /// <summary>
    /// Get the record at the given index
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public Record this[int index]
    {
      get
      {
        if (index >= _records.Count || index < 0)
        {
          throw new GenioException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"), GenioErrorReason.GenioElement, this);
        }
        return _records[index];
      }
    }

    #endregion

    #region Construction

    /// <summary>
    /// Construction
    /// </summary>
    public GenioTextString() : base()
    { }

    /// <summary>
    /// Contruction with Option String
    /// </summary>
    /// <param name="option"></param>
    public GenioTextString(OptionString option) : base(option)
    { }

    /// <summary>
    /// Clear the record data only
    /// </summary>
    /// <param name="clearListItems">true clears the list item for this element, false keeps it</param>
    public override void Clear(bool clearListItems)
    {
      _records.Clear();
      base.Clear(clearListItems);
    }
    #endregion
    /// <summary>
    /// Read a text string from a file
    /// </summary>
    /// <param name="fileName">Filename</param>
    /// <returns>Returns true on success, false on failure</returns>
    public override Boolean Read(String fileName)
    {
      Clear(false);
      CreateElementReader(fileName);
      _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);
      // The text reader takes the terminator directly, unlike the volume and survey readers.
      LocalIsValidRead = ReadFieldsTextString(ConvertFields, _terminator);
      CloseReader();

      return LocalIsValidRead;
    }
    
    /// <summary>
    /// Each record is X, Y, height and circle/bearing, with all remaining non-empty fields joined
    /// as the text. One record therefore uses the rest of the line.
    /// </summary>
    internal Boolean ConvertFields(ref String[] fields)
    {
      int index = 0;
      while (index < fields.Length)
      {
        Record rec = new Record();
        rec.Vector.X = Conversion.GetGenioDouble(fields[index++].Trim());
        rec.Vector.Y = Conversion.GetGenioDouble(fields[index++].Trim());
        if (Conversion.IsTerminator(rec.Vector, _terminator))
          return true;
        rec.Height = Conversion.GetGenioDouble(fields[index++].Trim());
        rec.CircleBearing = Conversion.GetGenioDouble(fields[index++].Trim());
        for (int i = index; i < fields.Length; i++)
        {
          // Every remaining non-empty field is appended; empty fields are skipped.
          if (!string.IsNullOrEmpty(fields[i]))
            rec.TextString += fields[i];
        }
        index = fields.Length;
        // If the origin option is specified, then update...
        if (LocalStringOption.IsUsingOrigin)
        {
          rec.Vector.X += LocalStringOption.OriginX;
          rec.Vector.Y += LocalStringOption.OriginY;
        }
        _records.Add(rec);
      }
      return false;
    }

    /// <summary>
    /// Get the 3D point, with z set to 0
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public override Vec3D GetCoordinate(int index)
    {
      // Text has no elevation, so Z is always 0 here, and defaultZ overrides it in the overloads
      // that take it.
      return new Vec3D(_records[index].Vector.X, _records[index].Vector.Y, 0.0);
    }

    /// <summary>
    /// Get the 3D point, with restriction to absolute values, but Z is set to 0
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public override Vec3D GetAbsCoordinate(int index)
    {
      return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), 0.0);
    }

    /// <summary>
    /// Get the absolute 3D point, with z set
    /// </summary>
    /// <param name="index"></param>
    /// <param name="defaultZ"></param>
    /// <returns></returns>
    public override Vec3D GetAbsCoordinate(int index, double defaultZ)
    {
      return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), defaultZ);
    }

    /// <summary>
    /// Get points in an array in the original order
    /// </summary>
    /// <returns></returns>
    public override Double[] GetCoordinateArray()
    {
      var pointArray = new Double[_records.Count * 3];

       for (int i = 0, j = 0; i < _records.Count; i++)
      {
        pointArray[j] = _records[i].Vector.X;
        pointArray[j + 1] = _records[i].Vector.Y;
        pointArray[j + 2] = 0.0;
        j += 3;
      }

      return pointArray;
    }

    /// <summary>
    /// Get points in an array in the original order
    /// </summary>
    /// <returns></returns>
    public override Double[] GetCoordinateArray(Double defaultZ)
    {
      var pointArray = new Double[_records.Count * 3];

       for (int i = 0, j = 0; i < _records.Count; i++)
      {
        pointArray[j] = _records[i].Vector.X;
        pointArray[j + 1] = _records[i].Vector.Y;
        pointArray[j + 2] = defaultZ;
        j += 3;
      }

      return pointArray;
    }

    /// <summary>
    /// Get points in an array in the original order
    /// </summary>
    /// <returns></returns>
    public override Double[] GetAbsCoordinateArray()
    {
      var pointArray = new Double[_records.Count * 3];

       for (int i = 0, j = 0; i < _records.Count; i++)
      {
        pointArray[j] = Math.Abs(_records[i].Vector.X);
        pointArray[j + 1] = Math.Abs(_records[i].Vector.Y);
        pointArray[j + 2] = 0.0;
        j += 3;
      }

      return pointArray;
    }

    /// <summary>
    /// Get points in an array in the original order
    /// </summary>
    /// <returns></returns>
    public override Double[] GetAbsCoordinateArray(Double defaultZ)
    {
      var pointArray = new Double[_records.Count * 3];

      for (int i = 0, j = 0; i < _records.Count; i++)
      {
        pointArray[j] = Math.Abs(_records[i].Vector.X);
        pointArray[j + 1] = Math.Abs(_records[i].Vector.Y);
        pointArray[j + 2] = defaultZ;
        j += 3;
      }

      return pointArray;
    }

    /// <summary>
    /// Text strings accept only the default field order; any other order marks the element invalid
    /// with an error message.
    /// </summary>
    public void PostScanValidation()
    {
      if (LocalOrderOption != null)
      {
        if (!LocalOrderOption.IsDefaultOrder)
        {
          LocalIsValid = false;
          ErrorCondition = Localizer.GetString("ErrStringNonDefaultOrder");
        }
      }
    }

    /// <summary>
    /// Overriden to test that we have a 'valid' text string
    /// </summary>
    /// <param name="target"></param>
    /// <returns></returns>
    public override bool CanBuild(GenioBuildTarget target)
    {
      // Only Civil 3D with at least one record can be built; every other target returns false.
      switch (target)
      {
        case GenioBuildTarget.AutodeskCivil3D:
          return _records.Count != 0;
        case GenioBuildTarget.Dynamite:
        case GenioBuildTarget.Vesper:
          return false;
        default:
          return false;
      }
    }

    /// <summary>
    /// Add a record to the underlying data structure
    /// </summary>
    /// <param name="record"></param>
    /// <returns></returns>
    public int AddRecord(Record record)
    {
      _records.Add(record);

      return _records.Count;
    }

    /// <summary>
    /// Internal record keep
    /// </summary>
    public struct Record
    {
      /// <summary>
      /// Text String holder
      /// </summary>
		  public string TextString;
      /// <summary>
      /// Height of the Text
      /// </summary>
		  public double Height;
      /// <summary>
      /// The X/Y location of the text
      /// </summary>
		  public Vec2D Vector;
      /// <summary>
      /// Circle/Bearing angle
      /// </summary>
		  public double CircleBearing;
    }
  }
}

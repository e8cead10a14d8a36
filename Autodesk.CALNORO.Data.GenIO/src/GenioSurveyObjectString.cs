using System;
using System.Collections.Generic;
using System.Globalization;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;
using Ignytion.Math.Linear;
using Ignytion.Math.LSE;

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// A Survey Object
  /// </summary>
  public class GenioSurveyObjectString : GenioElement
  {
    #region Variables

    private readonly List<Record> _records = new List<Record>();
    private Vec2D _terminator;
    #endregion

    #region Properties

    /// <summary>
    /// Survey Object String Element Type
    /// </summary>
    public override GenioElementType ElementType
    {
      get { return GenioElementType.MXSurveyObjectString; }
    }

    /// <summary>
    /// Is a Survey Object String supported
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
          boundary.Apply(record.Vector.AbsXAbsYRegularZ);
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
    public GenioSurveyObjectString() : base()
    { }

    /// <summary>
    /// Contruction with Option String
    /// </summary>
    /// <param name="option"></param>
    public GenioSurveyObjectString(OptionString option) : base(option)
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
    /// Read a survey object string from a file
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public override Boolean Read(String fileName)
    {
      Clear(false);
      CreateElementReader(fileName);
      _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);
      LocalIsValidRead = ReadFields(ConvertFields);
      CloseReader();

      return LocalIsValidRead;
    }

    /// <summary>
    /// Each record is X, Y, Z and an integer observation. A non-integer observation such as "1.0"
    /// makes Int32.Parse throw, and it is not wrapped in a GenioException.
    /// </summary>
    internal Boolean ConvertFields(ref String[] fields)
    {
      int index = 0;
      while (index < fields.Length)
      {
        Record rec = new Record();
        rec.Vector.X = Conversion.GetGenioDouble(fields[index++].Trim());
        rec.Vector.Y = Conversion.GetGenioDouble(fields[index++].Trim());
        // The terminator check comes before Z and the observation are read, so a terminator line
        // needs only X and Y.
        if (Conversion.IsTerminator(rec.Vector, _terminator))
          return true;
        rec.Vector.Z = Conversion.GetGenioDouble(fields[index++].Trim());
        rec.Observation = Int32.Parse(fields[index++].Trim(), CultureInfo.InvariantCulture);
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
    /// This is simply the point read from the file.
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public override Vec3D GetCoordinate(int index)
    {
      return _records[index].Vector;
    }

    /// <summary>
    /// This coordinate always has the absolute value applied
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public override Vec3D GetAbsCoordinate(int index)
    {
      return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), _records[index].Vector.Z);
    }

    /// <summary>
    /// This coordinate always has the absolute value applied
    /// </summary>
    /// <param name="index"></param>
    /// <param name="defaultZ"></param>
    /// <returns></returns>
    public override Vec3D GetAbsCoordinate(int index, double defaultZ)
    {
      double z = _records[index].Vector.Z;

      // -999.0 and -999.9 are treated as no elevation and replaced with defaultZ.
      if ((z == -999.0) || (z == -999.9))
      {
        z = defaultZ;
      }
      return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), z);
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
        pointArray[j + 2] = _records[i].Vector.Z;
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

      Double elevation;
      for (int i = 0, j = 0; i < _records.Count; i++)
      {
        elevation = _records[i].Vector.Z;
        if ((elevation == -999.0) || (elevation == -999.9))
        {
          elevation = defaultZ;
        }
        pointArray[j] = _records[i].Vector.X;
        pointArray[j + 1] = _records[i].Vector.Y;
        pointArray[j + 2] = elevation;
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
        pointArray[j + 2] = _records[i].Vector.Z;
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

      Double elevation;
      for (int i = 0, j = 0; i < _records.Count; i++)
      {
        elevation = _records[i].Vector.Z;
        if ((elevation == -999.0) || (elevation == -999.9))
        {
          elevation = defaultZ;
        }
        pointArray[j] = Math.Abs(_records[i].Vector.X);
        pointArray[j + 1] = Math.Abs(_records[i].Vector.Y);
        pointArray[j + 2] = elevation;
        j += 3;
      }

      return pointArray;
    }

    /// <summary>
    /// Overriden to test that we have at least 1 point for 3d buildTypes
    /// </summary>
    /// <param name="target"></param>
    /// <returns></returns>
    public override bool CanBuild(GenioBuildTarget target)
    {
      // Whether a point string can be built depends on both the target and the record count.
      return CanBuildPointString(target, _records.Count);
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
      /// The vector
      /// </summary>
      public Vec3D Vector;
      /// <summary>
      /// Observation
      /// </summary>
		  public Int32 Observation;
    }
  }
}

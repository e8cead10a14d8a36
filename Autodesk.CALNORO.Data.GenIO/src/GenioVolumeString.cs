using System;
using System.Collections.Generic;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
  /// <summary>
  /// A volume string
  /// </summary>
  public class GenioVolumeString : GenioElement
  {
    #region Variables

    private readonly List<Record> _records = new List<Record>();
    private Vec2D _terminator;
    #endregion

    #region Properties

    /// <summary>
    /// Volume String Element Type
    /// </summary>
    public override GenioElementType ElementType
    {
      get { return GenioElementType.MXVolumeString; }
    }

    /// <summary>
    /// Is a Volume String supported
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
        // Null, not an empty boundary, when there are no records, so callers must check for null.
        if (_records.Count == 0)
        {
          return null;
        }

        Boundary boundary = new Boundary();
        foreach (Record record in _records)
        {
          // Negative X and Y are discontinuity markers, so their absolute values are used for the
          // extent.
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
    public GenioVolumeString() : base()
    { }

    /// <summary>
    /// Contruction with Option String
    /// </summary>
    /// <param name="option"></param>
    public GenioVolumeString(OptionString option) : base(option)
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
    /// Read a volume string from a file
    /// </summary>
    /// <param name="fileName">Filename</param>
    /// <returns>Returns true on success, false on failure</returns>
    public override Boolean Read(String fileName)
    {
      // Records from any earlier read are dropped first. The terminator comes from the string
      // option and must be set before the fields are converted.
      Clear(false);
      CreateElementReader(fileName);
      _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);
      LocalIsValidRead = ReadFields(ConvertFields);
      CloseReader();
      if (LocalIsValidRead)
        CreateDiscontinuities();
      return LocalIsValidRead;
    }
    
    /// <summary>
    /// Each record takes ten fields in the order X, Y, Z, chainage, fill, cut and four volume-info
    /// values. Returns true when the terminator's X/Y is reached, and false when more lines are
    /// needed. A field count that is not a multiple of ten runs past the end of the array and
    /// throws.
    /// </summary>
    internal Boolean ConvertFields(ref String[] fields)
    {
      int index = 0;
      while (index < fields.Length)
      {
        Record rec = new Record();
        rec.Vector.X = Conversion.GetGenioDouble(fields[index++].Trim());
        rec.Vector.Y = Conversion.GetGenioDouble(fields[index++].Trim());
        // The terminator is tested before the Z field is read, so a terminator line needs only two
        // fields.
        if (Conversion.IsTerminator(rec.Vector, _terminator))
          return true;
        rec.Vector.Z = Conversion.GetGenioDouble(fields[index++].Trim());
        rec.Chainage = Conversion.GetGenioDouble(fields[index++].Trim());
        rec.FillVolume = Conversion.GetGenioDouble(fields[index++].Trim());
        rec.CutVolume = Conversion.GetGenioDouble(fields[index++].Trim());
        rec.VolumeInfo1 = Conversion.GetGenioDouble(fields[index++].Trim());
        rec.VolumeInfo2 = Conversion.GetGenioDouble(fields[index++].Trim());
        rec.VolumeInfo3 = Conversion.GetGenioDouble(fields[index++].Trim());
        rec.VolumeInfo4 = Conversion.GetGenioDouble(fields[index++].Trim());

        // If the origin option is specified, then update...
        if (LocalStringOption.IsUsingOrigin)
        {
          rec.Vector.X = LocalStringOption.ShiftX(rec.Vector.X);
          rec.Vector.Y = LocalStringOption.ShiftY(rec.Vector.Y);
        }
        _records.Add(rec);
      }
      return false;
    }

    /// <summary>
    /// Create an array of discontinuities for this part.
    /// </summary>
    private void CreateDiscontinuities()
    {
      if (_records.Count == 0)
        return;

      // Only Start marks are counted. End and Corner are stored but not counted.
      LocalDiscontinuityCount = 0;
      LocalDiscontinuities = new GenioDiscontinuity[_records.Count];

      for (int i = 0; i < _records.Count; i++)
      {
        LocalDiscontinuities[i] = Conversion.GetGenioDiscontinuityType(_records[i].Vector.X, _records[i].Vector.Y);  
        if (LocalDiscontinuities[i] == GenioDiscontinuity.Start)
        {
          LocalDiscontinuityCount++;
        }
      }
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

      // -999.0 and -999.9 mark a missing elevation and are replaced with defaultZ; other values
      // pass through.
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
      // The array is flat X,Y,Z triples, so 4 records give 12 doubles. The signs of discontinuity
      // markers are kept.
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
    /// Overriden to test that we have a valid lineString for 3d build types
    /// </summary>
    /// <param name="target"></param>
    /// <returns></returns>
    public override bool CanBuild(GenioBuildTarget target)
    {
      // The target is ignored; only the record count decides whether a line string can be built.
      return CanBuildLineString(_records.Count);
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
      /// Chainage
      /// </summary>
      public double Chainage;
      /// <summary>
      /// Fill Volume
      /// </summary>
      public double FillVolume;
      /// <summary>
      /// Cut Volume
      /// </summary>
      public double CutVolume;
      /// <summary>
      /// Volume Information
      /// </summary>
      public double VolumeInfo1;
      /// <summary>
      /// Volume Information
      /// </summary>
      public double VolumeInfo2;
      /// <summary>
      /// Volume Information
      /// </summary>
      public double VolumeInfo3;
      /// <summary>
      /// Volume Information
      /// </summary>
      public double VolumeInfo4;
    }
  }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// Represents a Genio Cross Section Strings (MXX, MXXH)
    /// </summary>
    /// <remarks>MXXP is not currently specifically supported, and will convert as MXX strings.)</remarks>
    public class GenioCrossSectionString : GenioElement
    {
        /// <summary>
        /// Each record holds X/Y/Z plus an offset and an intersecting-string name.
        /// </summary>
        private readonly List<Record> _records = new List<Record>();
        private Vec2D _terminator;

        /// <summary>
        /// Creates an empty cross section string.
        /// </summary>
        public GenioCrossSectionString()
        {
        }

        /// <summary>
        /// Creates a cross section string prior to reading it.
        /// </summary>
        /// <param name="option">String option to assign</param>
        public GenioCrossSectionString(OptionString option) : base(option)
        {
        }

        /// <summary>
        /// Genio element type.
        /// </summary>
        [Category("Element"), DisplayName("Type"), Description("Genio Element Type")]
        public override GenioElementType ElementType
        {
            get { return GenioElementType.MXCrossSectionString; }
        }

        /// <summary>
        /// Indicates if element is supported in this library version.
        /// </summary>
        [Category("State"), DisplayName("Supported"),
         Description("Indicates if element is supported in this library version")]
        public override bool IsSupported
        {
            get
            {
                // Supported by default
                return true;
            }
        }

        /// <summary>
        /// Gets the number of records.
        /// </summary>
        [Category("Element"), DisplayName("Record"), Description("Number of Records")]
        public override int RecordCount
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// Gets a value indicating whether the cross section string is closed.
        /// </summary>
        [Category("State"), Description("Is cross section strig closed"), DisplayName("Closed")]
        public override bool IsClosed
        {
            get
            {
                if (_records.Count == 0 || LocalDiscontinuityCount != 0)
                {
                    return false;
                }

                // Only the Vector is compared, so the offset and name of the end records do not
                // affect closure. A string with any discontinuity start is never treated as
                // closed.
                return _records[0].Vector == _records[_records.Count - 1].Vector;
            }
        }

        /// <summary>
        /// Get the X/Y boundary (read-only)
        /// </summary>
        [Browsable(false)]
        public override Boundary Boundary2D
        {
            get
            {
                if (_records.Count == 0)
                {
                    return null;
                }

                var result = new Boundary();
                foreach (Record rec in _records)
                {
                    // The boundary applies absolute X/Y with Z kept as is.
                    result.Apply(rec.Vector.AbsXAbsYRegularZ);
                }

                return result;
            }
        }

        /// <summary>
        /// Gets a single record.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        public Record this[int index]
        {
            get
            {
                if (index >= _records.Count || index < 0)
                {
                    throw new GenioException(
                        Localizer.GetString("ExceptionRecordIndexOutOfBounds"), GenioErrorReason.GenioElement, this);
                }

                return _records[index];
            }
        }

        /// <summary>
        /// Clear this instance of all data.
        /// </summary>
        /// <param name="clearListItems">If True, also resets UI list items to null. Otherwise, list items will be preserved.</param>
        public override void Clear(bool clearListItems)
        {
            _records.Clear();
            base.Clear(clearListItems);
        }

        /// <summary>
        /// Reads the current cross section string.
        /// </summary>
        /// <param name="fileName">Full path name to Genio file.</param>
        /// <returns>True if successful, otherwise false.</returns>
        public override bool Read(string fileName)
        {
            Clear(false);

            CreateElementReader(fileName);

            _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);

            // A break at field 3 lets the offset and intersecting-string fields shorten at the end
            // of a line. Read needs the default order, which PostScanValidation enforces.
            LocalIsValidRead = ReadFieldsBreak(ConvertFields, 3);

            // Must close the stream when finished.
            CloseReader();

            if (LocalIsValidRead)
            {
                CreateDiscontinuities();
            }

            return LocalIsValidRead;
        }

        /// <summary>
        /// This expects five fields per record (X, Y, Z, offset, name) in that order. A record
        /// array not divisible by five overruns. The terminator is tested after only X and Y are
        /// read.
        /// </summary>
        internal bool ConvertFields(ref string[] fields)
        {
            int x = 0;
            while (x < fields.Length)
            {
                var rec = new Record();
                rec.Vector.X = Conversion.GetGenioDouble(fields[x++].Trim());
                rec.Vector.Y = Conversion.GetGenioDouble(fields[x++].Trim());

                if (Conversion.IsTerminator(rec.Vector, _terminator))
                {
                    return true;
                }

                rec.Vector.Z = Conversion.GetGenioDouble(fields[x++].Trim());
                rec.Offset = Conversion.GetGenioDouble(fields[x++].Trim());
                var intersectingString = fields[x++];
                // An empty or missing name becomes four spaces, so output and lookups always see a
                // fixed-width value.
                if (string.IsNullOrEmpty(intersectingString))
                {
                    intersectingString = "    ";
                }
                rec.IntersectingString = intersectingString;

                // Always apply origin overrides if specified.
                if (LocalStringOption.IsUsingOrigin)
                {
                    // Only X/Y are shifted. Z and the offset keep their file values.
                    rec.Vector.X = LocalStringOption.ShiftX(rec.Vector.X);
                    rec.Vector.Y = LocalStringOption.ShiftY(rec.Vector.Y);
                }

                // Expand capacity as we fill it.
                _records.Add(rec);
            }

            return false;
        }

        /// <summary>
        /// Create discontinuity item flags for current record set.
        /// </summary>
        private void CreateDiscontinuities()
        {
            if (_records.Count != 0)
            {
                LocalDiscontinuityCount = 0;
                LocalDiscontinuities = new GenioDiscontinuity[_records.Count];

                for (var x = 0; x < _records.Count; x++)
                {
                    LocalDiscontinuities[x] = Conversion.GetGenioDiscontinuityType(_records[x].Vector.X,
                                                                                   _records[x].Vector.Y);

                    if (LocalDiscontinuities[x] == GenioDiscontinuity.Start)
                    {
                        LocalDiscontinuityCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a 3D vector at the specified array index.
        /// </summary>
        /// <param name="index">Array index of desired vector</param>
        /// <returns>3D vector value</returns>
        public override Vec3D GetCoordinate(int index)
        {
            // This returns the stored Z as is, including a value that marks an unset level.
            return _records[index].Vector;
        }

        /// <summary>
        /// Accumulates the absolute values of X and Y, Z remains unchanged.
        /// </summary>
        /// <param name="index">Index of point to evaluate</param>
        /// <returns>ABS(X), ABS(Y), Z</returns>
        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y),
                             _records[index].Vector.Z);
        }

        /// <summary>
        /// Accumulates the absolute values of X and Y, Z set to default parameter value when Z is defaulted.
        /// </summary>
        /// <param name="index">Index of point accessed</param>
        /// <param name="defaultZ">Z value to use when Z is defaulted</param>
        /// <returns>ABS(X), ABS(Y), defaultZ or current Z</returns>
        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = _records[index].Vector.Z;
            // Unlike contour strings, Z is checked per record, so only points with an unset Z are
            // replaced.
            if (z == -999.0 || z == -999.9)
            {
                z = defaultZ;
            }
            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), z);
        }

        /// <summary>
        /// Gets a double array of coordinates for this object. Useful for construction.
        /// </summary>
        /// <returns>Double array of coordinates where ((i * 3) == x)</returns>
        public override double[] GetCoordinateArray()
        {
            int size = _records.Count;
            if (IsClosed)
            {
                size--;
            }
            var values = new double[size * 3];

            int x = 0;
            int y = 0;
            for (; x < size; x++)
            {
                values[y] = _records[x].Vector.X;
                values[y + 1] = _records[x].Vector.Y;
                values[y + 2] = _records[x].Vector.Z;
                y += 3;
            }

            return values;
        }

        /// <summary>
        /// Gets a double array of coordinates for this object. Useful for construction.
        /// </summary>
        /// <param name="defaultZ">Z value to use when Z is defaulted</param>
        /// <returns>Double array of coordinates where ((i * 3) == x)</returns>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            int size = _records.Count;
            if (IsClosed)
            {
                size--;
            }
            var values = new double[size * 3];

            int x = 0;
            int y = 0;
            for (; x < size; x++)
            {
                double z = _records[x].Vector.Z;
                if (z == -999.0 || z == -999.9)
                {
                    z = defaultZ;
                }
                values[y] = _records[x].Vector.X;
                values[y + 1] = _records[x].Vector.Y;
                values[y + 2] = z;
                y += 3;
            }

            return values;
        }

        /// <summary>
        /// Gets a double array of absolute coordinates for this object. Useful for construction.
        /// </summary>
        /// <returns>Double array of coordinates where ((i * 3) == x)</returns>
        public override double[] GetAbsCoordinateArray()
        {
            int size = _records.Count;
            if (IsClosed)
            {
                size--;
            }
            var values = new double[size * 3];

            int x = 0;
            int y = 0;
            for (; x < size; x++)
            {
                values[y] = Math.Abs(_records[x].Vector.X);
                values[y + 1] = Math.Abs(_records[x].Vector.Y);
                values[y + 2] = _records[x].Vector.Z;
                y += 3;
            }

            return values;
        }

        /// <summary>
        /// Gets a double array of absolute coordinates for this object. Useful for construction.
        /// </summary>
        /// <param name="defaultZ">Z value to use when Z is defaulted</param>
        /// <returns>Double array of coordinates where ((i * 3) == x)</returns>
        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            int size = _records.Count;
            if (IsClosed)
            {
                size--;
            }
            var values = new double[size * 3];

            int x = 0;
            int y = 0;
            for (; x < size; x++)
            {
                double z = _records[x].Vector.Z;
                if (z == -999.0 || z == -999.9)
                {
                    z = defaultZ;
                }
                values[y] = Math.Abs(_records[x].Vector.X);
                values[y + 1] = Math.Abs(_records[x].Vector.Y);
                values[y + 2] = z;
                y += 3;
            }

            return values;
        }

        /// <summary>
        /// Marks the element invalid when a non-default field order is specified.
        /// </summary>
        public void PostScanValidation()
        {
            // A non-default order would reorder fields in this five-field layout, so such elements
            // are marked invalid instead of being read.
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
        /// Called to determine if element has sufficient information to build. Call after Read.
        /// </summary>
        /// <param name="target">Target, such as AutoCAD Civil 3D or Dynamite</param>
        /// <returns>True if element has complete information to build, otherwise false.</returns>
        public override bool CanBuild(GenioBuildTarget target)
        {
            return CanBuildDiscontinuityString(target, _records.Count, IsClosed);
        }

        /// <summary>
        /// Adds a record to the cross section string.
        /// </summary>
        /// <param name="record">Record to add.</param>
        /// <returns>Count of records after add.</returns>
        public int AddRecord(Record record)
        {
            _records.Add(record);
            return _records.Count;
        }

        /// <summary>
        /// Record for this regular data type.
        /// </summary>
        public struct Record
        {
            /// <summary>
            /// Name of intersecting string.
            /// </summary>
            public string IntersectingString;

            /// <summary>
            /// Offset from this point to the centerline.  Negative values indicate left of.
            /// </summary>
            public double Offset;

            /// <summary>
            /// Genio coordinate for this point.
            /// </summary>
            public Vec3D Vector;
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// Represents a Genio Contour Strings (MXZ nonclosed, MXZL closed)
    /// </summary>
    public class GenioContourString : GenioElement
    {
        private readonly List<Vec2D> _records = new List<Vec2D>();
        private Vec2D _terminator;

        /// <summary>
        /// Creates an empty contour string.
        /// </summary>
        public GenioContourString()
        {
        }

        /// <summary>
        /// Creates a contour string prior to reading it.
        /// </summary>
        /// <param name="option">String option to assign</param>
        public GenioContourString(OptionString option) : base(option)
        {
        }

        /// <summary>
        /// Genio element type.
        /// </summary>
        [Category("Element"), DisplayName("Type"), Description("Genio Element Type")]
        public override GenioElementType ElementType
        {
            get { return GenioElementType.MXContourString; }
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
        /// Gets a value indicating whether the contour string is closed.
        /// </summary>
        [Category("State"), Description("Is contour strig closed"), DisplayName("Closed")]
        public override bool IsClosed
        {
            get
            {
                if (_records.Count == 0 || LocalDiscontinuityCount != 0)
                {
                    return false;
                }

                // Closed means the first and last records hold the same X/Y. A string with any
                // discontinuity start is never treated as closed, even if its ends meet.
                return _records[0] == _records[_records.Count - 1];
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
                // An empty string has no extent, so callers get null rather than an empty
                // boundary.
                if (_records.Count == 0)
                {
                    return null;
                }

                var result = new Boundary();
                foreach (Vec2D rec in _records)
                {
                    // The boundary uses absolute X/Y, because negative values carry discontinuity
                    // designations rather than true negative positions.
                    result.Apply(rec.AbsXAbsY);
                }

                return result;
            }
        }

        /// <summary>
        /// Gets a single record.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        public Vec2D this[int index]
        {
            get
            {
                // Out-of-range indexes raise a GenioException carrying this element, not the
                // list's own exception.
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
        /// Reads the current contour string.
        /// </summary>
        /// <param name="fileName">Full path name to Genio file.</param>
        /// <returns>True if successful, otherwise false.</returns>
        public override bool Read(string fileName)
        {
            // Clearing first drops the records and discontinuity flags of any earlier read, so
            // re-reading never appends to stale data.
            Clear(false);

            CreateElementReader(fileName);

            // The terminator must be built before ReadFields runs, because ConvertFields compares
            // each pair against it.
            _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);

            // ReadFields throws on an unexpected end of file or an overlong field. In that case
            // the reader is not closed here and stays open until CloseReader or Dispose runs.
            LocalIsValidRead = ReadFields(ConvertFields);

            // Must close the stream when finished.
            CloseReader();

            if (LocalIsValidRead)
            {
                // Discontinuities are built only after every record is present, because the array
                // is sized to the final record count.
                CreateDiscontinuities();
            }

            return LocalIsValidRead;
        }

        /// <summary>
        /// Fields arrive as X,Y pairs, so fields.Length must be even or fields[x++] runs past the
        /// end. Returning true ends the read at the terminator. Returning false asks for the next
        /// batch of fields.
        /// </summary>
        internal bool ConvertFields(ref string[] fields)
        {
            int x = 0;
            while (x < fields.Length)
            {
                var rec = new Vec2D();
                rec.X = Conversion.GetGenioDouble(fields[x++].Trim());
                rec.Y = Conversion.GetGenioDouble(fields[x++].Trim());

                // The terminator is tested on raw file values, before the origin shift, so the
                // shift never hides it. The terminator pair itself is not stored.
                if (Conversion.IsTerminator(rec, _terminator))
                {
                    return true;
                }

                // Always apply origin overrides if specified.
                if (LocalStringOption.IsUsingOrigin)
                {
                    // The shift keeps the sign of each coordinate, since discontinuities are read
                    // from those signs afterwards.
                    rec.X = LocalStringOption.ShiftX(rec.X);
                    rec.Y = LocalStringOption.ShiftY(rec.Y);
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
                // Resetting the count from -1 to 0 marks that discontinuities were evaluated.
                // IsClosed and GetDisconSegmentPoints treat 0 as no breaks.
                LocalDiscontinuityCount = 0;
                LocalDiscontinuities = new GenioDiscontinuity[_records.Count];

                for (var x = 0; x < _records.Count; x++)
                {
                    // Each record's X/Y values decide its flag. Only Start flags are counted.
                    LocalDiscontinuities[x] = Conversion.GetGenioDiscontinuityType(_records[x].X, _records[x].Y);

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
            // Contour strings store only X/Y. Z is always the string's ContourLevel.
            return new Vec3D(_records[index].X, _records[index].Y, LocalStringOption.ContourLevel);
        }

        /// <summary>
        /// Accumulates the absolute values of X and Y, Z remains unchanged.
        /// </summary>
        /// <param name="index">Index of point to evaluate</param>
        /// <returns>ABS(X), ABS(Y), Z</returns>
        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y),
                             LocalStringOption.ContourLevel);
        }

        /// <summary>
        /// Accumulates the absolute values of X and Y, Z set to default parameter value when ContourLevel is defaulted.
        /// </summary>
        /// <param name="index">Index of point accessed</param>
        /// <param name="defaultZ">Z value to use when ContourLevel is defaulted</param>
        /// <returns>ABS(X), ABS(Y), defaultZ or current ContourLevel</returns>
        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = LocalStringOption.ContourLevel;
            // -999.0 and -999.9 are both treated as an unset level and replaced with defaultZ.
            if (z == -999.0 || z == -999.9)
            {
                z = defaultZ;
            }
            return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y), z);
        }

        /// <summary>
        /// Gets a double array of coordinates for this object. Useful for construction.
        /// </summary>
        /// <returns>Double array of coordinates where ((i * 3) == x)</returns>
        public override double[] GetCoordinateArray()
        {
            int size = _records.Count;
            // A closed string repeats its first point as its last, so the duplicate is dropped.
            // For example, 5 records with the first equal to the last give 4 points, or 12
            // doubles.
            if (IsClosed)
            {
                size--;
            }
            // Z coordinate is set to ContourLevel by default.
            var values = new double[size * 3];

            int x = 0;
            int y = 0;
            // The output is laid out as X,Y,Z triples, with point i starting at index i*3.
            for (; x < size; x++)
            {
                values[y] = _records[x].X;
                values[y + 1] = _records[x].Y;
                values[y + 2] = LocalStringOption.ContourLevel;
                y += 3;
            }

            return values;
        }

        /// <summary>
        /// Gets a double array of coordinates for this object. Useful for construction.
        /// </summary>
        /// <param name="defaultZ">Z value to use when ContourLevel is defaulted</param>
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
                // The level is the same for every point, but the check is still done once per
                // point.
                double z = LocalStringOption.ContourLevel;
                if (z == -999.0 || z == -999.9)
                {
                    z = defaultZ;
                }
                values[y] = _records[x].X;
                values[y + 1] = _records[x].Y;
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
                values[y] = Math.Abs(_records[x].X);
                values[y + 1] = Math.Abs(_records[x].Y);
                values[y + 2] = LocalStringOption.ContourLevel;
                y += 3;
            }

            return values;
        }

        /// <summary>
        /// Gets a double array of absolute coordinates for this object. Useful for construction.
        /// </summary>
        /// <param name="defaultZ">Z value to use when ContourLevel is defaulted</param>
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
                double z = LocalStringOption.ContourLevel;
                if (z == -999.0 || z == -999.9)
                {
                    z = defaultZ;
                }
                values[y] = Math.Abs(_records[x].X);
                values[y + 1] = Math.Abs(_records[x].Y);
                values[y + 2] = z;
                y += 3;
            }

            return values;
        }

        /// <summary>
        /// Called to determine if element has sufficient information to build. Call after Read.
        /// </summary>
        /// <param name="target">Target, such as AutoCAD Civil 3D or Dynamite</param>
        /// <returns>True if element has complete information to build, otherwise false.</returns>
        public override bool CanBuild(GenioBuildTarget target)
        {
            // The result depends on discontinuities, so call this after Read. Before Read the
            // count is -1 and segments are null.
            return CanBuildDiscontinuityString(target, _records.Count, IsClosed);
        }

        /// <summary>
        /// Adds a record to the contour string.
        /// </summary>
        /// <param name="record">Record to add.</param>
        /// <returns>Count of records after add.</returns>
        public int AddRecord(Vec2D record)
        {
            // Adding a record does not update the discontinuity flags, so IsClosed and the segment
            // methods reflect the last Read only.
            _records.Add(record);
            return _records.Count;
        }

        /// <summary>
        /// Gets a Genio free-formatted chunk for this element only.
        /// </summary>
        /// <param name="includeFormatOrderAngle">True to include format/order and angle elements in the chunk.</param>
        /// <returns>A chunk of this string suitable for saving to disk.</returns>
        public override string GetOutputChunk(bool includeFormatOrderAngle)
        {
            var sb = new StringBuilder();

            sb.Append(GetFormattedComments());
            // The comments come before the header, so they lead the chunk.
            sb.Append(GenioFormatter.AsStringHeader(LocalStringOption, ElementType, includeFormatOrderAngle, OutputUpperCase));

            for (int x = 0; x < _records.Count; x++)
            {
                // Each record line is written as two D-exponent fields with no separator.
                sb.AppendFormat("{0}{1}\r\n", GenioFormatter.AsD2317(_records[x].X), GenioFormatter.AsD2317(_records[x].Y));
            }

            // A zero X/Y pair ends the string on output.
            sb.Append("0.00000000000000000D+000.00000000000000000D+00\r\n");
            return sb.ToString();
        }
    }
}

/*
 * Reads, holds and writes a list of 3D points. Read clears the list, sets the terminator from the
 * string options and has ReadFields hand split lines to ConvertFields, which adds one point per X,
 * Y, Z group until the terminator. Read builds no discontinuities and there is no closure test, so
 * the coordinate arrays keep every point. GetOutputChunk writes comments, a header, one row per
 * point and a closing zero row, and Write sends that text to a stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioPointString : GenioElement
    {
        #region Class Variables

        /// <summary>
        /// Set by Read before parsing; ConvertFields compares each row's raw X and Y with it.
        /// </summary>
        private Vec2D _terminator;

        #endregion

        #region Declarations

        public override GenioElementType ElementType
        {
            get { return GenioElementType.MXPointString; }
        }

        public override bool IsSupported
        {
            get { return true; }
        }

        public override int RecordCount
        {
            get { return _records.Count; }
        }

        public override Boundary Boundary2D
        {
            get
            {
                // Null when empty; otherwise each point goes to Boundary.Apply with absolute X and
                // Y and its Z as read.
                if (_records.Count == 0)
                    return null;

                Boundary b = new Boundary();
                foreach (Vec3D item in _records)
                {
                    b.Apply(item.AbsXAbsYRegularZ);
                }

                return b;
            }
        }

        #region Data

        private readonly List<Vec3D> _records = new List<Vec3D>();

        #endregion

        #endregion

        #region Initialising

        public GenioPointString() { }
        public GenioPointString(OptionString option)
            : base(option) { }

        #endregion

        #region Functions

        public override void Clear(bool clearListItems)
        {
            _records.Clear();

            base.Clear(clearListItems);
        }

        /// <param name="fileName">Entire file pathname</param>
        public override bool Read(string fileName)
        {
            // Clearing first stops a repeated Read from appending to the old points. The
            // terminator must be set before ReadFields starts.
            Clear(false);
            CreateElementReader(fileName);

            _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);

            LocalIsValidRead = ReadFields(ConvertFields);
            CloseReader();

            return LocalIsValidRead;
        }

        /// <summary>
        /// Consumes three fields per point. Returns true as soon as an X, Y pair matches the
        /// terminator, without reading its Z, and false when the array runs out. For example, nine
        /// fields with no terminator add three points and return false.
        /// </summary>
        internal bool ConvertFields(ref string[] fields)
        {
            Vec3D item;

            for (int i = 0; i < fields.Length; )
            {
                item = new Vec3D();

                // X
                item.X = Conversion.GetGenioDouble(fields[i++].Trim());
                // Y
                item.Y = Conversion.GetGenioDouble(fields[i++].Trim());

                // Tested on the values as read, before the origin offsets are added.
                if (Conversion.IsTerminator(item, _terminator))
                    return true;

                // Z
                item.Z = Conversion.GetGenioDouble(fields[i++].Trim());

                // The origin offsets are added straight to X and Y as read, where the other
                // strings call ShiftX and ShiftY. Z is not moved. For example, X 100 with OriginX
                // 5000 is stored as 5100.
                if (LocalStringOption.IsUsingOrigin)
                {
                    item.X += LocalStringOption.OriginX;
                    item.Y += LocalStringOption.OriginY;
                }

                _records.Add(item);
            }

            return false;
        }

        public override Vec3D GetCoordinate(int index)
        {
            return _records[index];
        }

        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(
                Math.Abs(_records[index].X),
                Math.Abs(_records[index].Y),
                _records[index].Z);
        }

        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double calculatedZ = _records[index].Z;

            // A stored Z of exactly -999 or -999.9 becomes defaultZ; any other Z is kept.
            if (calculatedZ == -999d || calculatedZ == -999.9)
                calculatedZ = defaultZ;

            return new Vec3D(
                Math.Abs(_records[index].X),
                Math.Abs(_records[index].Y),
                calculatedZ);
        }

        public override double[] GetCoordinateArray()
        {
            // X, Y, Z triples in point order, so point i fills positions 3i to 3i+2. Every point
            // is included, and no points give an empty array.
            double[] buffer = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++, j += 3)
            {
                buffer[j] = _records[i].X;
                buffer[j + 1] = _records[i].Y;
                buffer[j + 2] = _records[i].Z;
            }

            return buffer;
        }

        public override double[] GetCoordinateArray(double defaultZ)
        {
            // As above, except a Z of -999 or -999.9 is written as defaultZ.
            double[] buffer = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++, j += 3)
            {
                double calculatedZ = _records[i].Z;

                if (calculatedZ == -999d || calculatedZ == -999.9)
                    calculatedZ = defaultZ;

                buffer[j] = _records[i].X;
                buffer[j + 1] = _records[i].Y;
                buffer[j + 2] = calculatedZ;
            }

            return buffer;
        }

        public override double[] GetAbsCoordinateArray()
        {
            double[] buffer = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++, j += 3)
            {
                buffer[j] = Math.Abs(_records[i].X);
                buffer[j + 1] = Math.Abs(_records[i].Y);
                buffer[j + 2] = _records[i].Z;
            }

            return buffer;
        }

        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            double[] buffer = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++, j += 3)
            {
                double calculatedZ = _records[i].Z;

                if (calculatedZ == -999d || calculatedZ == -999.9)
                    calculatedZ = defaultZ;

                buffer[j] = Math.Abs(_records[i].X);
                buffer[j + 1] = Math.Abs(_records[i].Y);
                buffer[j + 2] = calculatedZ;
            }

            return buffer;
        }

        public override bool CanBuild(GenioBuildTarget target)
        {
            // Passes the target and point count to the shared point-string check.
            return CanBuildPointString(target, _records.Count);
        }

        public int AddRecord(Vec3D record)
        {
            // Returns the count after the add, one more than the new point's index.
            _records.Add(record);
            return _records.Count;
        }

        public Vec3D this[int index]
        {
            get
            {
                // Throws GenioException for an index below zero or not less than RecordCount,
                // while GetCoordinate indexes the list directly.
                if (index >= _records.Count || index < 0)
                    throw new GenioException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"), GenioErrorReason.GenioElement, this);

                return _records[index];
            }
        }

        /// <summary>
        /// Write the data out, without the 'D000.00000000000000000' data.
        /// </summary>
        public override bool Write(StreamWriter writer, bool includeFormatOrderAngle)
        {
            // The whole chunk is built before the stream is touched, and true is returned once it
            // is written.
            writer.Write(GetOutputChunk(includeFormatOrderAngle));
            return true;
        }

        public override string GetOutputChunk(bool includeFormatOrderAngle)
        {
            StringBuilder output = new StringBuilder();
            output.Append(GetFormattedComments());

            output.Append(GenioFormatter.AsStringHeader(LocalStringOption, ElementType, includeFormatOrderAngle, OutputUpperCase));

            // Each row joins the three AsD2317 strings with no separator and ends in CR LF.
            for (int i = 0; i < _records.Count; i++)
            {
                // Format X - MX will blow up not-very-gracefully if this value gets integer, so always do it as float.
                output.AppendFormat("{0}{1}{2}\r\n",
                    GenioFormatter.AsD2317(_records[i].X),
                    GenioFormatter.AsD2317(_records[i].Y),
                    GenioFormatter.AsD2317(_records[i].Z));
            }

            // Closing row of three zero values in the same form as the data rows, after the last
            // point.
            output.Append("0.00000000000000000D+000.00000000000000000D+000.00000000000000000D+00\r\n");

            return output.ToString();
        }

        #endregion
    }
}

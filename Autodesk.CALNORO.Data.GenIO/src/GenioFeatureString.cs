/*
 * Reads, holds and writes a string of 3D points. Read clears the list, sets the terminator from
 * the string options and lets ReadFields feed split lines to ConvertFields, which adds one point
 * per X, Y, Z group until the terminator. A valid read then builds discontinuities from each
 * point's X and Y. IsClosed depends on that discontinuity count, and the coordinate arrays use
 * IsClosed to drop a repeated end point. GetOutputChunk writes comments, a header, one row per
 * point and a closing row of zeros, and Write sends that text to a stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioFeatureString : GenioElement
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
            get { return GenioElementType.MXFeatureString; }
        }

        public override bool IsSupported
        {
            get { return true; }
        }

        public override int RecordCount
        {
            get { return _records.Count; }
        }

        public override bool IsClosed
        {
            get
            {
                // Counts as closed only when there is at least one point, no Start discontinuity
                // was counted, and the first point == the last. LocalDiscontinuityCount is set by
                // CreateDiscontinuities, so the result follows the last successful Read.
                if (_records.Count == 0 || LocalDiscontinuityCount != 0)
                    return false;
                return (_records[0] == _records[_records.Count - 1]);
            }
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

        public GenioFeatureString() { }
        public GenioFeatureString(OptionString option)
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
            // terminator must be set before ReadFields calls ConvertFields.
            Clear(false);
            CreateElementReader(fileName);

            _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);

            LocalIsValidRead = ReadFields(ConvertFields);
            CloseReader();

            // Discontinuities, and so IsClosed, are rebuilt only after a valid read.
            if (LocalIsValidRead)
                CreateDiscontinuities();

            return LocalIsValidRead;
        }

        /// <summary>
        /// Consumes three fields per point. Returns true as soon as an X, Y pair matches the
        /// terminator, without reading its Z, and false when the array runs out first. For example,
        /// six fields with no terminator add two points and return false.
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

                // Tested on the values as read, before the origin shift, so the origin settings do
                // not change which row ends the string.
                if (Conversion.IsTerminator(item, _terminator))
                    return true;

                // Z
                item.Z = Conversion.GetGenioDouble(fields[i++].Trim());

                // The shift is applied to the magnitude so the sign of each coordinate is kept,
                // since breaks are read from those signs afterwards.
                if (LocalStringOption.IsUsingOrigin)
                {
                    item.X = LocalStringOption.ShiftX(item.X);
                    item.Y = LocalStringOption.ShiftY(item.Y);
                }

                _records.Add(item);
            }

            return false;
        }

        /// <summary>
        /// Makes one entry per point in point order and counts the Start entries. With no points it
        /// returns early and leaves the earlier discontinuity state in place.
        /// </summary>
        private void CreateDiscontinuities()
        {
            if (_records.Count == 0)
                return;

            LocalDiscontinuityCount = 0;
            LocalDiscontinuities = new GenioDiscontinuity[_records.Count];

            for (int i = 0; i < _records.Count; i++)
            {
                LocalDiscontinuities[i] = Conversion.GetGenioDiscontinuityType(_records[i].X, _records[i].Y);
                if (LocalDiscontinuities[i] == GenioDiscontinuity.Start)
                    LocalDiscontinuityCount++;
            }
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

            // A stored Z of exactly -999 or -999.9 becomes defaultZ; every other Z is kept.
            if (calculatedZ == -999d || calculatedZ == -999.9)
                calculatedZ = defaultZ;

            return new Vec3D(
                Math.Abs(_records[index].X),
                Math.Abs(_records[index].Y),
                calculatedZ);
        }

        /// <summary>
        /// When IsClosed holds, the last point, which equals the first, is left out. Four points
        /// forming a closed loop give three triples (nine doubles), while an open string of four
        /// points gives twelve doubles.
        /// </summary>
        public override double[] GetCoordinateArray()
        {
            int count = _records.Count;
            if (IsClosed)
                count--;

            double[] buffer = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
            {
                buffer[j] = _records[i].X;
                buffer[j + 1] = _records[i].Y;
                buffer[j + 2] = _records[i].Z;
            }

            return buffer;
        }

        public override double[] GetCoordinateArray(double defaultZ)
        {
            int count = _records.Count;
            if (IsClosed)
                count--;

            double[] buffer = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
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
            int count = _records.Count;
            if (IsClosed)
                count--;

            double[] buffer = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
            {
                buffer[j] = Math.Abs(_records[i].X);
                buffer[j + 1] = Math.Abs(_records[i].Y);
                buffer[j + 2] = _records[i].Z;
            }

            return buffer;
        }

        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            int count = _records.Count;
            if (IsClosed)
                count--;

            double[] buffer = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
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
            // The point count and closure go to the shared discontinuity-string check together
            // with the target.
            return CanBuildDiscontinuityString(target, _records.Count, IsClosed);
        }

        /// <summary>
        /// Returns the count after the add, one more than the new point's index.
        /// </summary>
        public int AddRecord(Vec3D record)
        {
            _records.Add(record);
            return _records.Count;
        }

        public Vec3D this[int index]
        {
            get
            {
                // Throws GenioException for an index below zero or not less than RecordCount;
                // GetCoordinate instead indexes the list directly.
                if (index >= _records.Count || index < 0)
                    throw new GenioException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"), GenioErrorReason.GenioElement, this);

                return _records[index];
            }
        }

        public override bool Write(StreamWriter writer, bool includeFormatOrderAngle)
        {
            // The chunk is built in full before anything reaches the stream, and the method
            // returns true once it is written.
            writer.Write(GetOutputChunk(includeFormatOrderAngle));
            return true;
        }

        public override string GetOutputChunk(bool includeFormatOrderAngle)
        {
            StringBuilder output = new StringBuilder();
            // Comments come first, then the header, then the point rows.
            output.Append(GetFormattedComments());

            output.Append(GenioFormatter.AsStringHeader(LocalStringOption, ElementType, includeFormatOrderAngle, OutputUpperCase));

            // Each row joins the three AsD2317 strings with no separator and ends in CR LF. Every
            // point is written, including the repeated end point of a closed string that the
            // coordinate arrays drop.
            for (int i = 0; i < _records.Count; i++)
            {
                // Format X - MX will blow up not-very-gracefully if this value gets integer, so always do it as float.
                output.AppendFormat("{0}{1}{2}\r\n",
                    GenioFormatter.AsD2317(_records[i].X),
                    GenioFormatter.AsD2317(_records[i].Y),
                    GenioFormatter.AsD2317(_records[i].Z));
            }

            // Closing row of three zero values in the same form as the data rows, written after
            // the last point.
            output.Append("0.00000000000000000D+000.00000000000000000D+000.00000000000000000D+00\r\n");

            return output.ToString();
        }

        #endregion
    }
}

/*
 * Reads, holds and writes a string of 2D points and exposes them as 3D, with a Z of 0.0 or a
 * caller-supplied value. Read clears the list, sets the terminator from the options and has
 * ReadFields pass split lines to ConvertFields, which adds one point per X, Y pair until the
 * terminator. A valid read then builds discontinuities from each point. IsClosed uses that count,
 * and the arrays use IsClosed to drop a repeated end point. GetOutputChunk writes comments, a
 * header, two-field rows and a closing zero row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioOsppString : GenioElement
    {
        #region Class Variables

        /// <summary>
        /// Set by Read before parsing and compared with each raw X, Y pair in ConvertFields.
        /// </summary>
        private Vec2D _terminator;

        #endregion

        #region Declarations

        public override GenioElementType ElementType
        {
            get { return GenioElementType.MXOsppString; }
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
                // Closed only when there is at least one point, no Start discontinuity was
                // counted, and the first point == the last.
                if (_records.Count == 0 || LocalDiscontinuityCount != 0)
                    return false;
                return (_records[0] == _records[_records.Count - 1]);
            }
        }

        public override Boundary Boundary2D
        {
            get
            {
                // No Z is stored, so each point goes to Boundary.Apply in absolute-X, absolute-Y
                // form only. Returns null when empty.
                if (_records.Count == 0)
                    return null;

                Boundary b = new Boundary();
                foreach (Vec2D item in _records)
                {
                    b.Apply(item.AbsXAbsY);
                }

                return b;
            }
        }

        #region Data

        private readonly List<Vec2D> _records = new List<Vec2D>();

        #endregion

        #endregion

        #region Initialising

        public GenioOsppString() { }
        public GenioOsppString(OptionString option)
            : base(option) { }

        #endregion

        #region Functions

        /// <param name="index">of the coordinate</param>
        public Vec2D this[int index]
        {
            get
            {
                // Throws GenioException for an index below zero or not less than RecordCount; the
                // coordinate methods index the list directly instead.
                if (index >= _records.Count || index < 0)
                    throw new GenioException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"), GenioErrorReason.GenioElement, this);

                return _records[index];
            }
        }

        public override void Clear(bool clearListItems)
        {
            _records.Clear();

            base.Clear(clearListItems);
        }

        /// <param name="fileName">Entire file path</param>
        public override bool Read(string fileName)
        {
            // Clearing first stops a repeated Read from appending; the terminator must be ready
            // before ReadFields calls ConvertFields.
            Clear(false);
            CreateElementReader(fileName);

            _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);

            LocalIsValidRead = ReadFields(ConvertFields);
            CloseReader();

            // Discontinuities, which IsClosed relies on, are rebuilt only after a valid read.
            if (LocalIsValidRead)
                CreateDiscontinuities();

            return LocalIsValidRead;
        }

        /// <summary>
        /// Consumes two fields per point. Returns true once an X, Y pair matches the terminator and
        /// false when the array is used up first. For example, four fields with no terminator add
        /// two points and return false.
        /// </summary>
        internal bool ConvertFields(ref string[] fields)
        {
            Vec2D item;

            for (int i = 0; i < fields.Length; )
            {
                item = new Vec2D();

                // X
                item.X = Conversion.GetGenioDouble(fields[i++].Trim());
                // Y
                item.Y = Conversion.GetGenioDouble(fields[i++].Trim());

                // Tested before the origin shift, so the terminator is matched against the values
                // exactly as read.
                if (Conversion.IsTerminator(item, _terminator))
                    return true;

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
        /// One entry per point in point order, with Start entries counted. With no points it
        /// returns early and changes nothing.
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
            // Z is fixed at 0.0 because the stored points carry no height.
            return new Vec3D(_records[index].X, _records[index].Y, 0.0);
        }

        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(
                Math.Abs(_records[index].X),
                Math.Abs(_records[index].Y),
                0.0);
        }

        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            // defaultZ always becomes Z, since there is no stored value to test against.
            return new Vec3D(
                Math.Abs(_records[index].X),
                Math.Abs(_records[index].Y),
                defaultZ);
        }

        public override double[] GetCoordinateArray()
        {
            // A closed string drops its repeated last point. Four points forming a loop give three
            // triples (nine doubles), each with Z 0.0.
            int count = _records.Count;
            if (IsClosed)
                count--;

            double[] buffer = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
            {
                buffer[j] = _records[i].X;
                buffer[j + 1] = _records[i].Y;
                buffer[j + 2] = 0.0;
            }

            return buffer;
        }

        public override double[] GetCoordinateArray(double defaultZ)
        {
            int count = _records.Count;
            if (IsClosed)
                count--;

            // Same layout as the overload above, but every triple takes defaultZ as its Z.
            double[] buffer = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
            {
                buffer[j] = _records[i].X;
                buffer[j + 1] = _records[i].Y;
                buffer[j + 2] = defaultZ;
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
                buffer[j + 2] = 0.0;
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
                buffer[j] = Math.Abs(_records[i].X);
                buffer[j + 1] = Math.Abs(_records[i].Y);
                buffer[j + 2] = defaultZ;
            }

            return buffer;
        }

        public override bool CanBuild(GenioBuildTarget target)
        {
            // Point count and closure go to the shared discontinuity-string check along with the
            // target.
            return CanBuildDiscontinuityString(target, _records.Count, IsClosed);
        }

        public int AddRecord(Vec2D record)
        {
            // Returns the count after the add, one more than the new point's index.
            _records.Add(record);
            return _records.Count;
        }

        /// <summary>
        /// Write the data out, without the 'D000.00000000000000000' data.
        /// </summary>
        public override string GetOutputChunk(bool includeFormatOrderAngle)
        {
            StringBuilder output = new StringBuilder();
            output.Append(GetFormattedComments());

            output.Append(GenioFormatter.AsStringHeader(LocalStringOption, ElementType, includeFormatOrderAngle, OutputUpperCase));

            // One row per point: X then Y, with no separator, ending in CR LF. The repeated end
            // point of a closed string is written too.
            for (int i = 0; i < _records.Count; i++)
            {
                // Format X - MX will blow up not-very-gracefully if this value gets integer, so always do it as float.
                output.AppendFormat("{0}{1}\r\n",
                    GenioFormatter.AsD2317(_records[i].X),
                    GenioFormatter.AsD2317(_records[i].Y));
            }

            // Closing row of two zero values in the same form as the data rows.
            output.Append("0.00000000000000000D+000.00000000000000000D+00\r\n");

            return output.ToString();
        }

        #endregion
    }
}

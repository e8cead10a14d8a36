/*
 * Reads an end-area string into a list of records holding a position, chainage, cut and fill, then
 * derives discontinuity markers from those positions. Read clears old records, opens the reader,
 * sets the terminator from the string options and passes ConvertFields to the inherited
 * ReadFields. Only when that read is valid does Read build LocalDiscontinuities from the stored
 * X/Y values. The coordinate accessors drop the sign of X and Y in their Abs variants. The
 * defaultZ variants swap a Z of exactly -999 or -999.9 for the given value.
 */
using System;
using System.Collections.Generic;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioEndAreaString : GenioElement
    {
        /// <summary>
        /// Terminator X/Y taken from the options in Read, before ConvertFields runs and compares
        /// against it.
        /// </summary>
        private Vec2D _terminator;

        public override GenioElementType ElementType => GenioElementType.MXEndAreaString;

        public override bool IsSupported => true;

        public override int RecordCount => _records.Count;

        /// <summary>
        /// Null when there are no records; otherwise the boundary over each record's
        /// AbsXAbsYRegularZ vector.
        /// </summary>
        public override Boundary Boundary2D
        {
            get
            {
                if (_records.Count == 0)
                    return null;

                var boundary = new Boundary();
                foreach (var record in _records)
                {
                    boundary.Apply(record.Vector.AbsXAbsYRegularZ);
                }
                return boundary;
            }
        }

        private readonly List<Record> _records = new List<Record>();

        /// <summary>
        /// Throws GenioException for an index out of range; the returned struct is a copy.
        /// </summary>
        public Record this[int index]
        {
            get
            {
                if (index >= _records.Count || index < 0)
                    throw new GenioException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"), GenioErrorReason.GenioElement, this);

                return _records[index];
            }
        }

        public GenioEndAreaString() { }

        public GenioEndAreaString(OptionString option) : base(option) { }

        public override void Clear(bool clearListItems)
        {
            _records.Clear();
            base.Clear(clearListItems);
        }

        public override bool Read(string fileName)
        {
            // Clearing first stops records from an earlier Read from mixing with the new ones.
            Clear(false);
            CreateElementReader(fileName);

            _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);
            LocalIsValidRead = ReadFields(ConvertFields);

            CloseReader();

            // Discontinuities are built only after a valid read, so a failed read leaves them as
            // they were.
            if (LocalIsValidRead)
                CreateDiscontinuities();

            return LocalIsValidRead;
        }


        /// <summary>
        /// Each record takes ten fields: X, Y, Z, chainage, cut, fill and four skipped ones.
        /// Example: twenty fields give two records, with i moving 0, 10, 20. A terminator X/Y
        /// returns true at once.
        /// </summary>
        internal bool ConvertFields(ref string[] fields)
        {
            var i = 0;
            // A record is only started while at least X and Y remain.
            while (i + 1 < fields.Length)
            {
                var record = new Record();

                record.Vector.X = Conversion.GetGenioDouble(fields[i++].Trim());
                record.Vector.Y = Conversion.GetGenioDouble(fields[i++].Trim());

                if (Conversion.IsTerminator(record.Vector, _terminator))
                {
                    return true;
                }
                else
                {
                    // If fewer than four fields follow X/Y, the partial record is dropped and
                    // false is returned.
                    if (i + 4 > fields.Length)
                        return false;

                    record.Vector.Z = Conversion.GetGenioDouble(fields[i++].Trim());
                    record.Chainage = Conversion.GetGenioDouble(fields[i++].Trim());
                    record.Cut = Conversion.GetGenioDouble(fields[i++].Trim());
                    record.Fill = Conversion.GetGenioDouble(fields[i++].Trim());

                    // 4 unused fields
                    i += 4;

                    if (LocalStringOption.IsUsingOrigin)
                    {
                        // The shift goes through the options' ShiftX and ShiftY rather than adding
                        // the origin directly. It happens after the terminator test, so the
                        // terminator is matched against raw file values.
                        record.Vector.X = LocalStringOption.ShiftX(record.Vector.X);
                        record.Vector.Y = LocalStringOption.ShiftY(record.Vector.Y);
                    }
                    _records.Add(record);
                }
            }
            return false;
        }

        /// <summary>
        /// Fills one discontinuity entry per record from its stored, possibly shifted, X and Y, and
        /// counts the Start entries in LocalDiscontinuityCount. With no records it returns without
        /// touching either field.
        /// </summary>
        private void CreateDiscontinuities()
        {
            if (_records.Count == 0)
                return;

            LocalDiscontinuityCount = 0;
            LocalDiscontinuities = new GenioDiscontinuity[_records.Count];
            for (var i = 0; i < _records.Count; i++)
            {
                LocalDiscontinuities[i] = Conversion.GetGenioDiscontinuityType(_records[i].Vector.X, _records[i].Vector.Y);
                if (LocalDiscontinuities[i] == GenioDiscontinuity.Start)
                    LocalDiscontinuityCount++;
            }
        }

        /// <summary>
        /// Direct list indexing: a bad index raises ArgumentOutOfRangeException, not
        /// GenioException.
        /// </summary>
        public override Vec3D GetCoordinate(int index) => _records[index].Vector;

        public override Vec3D GetAbsCoordinate(int index) => new Vec3D(Math.Abs(_records[index].Vector.X),
            Math.Abs(_records[index].Vector.Y), _records[index].Vector.Z);

        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            var z = _records[index].Vector.Z;
            if (z == -999d || z == -999.9)
                z = defaultZ;

            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), z);
        }

        /// <summary>
        /// Record i lands in slots 3i to 3i+2; for example, the third record fills slots 6, 7 and
        /// 8.
        /// </summary>
        public override double[] GetCoordinateArray()
        {
            var array = new double[_records.Count * 3];
            for (var i = 0; i < _records.Count; i++)
            {
                var record = _records[i];
                array[i * 3 + 0] = record.Vector.X;
                array[i * 3 + 1] = record.Vector.Y;
                array[i * 3 + 2] = record.Vector.Z;
            }
            return array;
        }

        /// <summary>
        /// Same layout as GetCoordinateArray, with a Z of exactly -999 or -999.9 replaced by
        /// defaultZ.
        /// </summary>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            var array = new double[_records.Count * 3];
            for (var i = 0; i < _records.Count; i++)
            {
                var record = _records[i];
                var z = record.Vector.Z;
                if (z == -999d || z == -999.9)
                    z = defaultZ;

                array[i * 3 + 0] = record.Vector.X;
                array[i * 3 + 1] = record.Vector.Y;
                array[i * 3 + 2] = z;
            }
            return array;
        }

        public override double[] GetAbsCoordinateArray()
        {
            var array = new double[_records.Count * 3];
            for (var i = 0; i < _records.Count; i++)
            {
                var record = _records[i];
                array[i * 3 + 0] = Math.Abs(record.Vector.X);
                array[i * 3 + 1] = Math.Abs(record.Vector.Y);
                array[i * 3 + 2] = record.Vector.Z;
            }
            return array;
        }

        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            var array = new double[_records.Count * 3];
            for (var i = 0; i < _records.Count; i++)
            {
                var record = _records[i];
                var z = record.Vector.Z;
                if (z == -999d || z == -999.9)
                    z = defaultZ;

                array[i * 3 + 0] = Math.Abs(record.Vector.X);
                array[i * 3 + 1] = Math.Abs(record.Vector.Y);
                array[i * 3 + 2] = z;
            }
            return array;
        }

        /// <summary>
        /// Only the record count is passed to CanBuildLineString; the target is not consulted.
        /// </summary>
        public override bool CanBuild(GenioBuildTarget target)
        {
            return CanBuildLineString(_records.Count);
        }

        /// <summary>
        /// Appends the record as given and returns the new count, with no origin shift and no
        /// update to the discontinuities.
        /// </summary>
        public int AddRecord(Record record)
        {
            _records.Add(record);
            return _records.Count;
        }

        public struct Record
        {
            public Vec3D Vector;
            public double Chainage;
            public double Cut;
            public double Fill;
        }
    }
}

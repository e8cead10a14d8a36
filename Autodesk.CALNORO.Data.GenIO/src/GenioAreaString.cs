/*
 * Holds a string of area records and loads them from a file. Each record is a 3D point with
 * chainage, area, cut and fill values and their running totals. Read clears old records, opens a
 * reader and passes ConvertFields to ReadFields, which turns each split line into Record values
 * until the terminator point is met. Only a valid read goes on to CreateDiscontinuities, which
 * classifies every record from its X and Y. The coordinate accessors and arrays all read the same
 * list, and the absolute variants drop the sign of X and Y while keeping Z.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioAreaString : GenioElement
    {
        #region Declarations

        /// <summary>
        /// One parsed row: the point, then the seven values read after it, in the order
        /// ConvertFields reads them.
        /// </summary>
        public struct Record
        {
            public Vec3D Vector;
            public double Chainage;
            public double Area;
            public double AccuArea;
            public double Cut;
            public double AccuCut;
            public double Fill;
            public double AccuFill;
        }

        public override GenioElementType ElementType
        {
            get { return GenioElementType.MXAreaString; }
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
                // Null when there are no records. Otherwise each point is passed to Boundary.Apply
                // in its absolute-X, absolute-Y form with Z as read.
                if (_records.Count == 0)
                    return null;

                Boundary b = new Boundary();
                foreach (Record item in _records)
                {
                    b.Apply(item.Vector.AbsXAbsYRegularZ);
                }

                return b;
            }
        }

        #region Data

        /// <summary>
        /// Set by Read from the string options before parsing starts; ConvertFields compares each
        /// row's raw X and Y against it.
        /// </summary>
        private Vec2D _terminator;
        private readonly List<Record> _records = new List<Record>();

        #endregion

        #endregion

        #region Initialising

        public GenioAreaString() { }
        public GenioAreaString(OptionString option)
            : base(option) { }

        #endregion

        public override void Clear(bool clearListItems)
        {
            _records.Clear();

            base.Clear(clearListItems);
        }

        public override bool Read(string fileName)
        {
            // Clearing first stops a second Read from appending to the records of an earlier one.
            Clear(false);
            CreateElementReader(fileName);

            // Must be set before ReadFields starts calling ConvertFields, which tests every row
            // against it.
            _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);

            LocalIsValidRead = ReadFields(ConvertFields);
            CloseReader();

            // Discontinuities are rebuilt only after a successful read; a failed read skips this
            // step.
            if (LocalIsValidRead)
                CreateDiscontinuities();

            return LocalIsValidRead;
        }

        /// <summary>
        /// Consumes ten fields per record, in the order X, Y, Z, Chainage, Area, AccuArea, Cut,
        /// AccuCut, Fill, AccuFill. Returns true as soon as a row's X and Y match the terminator,
        /// before that row's other fields are read. Returns false once the array is used up with no
        /// terminator. For example, 20 fields with no terminator add two records and return false.
        /// </summary>
        internal bool ConvertFields(ref string[] fields)
        {
            Record item;

            for (int i = 0; i < fields.Length; )
            {
                item = new Record();
                item.Vector.X = Conversion.GetGenioDouble(fields[i++].Trim());
                item.Vector.Y = Conversion.GetGenioDouble(fields[i++].Trim());

                // The terminator test sees the values as read, before the origin shift below, so
                // it does not depend on the origin settings.
                if (Conversion.IsTerminator(item.Vector, _terminator))
                    return true;

                //Z
                item.Vector.Z = Conversion.GetGenioDouble(fields[i++].Trim());

                item.Chainage = Conversion.GetGenioDouble(fields[i++].Trim());
                item.Area = Conversion.GetGenioDouble(fields[i++].Trim());
                item.AccuArea = Conversion.GetGenioDouble(fields[i++].Trim());
                item.Cut = Conversion.GetGenioDouble(fields[i++].Trim());
                item.AccuCut = Conversion.GetGenioDouble(fields[i++].Trim());
                item.Fill = Conversion.GetGenioDouble(fields[i++].Trim());
                item.AccuFill = Conversion.GetGenioDouble(fields[i++].Trim());

                // Only X and Y are shifted; Z and the area, cut and fill values stay as read.
                if (LocalStringOption.IsUsingOrigin)
                {
                    item.Vector.X = LocalStringOption.ShiftX(item.Vector.X);
                    item.Vector.Y = LocalStringOption.ShiftY(item.Vector.Y);
                }

                _records.Add(item);
            }

            return false;
        }

        /// <summary>
        /// Makes one discontinuity entry per record, in record order, and counts the entries typed
        /// Start into LocalDiscontinuityCount. With no records it returns at once and leaves both
        /// untouched.
        /// </summary>
        private void CreateDiscontinuities()
        {
            if (_records.Count == 0)
                return;

            LocalDiscontinuityCount = 0;
            LocalDiscontinuities = new GenioDiscontinuity[_records.Count];

            for (int i = 0; i < _records.Count; i++)
            {
                LocalDiscontinuities[i] = Conversion.GetGenioDiscontinuityType(
                    _records[i].Vector.X, _records[i].Vector.Y);

                if (LocalDiscontinuities[i] == GenioDiscontinuity.Start)
                    LocalDiscontinuityCount++;
            }
        }

        public override Vec3D GetCoordinate(int index)
        {
            return _records[index].Vector;
        }

        /// <summary>
        /// X and Y lose their sign through Math.Abs, but Z is kept as stored.
        /// </summary>
        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(
                Math.Abs(_records[index].Vector.X),
                Math.Abs(_records[index].Vector.Y),
                _records[index].Vector.Z);
        }

        /// <summary>
        /// A stored Z of exactly -999 or -999.9 is replaced by defaultZ, and any other Z passes
        /// through. For example, Z = -999.9 with defaultZ 12.5 gives 12.5.
        /// </summary>
        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double calculatedZ = _records[index].Vector.Z;

            if (calculatedZ == -999d || calculatedZ == -999.9)
                calculatedZ = defaultZ;

            return new Vec3D(
                Math.Abs(_records[index].Vector.X),
                Math.Abs(_records[index].Vector.Y),
                calculatedZ);
        }

        /// <summary>
        /// Packs the records as X, Y, Z triples in record order, so record i fills positions 3i to
        /// 3i+2. Three records give nine doubles, and no records give an empty array.
        /// </summary>
        public override double[] GetCoordinateArray()
        {
            double[] buffer = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++, j += 3)
            {
                buffer[j] = _records[i].Vector.X;
                buffer[j + 1] = _records[i].Vector.Y;
                buffer[j + 2] = _records[i].Vector.Z;
            }

            return buffer;
        }

        public override double[] GetCoordinateArray(double defaultZ)
        {
            double[] buffer = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++, j += 3)
            {
                double calculatedZ = _records[i].Vector.Z;

                if (calculatedZ == -999d || calculatedZ == -999.9)
                    calculatedZ = defaultZ;

                buffer[j] = _records[i].Vector.X;
                buffer[j + 1] = _records[i].Vector.Y;
                buffer[j + 2] = calculatedZ;
            }

            return buffer;
        }

        public override double[] GetAbsCoordinateArray()
        {
            double[] buffer = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++, j += 3)
            {
                buffer[j] = Math.Abs(_records[i].Vector.X);
                buffer[j + 1] = Math.Abs(_records[i].Vector.Y);
                buffer[j + 2] = _records[i].Vector.Z;
            }

            return buffer;
        }

        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            double[] buffer = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++, j += 3)
            {
                double calculatedZ = _records[i].Vector.Z;

                if (calculatedZ == -999d || calculatedZ == -999.9)
                    calculatedZ = defaultZ;

                buffer[j] = Math.Abs(_records[i].Vector.X);
                buffer[j + 1] = Math.Abs(_records[i].Vector.Y);
                buffer[j + 2] = calculatedZ;
            }

            return buffer;
        }

        /// <summary>
        /// Only the record count goes to the shared line-string check; target is not used here.
        /// </summary>
        public override bool CanBuild(GenioBuildTarget target)
        {
            return CanBuildLineString(_records.Count);
        }

        /// <summary>
        /// Returns the count after the add, which is one more than the new record's index.
        /// </summary>
        public int AddRecord(Record record)
        {
            _records.Add(record);
            return _records.Count;
        }

        public Record this[int index]
        {
            get
            {
                // Unlike GetCoordinate, which lets the List raise its own exception, this throws
                // GenioException for an index below zero or not less than RecordCount.
                if (index >= _records.Count || index < 0)
                    throw new GenioException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"), GenioErrorReason.GenioElement, this);

                return _records[index];
            }
        }
    }
}

/*
 * Holds a survey observation string as an ordered list of 3D points, each tagged with an integer
 * observation. Read clears earlier records and opens the element reader. It takes the terminator
 * pair from the string options, then lets ReadFields pass split fields to ConvertFields, which
 * parses four fields per record until X and Y match the terminator. No discontinuities are built
 * here. The accessors return points as vectors, absolute-valued vectors or flat X, Y, Z arrays,
 * and can replace a Z of -999 or -999.9 with a caller's default.
 */
using System;
using System.Collections.Generic;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// "Survey Observation String" element.
    /// </summary>
    public class GenioSurveyObservationString : GenioElement
    {
        #region Private Parts

        /// <summary>
        /// Records in the order they were parsed or added; every index-based accessor reads from
        /// this list.
        /// </summary>
        private readonly List<Record> _records = new List<Record>();

        /// <summary>
        /// Set by Read before parsing and compared by ConvertFields against each record's unshifted
        /// X and Y.
        /// </summary>
        private Vec2D _terminator;

        #endregion

        #region Public Methods

        /// <summary>
        /// Implicit constructor.
        /// </summary>
        public GenioSurveyObservationString()
        {
        }

        /// <summary>
        /// Explicit constructor.
        /// </summary>
        public GenioSurveyObservationString(OptionString option) : base(option)
        {
        }

        public override GenioElementType ElementType
        {
            get { return GenioElementType.MXSurveyObservationString; }
        }

        public override bool IsSupported
        {
            get { return true; }
        }

        public override void Clear(bool clearListItems)
        {
            _records.Clear();
            base.Clear(clearListItems);
        }

        public override bool Read(string fileName)
        {
            // Clearing first keeps a second Read from appending to the records of an earlier one.
            Clear(false);

            CreateElementReader(fileName);

            // Must be set before ReadFields, because ConvertFields uses it to find the end of the
            // data.
            _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);

            LocalIsValidRead = ReadFields(ConvertFields);

            CloseReader();

            return LocalIsValidRead;
        }

        /// <summary>
        /// Walks the array four fields at a time: X, Y, Z, observation. Returns true when an X and
        /// Y pair matches the terminator, and false once the array is used up. With 10 fields whose
        /// last two match the terminator, fields 0 to 7 become two records and true is returned.
        /// </summary>
        internal bool ConvertFields(ref string[] fields)
        {
            int i = 0;
            while (i < fields.Length)
            {
                Record record = new Record();

                record.Vector.X = Conversion.GetGenioDouble(fields[i++].Trim());
                record.Vector.Y = Conversion.GetGenioDouble(fields[i++].Trim());

                if (Conversion.IsTerminator(record.Vector, _terminator))
                    return true;

                record.Vector.Z = Conversion.GetGenioDouble(fields[i++].Trim());
                // Parsed as an integer with the invariant culture; text such as "3.0" makes
                // int.Parse throw a FormatException.
                record.Observation = int.Parse(fields[i++].Trim(), System.Globalization.CultureInfo.InvariantCulture);

                // Adds OriginX and OriginY directly to the stored X and Y, after the terminator
                // test has seen them unshifted.
                if (LocalStringOption.IsUsingOrigin)
                {
                    record.Vector.X += LocalStringOption.OriginX;
                    record.Vector.Y += LocalStringOption.OriginY;
                }

                _records.Add(record);
            }

            return false;
        }

        public override int RecordCount
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// A bad index raises a localized GenioException; the returned Record is a copy of the
        /// stored one.
        /// </summary>
        public Record this[int index]
        {
            get
            {
                if (index >= _records.Count || index < 0)
                    throw new GenioException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"),
                                             GenioErrorReason.GenioElement, this);

                return _records[index];
            }
        }

        /// <summary>
        /// No bounds check; an index outside the list throws ArgumentOutOfRangeException from List.
        /// </summary>
        public override Vec3D GetCoordinate(int index)
        {
            return _records[index].Vector;
        }

        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y),
                             _records[index].Vector.Z);
        }

        /// <summary>
        /// Returns null for an empty string rather than an empty boundary.
        /// </summary>
        public override Boundary Boundary2D
        {
            get
            {
                if (_records.Count == 0)
                    return null;

                Boundary boundary = new Boundary();
                foreach (Record record in _records)
                    boundary.Apply(record.Vector.AbsXAbsYRegularZ);
                return boundary;
            }
        }

        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = _records[index].Vector.Z;
            // Only exact matches are replaced: a Z of -999.5 is returned unchanged.
            if (z == -999 || z == -999.9)
            {
                z = defaultZ;
            }

            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), z);
        }

        /// <summary>
        /// Packs records as consecutive X, Y, Z triples, so record i sits at 3i to 3i+2; no records
        /// give an empty array.
        /// </summary>
        public override double[] GetCoordinateArray()
        {
            double[] coordinates = new double[_records.Count*3];
            for (int i = 0, offset = 0; i < _records.Count; i++)
            {
                coordinates[offset] = _records[i].Vector.X;
                coordinates[offset + 1] = _records[i].Vector.Y;
                coordinates[offset + 2] = _records[i].Vector.Z;

                offset += 3;
            }

            return coordinates;
        }

        public override double[] GetCoordinateArray(double defaultZ)
        {
            double[] coordinates = new double[_records.Count*3];
            for (int i = 0, offset = 0; i < _records.Count; i++)
            {
                double z = _records[i].Vector.Z;
                if (z == -999 || z == -999.9)
                {
                    z = defaultZ;
                }

                coordinates[offset] = _records[i].Vector.X;
                coordinates[offset + 1] = _records[i].Vector.Y;
                coordinates[offset + 2] = z;

                offset += 3;
            }

            return coordinates;
        }

        public override double[] GetAbsCoordinateArray()
        {
            double[] coordinates = new double[_records.Count*3];
            for (int i = 0, offset = 0; i < _records.Count; i++)
            {
                coordinates[offset] = Math.Abs(_records[i].Vector.X);
                coordinates[offset + 1] = Math.Abs(_records[i].Vector.Y);
                coordinates[offset + 2] = _records[i].Vector.Z;

                offset += 3;
            }

            return coordinates;
        }

        /// <summary>
        /// X and Y are made non-negative, and Z falls back to defaultZ on -999 or -999.9.
        /// </summary>
        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            double[] coordinates = new double[_records.Count*3];
            for (int i = 0, offset = 0; i < _records.Count; i++)
            {
                double z = _records[i].Vector.Z;
                if (z == -999 || z == -999.9)
                {
                    z = defaultZ;
                }

                coordinates[offset] = Math.Abs(_records[i].Vector.X);
                coordinates[offset + 1] = Math.Abs(_records[i].Vector.Y);
                coordinates[offset + 2] = z;

                offset += 3;
            }

            return coordinates;
        }

        public override bool CanBuild(GenioBuildTarget target)
        {
            // Delegates to the point-string check with the target and record count.
            return CanBuildPointString(target, _records.Count);
        }

        /// <summary>
        /// Appends without origin shifting and returns the new count, one more than the added
        /// record's index.
        /// </summary>
        public int AddRecord(Record record)
        {
            _records.Add(record);
            return _records.Count;
        }

        #endregion

        #region Structures

        public struct Record
        {
            public Vec3D Vector;
            public int Observation;
        }

        #endregion
    }
}

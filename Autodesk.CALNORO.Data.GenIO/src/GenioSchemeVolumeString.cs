/*
 * Holds a scheme volume string as an ordered list of records, each a 3D point with chainage, fill
 * and cut volumes and four further volume values. Read clears earlier records and opens the
 * element reader. It takes the terminator pair from the string options, then lets ReadFields pass
 * split fields to ConvertFields, which parses ten fields per record until X and Y match the
 * terminator. After a valid read, CreateDiscontinuities classifies each record from its raw X and
 * Y and counts the starts. The accessors return points as vectors, absolute-valued vectors or flat
 * X, Y, Z arrays, and can replace a Z of -999 or -999.9 with a caller's default.
 */
using System;
using System.Collections.Generic;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// "Scheme Volume String" element.
    /// </summary>
    public class GenioSchemeVolumeString : GenioElement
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
        public GenioSchemeVolumeString()
        {
        }

        /// <summary>
        /// Explicit constructor.
        /// </summary>
        public GenioSchemeVolumeString(OptionString option) : base(option)
        {
        }

        public override GenioElementType ElementType
        {
            get { return GenioElementType.MXSchemeVolumeString; }
        }

        public override bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Empties this element's records before the base clears its own state.
        /// </summary>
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

            // Discontinuities are built only after a successful read; AddRecord does not update
            // them.
            if (LocalIsValidRead)
                CreateDiscontinuities();

            return LocalIsValidRead;
        }

        /// <summary>
        /// Walks the array ten fields at a time: X, Y, Z, chainage, fill, cut and four volume
        /// values. Returns true as soon as an X and Y pair matches the terminator, and false once
        /// the array is used up. With 22 fields whose last two match the terminator, fields 0 to 19
        /// become two records and true is returned.
        /// </summary>
        internal bool ConvertFields(ref string[] fields)
        {
            int i = 0;
            while (i < fields.Length)
            {
                Record record = new Record();

                record.Vector.X = Conversion.GetGenioDouble(fields[i++].Trim());
                record.Vector.Y = Conversion.GetGenioDouble(fields[i++].Trim());

                // The test runs before Z and the origin shift, so a terminator needs only two
                // fields and is compared against the values as written.
                if (Conversion.IsTerminator(record.Vector, _terminator))
                    return true;

                record.Vector.Z = Conversion.GetGenioDouble(fields[i++].Trim());
                record.Chainage = Conversion.GetGenioDouble(fields[i++].Trim());
                record.FillVolume = Conversion.GetGenioDouble(fields[i++].Trim());
                record.CutVolume = Conversion.GetGenioDouble(fields[i++].Trim());
                record.VolumeInfo1 = Conversion.GetGenioDouble(fields[i++].Trim());
                record.VolumeInfo2 = Conversion.GetGenioDouble(fields[i++].Trim());
                record.VolumeInfo3 = Conversion.GetGenioDouble(fields[i++].Trim());
                record.VolumeInfo4 = Conversion.GetGenioDouble(fields[i++].Trim());

                // Stored X and Y end up in the shifted frame, while the volume fields are kept as
                // parsed.
                if (LocalStringOption.IsUsingOrigin)
                {
                    record.Vector.X = LocalStringOption.ShiftX(record.Vector.X);
                    record.Vector.Y = LocalStringOption.ShiftY(record.Vector.Y);
                }

                _records.Add(record);
            }

            return false;
        }

        /// <summary>
        /// Builds one entry per record, classified by Conversion from that record's signed X and Y,
        /// and counts the entries that are Start. With no records the existing array and count are
        /// left untouched.
        /// </summary>
        private void CreateDiscontinuities()
        {
            if (_records.Count != 0)
            {
                LocalDiscontinuityCount = 0;
                LocalDiscontinuities = new GenioDiscontinuity[_records.Count];
                for (int i = 0; i < _records.Count; i++)
                {
                    LocalDiscontinuities[i] = Conversion.GetGenioDiscontinuityType(_records[i].Vector.X,
                                                                                   _records[i].Vector.Y);

                    if (LocalDiscontinuities[i] == GenioDiscontinuity.Start)
                        LocalDiscontinuityCount++;
                }
            }
        }

        public override int RecordCount
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// A bad index raises a localized GenioException. The returned Record is a copy, so editing
        /// it leaves the list unchanged.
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
            // X and Y lose their sign while Z keeps it.
            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y),
                             _records[index].Vector.Z);
        }

        /// <summary>
        /// Returns null for an empty string rather than an empty boundary; otherwise grows one
        /// boundary with each record's AbsXAbsYRegularZ value.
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

        /// <summary>
        /// With a Z of -999.9 and defaultZ 4, the value 4 is written at offset 3i+2.
        /// </summary>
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

        /// <summary>
        /// Same triple layout with X and Y made non-negative and Z copied as stored.
        /// </summary>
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
            // Decided by the record count alone; the target is not consulted.
            return CanBuildLineString(_records.Count);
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

        /// <summary>
        /// Mutable value type; ConvertFields fills its fields on a local copy before adding it to
        /// the list.
        /// </summary>
        public struct Record
        {
            public Vec3D Vector;
            public double Chainage;
            public double FillVolume;
            public double CutVolume;
            public double VolumeInfo1;
            public double VolumeInfo2;
            public double VolumeInfo3;
            public double VolumeInfo4;
        }

        #endregion
    }
}

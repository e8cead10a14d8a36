/*
 * Loads a cadastre string from a file into an in-memory list of records and exposes their
 * coordinates in several shapes. Read clears earlier records and opens the element reader. It then
 * takes the terminator X/Y from the string options and hands ConvertFields to the inherited
 * ReadFieldsBreak, which turns field arrays into records. Every accessor reads the same _records
 * list, so results reflect whatever Read or AddRecord last stored. The Abs variants drop the sign
 * of X and Y only. The defaultZ variants replace a Z of exactly -999 or -999.9 with the caller's
 * value.
 */
using System;
using System.Collections.Generic;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioCadastreString : GenioElement
    {
        /// <summary>
        /// X/Y pair that marks the end of the records. It is set in Read before any conversion
        /// because ConvertFields compares each parsed X/Y against it.
        /// </summary>
        private Vec2D _terminator;

        public override GenioElementType ElementType => GenioElementType.MXCadastreString;

        public override bool IsSupported => true;

        public override int RecordCount => _records.Count;

        /// <summary>
        /// Returns null rather than an empty boundary when there are no records. Otherwise it grows
        /// one Boundary over each record's AbsXAbsYRegularZ vector.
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

        public GenioCadastreString() { }

        public GenioCadastreString(OptionString option) : base(option) { }

        /// <summary>
        /// Range-checked access that throws GenioException for a negative or too-large index.
        /// Because Record is a struct, the caller gets a copy, and editing it leaves the stored
        /// record unchanged.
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

        public override void Clear(bool clearListItems)
        {
            _records.Clear();
            base.Clear(clearListItems);
        }

        public override bool Read(string fileName)
        {
            // Clearing first keeps records from an earlier Read from piling up with the new ones.
            Clear(false);
            CreateElementReader(fileName);

            _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);
            LocalIsValidRead = ReadFieldsBreak(ConvertFields, 5);

            CloseReader();
            return LocalIsValidRead;
        }

        /// <summary>
        /// Returns true as soon as an X/Y pair matches the terminator, and no more fields of that
        /// array are read. Returns false when the fields run out. Records added before the
        /// terminator stay in the list.
        /// </summary>
        internal bool ConvertFields(ref string[] fields)
        {
            var i = 0;
            while (i < fields.Length)
            {
                var record = new Record();

                record.Vector.X = Conversion.GetGenioDouble(fields[i++].Trim());
                record.Vector.Y = Conversion.GetGenioDouble(fields[i++].Trim());

                if (Conversion.IsTerminator(record.Vector, _terminator))
                {
                    return true;
                }
                record.Vector.Z = Conversion.GetGenioDouble(fields[i++].Trim());
                record.SymRefBearing = Conversion.GetGenioDouble(fields[i++].Trim());
                record.SurveyPoint = fields[i++];
                var featureCode = fields[i++];
                // A null or empty feature code is replaced with a run of spaces, so FeatureCode is
                // never null or empty after parsing.
                if (string.IsNullOrEmpty(featureCode)) featureCode = "            ";
                record.FeatureCode = featureCode;

                // Every field left after the feature code is concatenated into CadastralPoint,
                // which also moves i to the end, so each call adds at most one record. Example:
                // with eight fields, fields 6 and 7 are joined into CadastralPoint and the while
                // loop then ends.
                for (int j = i; j < fields.Length; j++)
                {
                    record.CadastralPoint += fields[i++];
                }

                // The origin offset is added after the terminator test, so the terminator is
                // compared against the unshifted values from the file.
                if (LocalStringOption.IsUsingOrigin)
                {
                    record.Vector.X += LocalStringOption.OriginX;
                    record.Vector.Y += LocalStringOption.OriginY;
                }
                _records.Add(record);
            }
            return false;
        }

        /// <summary>
        /// GetCoordinate and the array methods index _records directly, so an invalid index raises
        /// the list's ArgumentOutOfRangeException instead of GenioException.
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
        /// Packs X, Y and Z per record into one flat array, with record i in slots 3i to 3i+2.
        /// Example: two records give six doubles, and the second record fills slots 3, 4 and 5.
        /// </summary>
        public override double[] GetCoordinateArray()
        {
            var array = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++)
            {
                array[j] = _records[i].Vector.X;
                array[j + 1] = _records[i].Vector.Y;
                array[j + 2] = _records[i].Vector.Z;
                j += 3;
            }
            return array;
        }

        public override double[] GetCoordinateArray(double defaultZ)
        {
            var array = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++)
            {
                var z = _records[i].Vector.Z;
                if (z == -999d || z == -999.9)
                    z = defaultZ;

                array[j] = _records[i].Vector.X;
                array[j + 1] = _records[i].Vector.Y;
                array[j + 2] = z;
                j += 3;
            }
            return array;
        }

        public override double[] GetAbsCoordinateArray()
        {
            var array = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++)
            {
                array[j] = Math.Abs(_records[i].Vector.X);
                array[j + 1] = Math.Abs(_records[i].Vector.Y);
                array[j + 2] = _records[i].Vector.Z;
                j += 3;
            }
            return array;
        }

        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            var array = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++)
            {
                var z = _records[i].Vector.Z;
                if (z == -999d || z == -999.9)
                    z = defaultZ;

                array[j] = Math.Abs(_records[i].Vector.X);
                array[j + 1] = Math.Abs(_records[i].Vector.Y);
                array[j + 2] = z;
                j += 3;
            }
            return array;
        }

        /// <summary>
        /// The decision is handed to CanBuildPointString with the target and the current record
        /// count.
        /// </summary>
        public override bool CanBuild(GenioBuildTarget target)
        {
            return CanBuildPointString(target, _records.Count);
        }

        /// <summary>
        /// Appends the record exactly as given and returns the new count; unlike ConvertFields, it
        /// applies no origin offset.
        /// </summary>
        public int AddRecord(Record record)
        {
            _records.Add(record);
            return _records.Count;
        }

        public struct Record
        {
            public Vec3D Vector;
            public double SymRefBearing;
            public string SurveyPoint;
            public string FeatureCode;
            public string CadastralPoint;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// Mass Haul String type element.
    /// </summary>
    public class GenioMassHaulString : GenioElement
    {

        /// <summary>
        /// Stores Mass Haul String terminator.
        /// </summary>
        private Vec2D _terminator;

        /// <summary>
        /// Gets a <see cref="GenioElementType"/> that contains a Mass Haul String type element.
        /// </summary>
        /// <value><see cref="GenioElementType"/> that contains Mass Haul String type element.</value>
        public override GenioElementType ElementType
        {
            get
            {
                return GenioElementType.MXMassHaulString;
            }
        }

        /// <summary>
        /// Checks whether the element is supported.
        /// </summary>
        /// <value><b>True</b> if this element is supported; otherwise, <b>false</b>.</value>
        public override bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the number of <see cref="GenioMassHaulString.Record"/> of this element.
        /// </summary>
        /// <value>Number of <see cref="GenioMassHaulString.Record"/> of this element.</value>
        public override int RecordCount
        {
            get
            {
                return _records.Count;
            }
        }

        /// <summary>
        /// Gets the 2D <see cref="Boundary"/> of this element.
        /// </summary>
        /// <value><see cref="Boundary"/> of this element.</value>
        public override Boundary Boundary2D
        {
            get
            {
                // An empty element has no boundary and returns null rather than an empty Boundary.
                if (_records.Count == 0)
                    return null;

                Boundary b = new Boundary();
                foreach (Record theRecord in _records)
                    b.Apply(theRecord.Vector.AbsXAbsYRegularZ);

                return b;
            }
        }

        /// <summary>
        /// Gets the <see cref="GenioMassHaulString.Record"/> at the specified index.
        /// <para>Can be used to access elements without using an enumerator.</para>
        /// </summary>
        /// <value><see cref="GenioMassHaulString.Record"/> at the specified index.</value>
        public Record this[int index]
        {
            get
            {
                // This indexer throws a GenioException for a bad index, while GetCoordinate relies
                // on the list's own range check.
                if ((index >= _records.Count) || (index < 0))
                    throw new GenioException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"), GenioErrorReason.GenioElement, this);

                return _records[index];
            }
        }

        /// <summary>
        /// Stores <see cref="GenioMassHaulString.Record"/> objects.
        /// </summary>
        private readonly List<Record> _records = new List<Record>();

        /// <summary>
        /// This structure contains a MassHaulString Record parameteres.
        /// </summary>
        public struct Record
        {
            /// <summary>
            /// Mass Haul String Chainage.
            /// </summary>
            /// <value>Chainage value.</value>
            public double Chainage;
            /// <summary>
            /// Mass Haul String Cut Volume.
            /// </summary>
            /// <value>Cut Volume value.</value>
            public double CutVolume;
            /// <summary>
            /// Mass Haul String Fill Volume.
            /// </summary>
            /// <value>Fill Volume value.</value>
            public double FillVolume;
            /// <summary>
            /// Mass Haul String Vector.
            /// </summary>
            /// <value>X, Y, Z value.</value>
            public Vec3D Vector;
            /// <summary>
            /// Mass Haul String Volume1.
            /// </summary>
            /// <value>Volume1 value.</value>
            public double Volume1;
            /// <summary>
            /// Mass Haul String Volume2.
            /// </summary>
            /// <value>Volume2 value.</value>
            public double Volume2;
            /// <summary>
            /// Mass Haul String Volume3.
            /// </summary>
            /// <value>Volume3 value.</value>
            public double Volume3;
            /// <summary>
            /// Mass Haul String Volume4.
            /// </summary>
            /// <value>Volume4 value.</value>
            public double Volume4;
        }

        /// <summary>
        /// Creates an instance of <see cref="GenioMassHaulString"/>.
        /// </summary>
        public GenioMassHaulString() { }

        /// <summary>
        /// Creates an instance of <see cref="GenioMassHaulString"/> with a <see cref="OptionString"/>.
        /// </summary>
        /// <param name="option"><see cref="OptionString"/> instance.</param>
        public GenioMassHaulString(OptionString option) : base(option) { }

        /// <summary>
        /// Removes all records, clears values.
        /// </summary>
        /// <param name="clearListItems">Cleares Mass Haul String Records when <b>True</b>.</param>
        public override void Clear(bool clearListItems)
        {
            _records.Clear();
            base.Clear(clearListItems);
        }

        /// <summary>
        /// Reads a Mass Haul String element.
        /// </summary>
        /// <param name="fileName">The file to open for reading.</param>
        /// <returns><b>True</b>g for success, <b>false</b> otherwise.</returns>
        public override bool Read(string fileName)
        {
            // Records are cleared first so a second Read never appends to the points of an earlier
            // one.
            Clear(false);
            CreateElementReader(fileName);

            // The terminator is built before ReadFields because ConvertFields compares every X, Y
            // pair against it.
            _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);
            // ReadFields calls ConvertFields with the split fields, and its result decides whether
            // discontinuities are built below.
            LocalIsValidRead = ReadFields(ConvertFields);

            // The reader is closed whether or not the read succeeded, before any records are
            // processed.
            CloseReader();

            if (LocalIsValidRead)
            {
                // Discontinuities are only worked out after a valid read, from the records already
                // offset by the origin.
                CreateDiscontinuities();
            }

            return LocalIsValidRead;
        }

        /// <summary>
        /// Each record takes ten fields in order: X, Y, Z, chainage, fill, cut and Volume1 to
        /// Volume4. The array must hold whole groups of ten, except that a group may stop after X
        /// and Y when they form the terminator. Returns true as soon as the terminator is met and
        /// false when the fields run out without one.
        /// </summary>
        internal bool ConvertFields(ref String[] fields)
        {
            for (int i = 0; i < fields.Length; )
            {
                Record theRecord = new Record
                {
                    Vector =
                    {
                        X = Conversion.GetGenioDouble(fields[i++].Trim()),
                        Y = Conversion.GetGenioDouble(fields[i++].Trim())
                    }
                };

                // The terminator is tested on the raw X and Y, before the origin offset, and
                // before any further field is read, so a terminator row needs only two fields.
                if (Conversion.IsTerminator(theRecord.Vector, _terminator))
                {
                    return true;
                }

                // Fill volume comes before cut volume in the field order.
                theRecord.Vector.Z = Conversion.GetGenioDouble(fields[i++].Trim());
                theRecord.Chainage = Conversion.GetGenioDouble(fields[i++].Trim());
                theRecord.FillVolume = Conversion.GetGenioDouble(fields[i++].Trim());
                theRecord.CutVolume = Conversion.GetGenioDouble(fields[i++].Trim());
                theRecord.Volume1 = Conversion.GetGenioDouble(fields[i++].Trim());
                theRecord.Volume2 = Conversion.GetGenioDouble(fields[i++].Trim());
                theRecord.Volume3 = Conversion.GetGenioDouble(fields[i++].Trim());
                theRecord.Volume4 = Conversion.GetGenioDouble(fields[i++].Trim());

                // The origin shift touches only X and Y, and keeps their sign. For example, with the
                // origin at (1000, 2000), a raw point (5, -3) is stored as (1005, -2003). Z and all
                // the volumes stay as read.
                if (LocalStringOption.IsUsingOrigin)
                {
                    theRecord.Vector.X = LocalStringOption.ShiftX(theRecord.Vector.X);
                    theRecord.Vector.Y = LocalStringOption.ShiftY(theRecord.Vector.Y);
                }

                _records.Add(theRecord);
            }

            return false;
        }

        /// <summary>
        /// Calculates Mass Haul String discontinuities.
        /// </summary>
        private void CreateDiscontinuities()
        {
            // With no records, the discontinuity fields are left unchanged.
            if (_records.Count == 0)
                return;

            LocalDiscontinuityCount = 0;

            // There is one discontinuity entry per record, so its index matches the record index.
            LocalDiscontinuities = new GenioDiscontinuity[_records.Count];
            for (int i = 0; i < _records.Count; i++)
            {
                LocalDiscontinuities[i] = Conversion.GetGenioDiscontinuityType(_records[i].Vector.X, _records[i].Vector.Y);
                if (LocalDiscontinuities[i] == GenioDiscontinuity.Start)
                {
                    // Only Start entries are counted, so the count is the number of Start markers,
                    // not the number of entries.
                    LocalDiscontinuityCount++;
                }
            }
        }

        /// <summary>
        /// Gets the record <see cref="Vec3D"/> at the specified index.
        /// </summary>
        /// <param name="index">The index of <see cref="GenioMassHaulString.Record"/> to get.</param>
        /// <returns><see cref="Vec3D"/> of <see cref="GenioMassHaulString.Record"/>.</returns>
        public override Vec3D GetCoordinate(int index)
        {
            return _records[index].Vector;
        }

        /// <summary>
        /// Gets the absolute record <see cref="Vec3D"/> at the specified index.
        /// </summary>
        /// <param name="index">The index of <see cref="GenioMassHaulString.Record"/> to get.</param>
        /// <returns>Absolute <see cref="Vec3D"/> of <see cref="GenioMassHaulString.Record"/>.</returns>
        public override Vec3D GetAbsCoordinate(int index)
        {
            // Only X and Y lose their sign here; Z keeps its sign.
            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), _records[index].Vector.Z);
        }

        /// <summary>
        /// Gets the absolute record <see cref="Vec3D"/> at the specified index. The supplied value will
        /// be used for Z if the element has no meaningful value.
        /// </summary>
        /// <param name="index">The index of <see cref="GenioMassHaulString.Record"/> to get.</param>
        /// <param name="defaultZ">Default Z value.</param>
        /// <returns>Absolute <see cref="Vec3D"/> of <see cref="GenioMassHaulString.Record"/> with default Z value.</returns>
        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = _records[index].Vector.Z;
            // Both -999 and -999.9 are treated as "no height" and replaced by defaultZ. This is an
            // exact floating-point match, so a value such as -999.90001 is kept as it is.
            if ((z == -999d) || (z == -999.9))
                z = defaultZ;

            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), z);
        }

        /// <summary>
        /// Creates an array of record coordinates.
        /// </summary>
        /// <returns>X, Y, Z array of <see cref="GenioMassHaulString.Record"/>.</returns>
        public override double[] GetCoordinateArray()
        {
            // The array is flat, with three doubles per record in the order X, Y, Z. For example,
            // 4 records give 12 doubles. This class does not drop a repeated closing point the way
            // the other string types do.
            double[] coords = new double[_records.Count * 3];

            for (int i = 0, index = 0; i < _records.Count; i++)
            {
                coords[index] = _records[i].Vector.X;
                coords[index + 1] = _records[i].Vector.Y;
                coords[index + 2] = _records[i].Vector.Z;

                index += 3;
            }

            return coords;
        }

        /// <summary>
        /// Creates an array of record coordinates. The supplied Z value replaces the
        /// no data value defined in the header if present and applicable for the string type.
        /// </summary>
        /// <param name="defaultZ">The supplied Z value.</param>
        /// <returns>Array of X, Y, Z <see cref="GenioMassHaulString.Record"/>.</returns>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            double[] coords = new double[_records.Count * 3];

            for (int i = 0, index = 0; i < _records.Count; i++)
            {
                double z = _records[i].Vector.Z;
                if ((z == -999d) || (z == -999.9))
                    z = defaultZ;

                coords[index] = _records[i].Vector.X;
                coords[index + 1] = _records[i].Vector.Y;
                coords[index + 2] = z;

                index += 3;
            }

            return coords;
        }

        /// <summary>
        /// Gets an absolute array of record coordinates.
        /// </summary>
        /// <returns>X, Y, Z array of <see cref="GenioMassHaulString.Record"/>.</returns>
        public override double[] GetAbsCoordinateArray()
        {
            double[] coords = new double[_records.Count * 3];

            for (int i = 0, index = 0; i < _records.Count; i++)
            {
                coords[index] = Math.Abs(_records[i].Vector.X);
                coords[index + 1] = Math.Abs(_records[i].Vector.Y);
                coords[index + 2] = _records[i].Vector.Z;

                index += 3;
            }

            return coords;
        }

        /// <summary>
        /// Gets an absolute array of record coordinates. The supplied Z value replaces the
        /// no data value defined in the header if present and applicable for the string type.
        /// </summary>
        /// <param name="defaultZ">The supplied Z value.</param>
        /// <returns>An array of X, Y, Z <see cref="GenioMassHaulString.Record"/>.</returns>
        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            double[] coords = new double[_records.Count * 3];

            for (int i = 0, index = 0; i < _records.Count; i++)
            {
                double z = _records[i].Vector.Z;
                if ((z == -999d) || (z == -999.9))
                    z = defaultZ;

                coords[index] = Math.Abs(_records[i].Vector.X);
                coords[index + 1] = Math.Abs(_records[i].Vector.Y);
                coords[index + 2] = z;

                index += 3;
            }

            return coords;
        }

        /// <summary>
        /// Checks whether a Mass Haul String element can be built for the specified target.
        /// </summary>
        /// <param name="target">The specified target.</param>
        /// <returns><b>True</b> if build is possible; otherwise, <b>false</b>.</returns>
        public override bool CanBuild(GenioBuildTarget target)
        {
            // Buildability depends only on the record count, not on closure or discontinuities.
            return CanBuildLineString(_records.Count);
        }

        /// <summary>
        /// Adds a <see cref="GenioMassHaulString.Record"/>.
        /// </summary>
        /// <param name="record">The <see cref="GenioMassHaulString.Record"/>.</param>
        /// <returns>Total number of records.</returns>
        public int AddRecord(Record record)
        {
            // Unlike Read, this neither applies the origin offset nor updates discontinuities.
            _records.Add(record);
            return _records.Count;
        }
    }
}

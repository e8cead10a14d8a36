using System;
using System.Collections.Generic;
using System.Text;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// Long Section String type element.
    /// </summary>
    public class GenioLongSectionString : GenioElement
    {

        /// <summary>
        /// Stores Long Section String terminator.
        /// </summary>
        private Vec2D _terminator;

        /// <summary>
        /// Gets a <see cref="GenioElementType"/> that contains a Long Section String type element.
        /// </summary>
        /// <value><see cref="GenioElementType"/> that contains Long Section String type element.</value>
        public override GenioElementType ElementType
        {
            get
            {
                return GenioElementType.MXLongSectionString;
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
        /// Gets the number of <see cref="GenioLongSectionString.Record"/> of this element.
        /// </summary>
        /// <value>Number of <see cref="GenioLongSectionString.Record"/> of this element.</value>
        public override int RecordCount
        {
            get
            {
                return _records.Count;
            }
        }

        /// <summary>
        /// Gets a value that indicates whether the element is closed.
        /// </summary>
        /// <value><b>True</b> if this element is closed and not a discontinuity string; otherwise, <b>false</b>.</value>
        public override bool IsClosed
        {
            get
            {
                // A string with any discontinuity is never reported as closed, even if its ends
                // meet. Closure requires the first and last vectors to be equal, including Z.
                if ((_records.Count == 0) || (LocalDiscontinuityCount != 0))
                    return false;

                // A single record counts as closed, since it is both the first and the last.
                return (_records[0].Vector == _records[_records.Count - 1].Vector);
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
                // Returns null when there are no records. Points are applied with absolute X and
                // Y.
                if (_records.Count == 0)
                    return null;

                Boundary b = new Boundary();
                foreach (Record theRecord in _records)
                    b.Apply(theRecord.Vector.AbsXAbsYRegularZ);

                return b;
            }
        }

        /// <summary>
        /// Gets the <see cref="GenioLongSectionString.Record"/> at the specified index.
        /// <para>Can be used to access elements without using an enumerator.</para>
        /// </summary>
        /// <value><see cref="GenioLongSectionString.Record"/> at the specified index.</value>
        public Record this[int index]
        {
            get
            {
                // Out-of-range access throws a GenioException, while the Get methods rely on the
                // list's own exception.
                if ((index >= _records.Count) || (index < 0))
                    throw new GenioException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"), GenioErrorReason.GenioElement, this);

                return _records[index];
            }
        }

        /// <summary>
        /// Stores <see cref="GenioLongSectionString.Record"/> objects.
        /// </summary>
        private readonly List<Record> _records = new List<Record>();

        /// <summary>
        /// This structure contains a LongSectionString Record parameteres.
        /// </summary>
        public struct Record
        {
            /// <summary>
            /// Long Section String Distance.
            /// </summary>
            /// <value>Distance value.</value>
            public double Distance;
            /// <summary>
            /// Long Section String IntersectingString.
            /// </summary>
            /// <value>IntersectingString value.</value>
            public string IntersectingString;
            /// <summary>
            /// Long Section String Vector.
            /// </summary>
            /// <value>X, Y, Z value.</value>
            public Vec3D Vector;
        }

        /// <summary>
        /// Creates an instance of <see cref="GenioLongSectionString"/>.
        /// </summary>
        public GenioLongSectionString() { }

        /// <summary>
        /// Creates an instance of <see cref="GenioLongSectionString"/> with a <see cref="OptionString"/>.
        /// </summary>
        /// <param name="option"><see cref="OptionString"/> instance.</param>
        public GenioLongSectionString(OptionString option) : base(option) { }

        /// <summary>
        /// Removes all records, clears values.
        /// </summary>
        /// <param name="clearListItems">Cleares Long Section String Records when <b>True</b>.</param>
        public override void Clear(bool clearListItems)
        {
            _records.Clear();
            base.Clear(clearListItems);
        }

        /// <summary>
        /// Reads a Long Section String element.
        /// </summary>
        /// <param name="fileName">The file to open for reading.</param>
        /// <returns><b>True</b>g for success, <b>false</b> otherwise.</returns>
        public override bool Read(string fileName)
        {
            // Any earlier records are cleared, so reading again replaces them rather than adding
            // to them.
            Clear(false);
            CreateElementReader(fileName);

            // The terminator must be in place before ReadFields, because ConvertFields checks each
            // X, Y pair against it.
            _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);
            LocalIsValidRead = ReadFields(ConvertFields);

            // The reader is closed on both success and failure, before discontinuities are worked
            // out.
            CloseReader();

            if (LocalIsValidRead)
            {
                // This must run before IsClosed is used, because IsClosed depends on
                // LocalDiscontinuityCount.
                CreateDiscontinuities();
            }

            return LocalIsValidRead;
        }

        /// <summary>
        /// Each record takes five fields: X, Y, Z, distance and the intersecting string name. The
        /// array must hold whole groups of five, except that a group may stop after a terminator X,
        /// Y pair. Returns true at the terminator and false if the fields end without one.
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

                // The terminator is matched on the raw X and Y, before the origin offset, so its
                // values are in file coordinates.
                if (Conversion.IsTerminator(theRecord.Vector, _terminator))
                {
                    return true;
                }

                theRecord.Vector.Z = Conversion.GetGenioDouble(fields[i++].Trim());
                theRecord.Distance = Conversion.GetGenioDouble(fields[i++].Trim());
                // The intersecting string is stored exactly as read, without the Trim applied to
                // the numeric fields.
                theRecord.IntersectingString = fields[i++];

                // Only X and Y are shifted by the origin. For example, with the origin at (100,
                // 50), the point (2, 3) becomes (102, 53).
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
        /// Calculates Long Section String discontinuities.
        /// </summary>
        private void CreateDiscontinuities()
        {
            // When there are no records, the existing discontinuity state is left as it is.
            if (_records.Count == 0)
                return;

            LocalDiscontinuityCount = 0;

            // There is one entry per record, in record order. The count below includes only Start
            // entries.
            LocalDiscontinuities = new GenioDiscontinuity[_records.Count];
            for (int i = 0; i < _records.Count; i++)
            {
                LocalDiscontinuities[i] = Conversion.GetGenioDiscontinuityType(_records[i].Vector.X, _records[i].Vector.Y);
                if (LocalDiscontinuities[i] == GenioDiscontinuity.Start)
                {
                    LocalDiscontinuityCount++;
                }
            }
        }

        /// <summary>
        /// Gets the record <see cref="Vec3D"/> at the specified index.
        /// </summary>
        /// <param name="index">The index of <see cref="GenioLongSectionString.Record"/> to get.</param>
        /// <returns><see cref="Vec3D"/> of <see cref="GenioLongSectionString.Record"/>.</returns>
        public override Vec3D GetCoordinate(int index)
        {
            return _records[index].Vector;
        }

        /// <summary>
        /// Gets the absolute record <see cref="Vec3D"/> at the specified index.
        /// </summary>
        /// <param name="index">The index of <see cref="GenioLongSectionString.Record"/> to get.</param>
        /// <returns>Absolute <see cref="Vec3D"/> of <see cref="GenioLongSectionString.Record"/>.</returns>
        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), _records[index].Vector.Z);
        }

        /// <summary>
        /// Gets the absolute record <see cref="Vec3D"/> at the specified index. The supplied value will
        /// be used for Z if the element has no meaningful value.
        /// </summary>
        /// <param name="index">The index of <see cref="GenioLongSectionString.Record"/> to get.</param>
        /// <param name="defaultZ">Default Z value.</param>
        /// <returns>Absolute <see cref="Vec3D"/> of <see cref="GenioLongSectionString.Record"/> with default Z value.</returns>
        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = _records[index].Vector.Z;
            // -999 and -999.9 are treated as "no height" and replaced by defaultZ, using exact
            // comparison only.
            if ((z == -999d) || (z == -999.9))
                z = defaultZ;

            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), z);
        }

        /// <summary>
        /// Creates an array of record coordinates.
        /// </summary>
        /// <returns>X, Y, Z array of <see cref="GenioLongSectionString.Record"/>.</returns>
        public override double[] GetCoordinateArray()
        {
            int length = _records.Count;
            // When the string is closed, the last record repeats the first, so it is left out. For
            // example, 5 records that close give 4 points, which is 12 doubles.
            if (IsClosed)
                --length;

            double[] coords = new double[length * 3];

            for (int i = 0, index = 0; i < length; i++)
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
        /// <returns>Array of X, Y, Z <see cref="GenioLongSectionString.Record"/>.</returns>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            int length = _records.Count;
            // The closing duplicate is dropped here exactly as in GetCoordinateArray, so both
            // overloads return the same point count.
            if (IsClosed)
                --length;

            double[] coords = new double[length * 3];

            for (int i = 0, index = 0; i < length; i++)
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
        /// <returns>X, Y, Z array of <see cref="GenioLongSectionString.Record"/>.</returns>
        public override double[] GetAbsCoordinateArray()
        {
            int length = _records.Count;
            // The repeated last point of a closed string is skipped. X and Y lose their sign,
            // while Z keeps it.
            if (IsClosed)
                --length;

            double[] coords = new double[length * 3];

            for (int i = 0, index = 0; i < length; i++)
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
        /// <returns>An array of X, Y, Z <see cref="GenioLongSectionString.Record"/>.</returns>
        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            int length = _records.Count;
            // The point count is the same as in the other array methods: the record count, less
            // one when the string is closed.
            if (IsClosed)
                --length;

            double[] coords = new double[length * 3];

            for (int i = 0, index = 0; i < length; i++)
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
        /// Checks whether a Long Section String element can be built for the specified target.
        /// </summary>
        /// <param name="target">The specified target.</param>
        /// <returns><b>True</b> if build is possible; otherwise, <b>false</b>.</returns>
        public override bool CanBuild(GenioBuildTarget target)
        {
            // Closure is passed on so that building can take the shortened point list into
            // account.
            return CanBuildDiscontinuityString(target, _records.Count, IsClosed);
        }

        /// <summary>
        /// Adds a <see cref="GenioLongSectionString.Record"/>.
        /// </summary>
        /// <param name="record">The <see cref="GenioLongSectionString.Record"/>.</param>
        /// <returns>Total number of records.</returns>
        public int AddRecord(Record record)
        {
            // This bypasses the origin offset and does not refresh the discontinuity data, so
            // IsClosed uses the count from the last Read.
            _records.Add(record);
            return _records.Count;
        }
    }
}

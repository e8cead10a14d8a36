using System;
using System.Collections.Generic;
using System.Text;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// Interface String type element.
    /// </summary>
    public class GenioInterfaceString : GenioElement
    {

        /// <summary>
        /// Stores Interface String terminator.
        /// </summary>
        private Vec2D _terminator;

        /// <summary>
        /// Gets a <see cref="GenioElementType"/> that contains a Interface String type element.
        /// </summary>
        /// <value><see cref="GenioElementType"/> that contains Interface String type element.</value>
        public override GenioElementType ElementType
        {
            get
            {
                return GenioElementType.MXInterfaceString;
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
        /// Gets the number of <see cref="GenioInterfaceString.Record"/> of this element.
        /// </summary>
        /// <value>Number of <see cref="GenioInterfaceString.Record"/> of this element.</value>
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
                // Any discontinuity rules out closure. Otherwise, the first and last vectors must
                // match exactly in X, Y and Z.
                if ((_records.Count == 0) || (LocalDiscontinuityCount != 0))
                    return false;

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
                // An empty element gives a null boundary. Extents use absolute X and Y.
                if (_records.Count == 0)
                    return null;

                Boundary b = new Boundary();
                foreach (Record theRecord in _records)
                    b.Apply(theRecord.Vector.AbsXAbsYRegularZ);

                return b;
            }
        }

        /// <summary>
        /// Gets the <see cref="GenioInterfaceString.Record"/> at the specified index.
        /// <para>Can be used to access elements without using an enumerator.</para>
        /// </summary>
        /// <value><see cref="GenioInterfaceString.Record"/> at the specified index.</value>
        public Record this[int index]
        {
            get
            {
                // This indexer checks both ends of the range and throws a GenioException instead
                // of the list's own exception.
                if ((index >= _records.Count) || (index < 0))
                    throw new GenioException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"), GenioErrorReason.GenioElement, this);

                return _records[index];
            }
        }

        /// <summary>
        /// Stores <see cref="GenioInterfaceString.Record"/> objects.
        /// </summary>
        private readonly List<Record> _records = new List<Record>();

        /// <summary>
        /// This structure contains a InterfaceString Record parameteres.
        /// </summary>
        public struct Record
        {
            /// <summary>
            /// Interface String Bearing.
            /// </summary>
            /// <value>Bearing value.</value>
            public double Bearing;
            /// <summary>
            /// Interface String Offset.
            /// </summary>
            /// <value>Offset value.</value>
            public double Offset;
            /// <summary>
            /// Interface String Vector.
            /// </summary>
            /// <value>X, Y, Z value.</value>
            public Vec3D Vector;
        }

        /// <summary>
        /// Creates an instance of <see cref="GenioInterfaceString"/>.
        /// </summary>
        public GenioInterfaceString() { }

        /// <summary>
        /// Creates an instance of <see cref="GenioInterfaceString"/> with a <see cref="OptionString"/>.
        /// </summary>
        /// <param name="option"><see cref="OptionString"/> instance.</param>
        public GenioInterfaceString(OptionString option) : base(option) { }

        /// <summary>
        /// Removes all records, clears values.
        /// </summary>
        /// <param name="clearListItems">Cleares Interface String Records when <b>True</b>.</param>
        public override void Clear(bool clearListItems)
        {
            _records.Clear();
            base.Clear(clearListItems);
        }

        /// <summary>
        /// Reads a Interface String element.
        /// </summary>
        /// <param name="fileName">The file to open for reading.</param>
        /// <returns><b>True</b>g for success, <b>false</b> otherwise.</returns>
        public override bool Read(string fileName)
        {
            // Clearing first makes Read replace any earlier records rather than add to them.
            Clear(false);
            CreateElementReader(fileName);

            // The terminator must exist before ReadFields runs, because ConvertFields compares
            // each X, Y pair against it.
            _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);
            LocalIsValidRead = ReadFields(ConvertFields);

            // The reader is closed regardless of the result, before any discontinuity work starts.
            CloseReader();

            if (LocalIsValidRead)
            {
                // This runs only after a valid read. IsClosed and CanBuild depend on the count it
                // sets.
                CreateDiscontinuities();
            }

            return LocalIsValidRead;
        }

        /// <summary>
        /// Each record takes five fields: X, Y, Z, offset and bearing. Offset comes before bearing,
        /// while the Record struct lists them the other way round. The array must hold whole groups
        /// of five, except that a group may stop after a terminator X, Y pair. Returns true at the
        /// terminator and false when the fields run out.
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

                // The terminator is compared before the origin is added, and before Z, offset or
                // bearing are read.
                if (Conversion.IsTerminator(theRecord.Vector, _terminator))
                {
                    return true;
                }

                theRecord.Vector.Z = Conversion.GetGenioDouble(fields[i++].Trim());
                theRecord.Offset = Conversion.GetGenioDouble(fields[i++].Trim());
                theRecord.Bearing = Conversion.GetGenioDouble(fields[i++].Trim());

                // Only X and Y are shifted; Z, offset and bearing are kept as read. For example,
                // with the origin at (10, 20), the point (-1, 4) becomes (-11, 24).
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
        /// Calculates Interface String  discontinuities.
        /// </summary>
        private void CreateDiscontinuities()
        {
            // No records means the discontinuity state is not touched.
            if (_records.Count == 0)
                return;

            LocalDiscontinuityCount = 0;

            // The array has the same length as the records, so entry i describes record i.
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
        /// <param name="index">The index of <see cref="GenioInterfaceString.Record"/> to get.</param>
        /// <returns><see cref="Vec3D"/> of <see cref="GenioInterfaceString.Record"/>.</returns>
        public override Vec3D GetCoordinate(int index)
        {
            return _records[index].Vector;
        }

        /// <summary>
        /// Gets the absolute record <see cref="Vec3D"/> at the specified index.
        /// </summary>
        /// <param name="index">The index of <see cref="GenioInterfaceString.Record"/> to get.</param>
        /// <returns>Absolute <see cref="Vec3D"/> of <see cref="GenioInterfaceString.Record"/>.</returns>
        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), _records[index].Vector.Z);
        }

        /// <summary>
        /// Gets the absolute record <see cref="Vec3D"/> at the specified index. The supplied value will
        /// be used for Z if the element has no meaningful value.
        /// </summary>
        /// <param name="index">The index of <see cref="GenioInterfaceString.Record"/> to get.</param>
        /// <param name="defaultZ">Default Z value.</param>
        /// <returns>Absolute <see cref="Vec3D"/> of <see cref="GenioInterfaceString.Record"/> with default Z value.</returns>
        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = _records[index].Vector.Z;
            // An exact match on -999 or -999.9 means "no height", and defaultZ is used instead.
            if ((z == -999d) || (z == -999.9))
                z = defaultZ;

            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), z);
        }

        /// <summary>
        /// Creates an array of record coordinates.
        /// </summary>
        /// <returns>X, Y, Z array of <see cref="GenioInterfaceString.Record"/>.</returns>
        public override double[] GetCoordinateArray()
        {
            int length = _records.Count;
            // A closed string stores its first point again at the end, so that copy is dropped.
            // For example, 6 records give 5 points, which is 15 doubles.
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
        /// <returns>Array of X, Y, Z <see cref="GenioInterfaceString.Record"/>.</returns>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            int length = _records.Count;
            // The same closing point is dropped here, keeping this overload the same length as the
            // one without defaultZ.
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
        /// <returns>X, Y, Z array of <see cref="GenioInterfaceString.Record"/>.</returns>
        public override double[] GetAbsCoordinateArray()
        {
            int length = _records.Count;
            // The absolute form skips the closing duplicate in the same way. Only X and Y become
            // positive.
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
        /// <returns>An array of X, Y, Z <see cref="GenioInterfaceString.Record"/>.</returns>
        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            int length = _records.Count;
            // The length matches the other array methods. Z values of -999 and -999.9 are replaced
            // by defaultZ.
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
        /// Checks whether a Interface String element can be built for the specified target.
        /// </summary>
        /// <param name="target">The specified target.</param>
        /// <returns><b>True</b> if build is possible; otherwise, <b>false</b>.</returns>
        public override bool CanBuild(GenioBuildTarget target)
        {
            // Closure is passed along because the coordinate arrays leave out the repeated end
            // point.
            return CanBuildDiscontinuityString(target, _records.Count, IsClosed);
        }

        /// <summary>
        /// Adds a <see cref="GenioInterfaceString.Record"/>.
        /// </summary>
        /// <param name="record">The <see cref="GenioInterfaceString.Record"/>.</param>
        /// <returns>Total number of records.</returns>
        public int AddRecord(Record record)
        {
            // Records added here get no origin shift, and the discontinuity data stays as set by
            // the last Read.
            _records.Add(record);
            return _records.Count;
        }
    }
}

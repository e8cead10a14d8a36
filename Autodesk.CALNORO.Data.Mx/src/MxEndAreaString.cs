using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    /// <summary>
    /// MX EndArea String element.
    /// </summary>
    public class MxEndAreaString : MxElement
    {
        /// <summary>
        /// Gets the <see cref="MxElementType"/> of the element.
        /// </summary>
        public override MxElementType ElementType
        {
            get { return MxElementType.MXEndAreaString; }
        }

        /// <summary>
        /// IsSupported is <c>true</c>.
        /// </summary>
        public override bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the number of records.
        /// </summary>
        public override int RecordCount
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// The records of the element that defines its geometry.
        /// </summary>
        private readonly List<Record> _records = new List<Record>();

        /// <summary>
        /// Returns the 2D boundary of the element.
        /// </summary>
        public override Boundary Boundary2D
        {
            get
            {
                if (_records.Count == 0) return null;
                Boundary boundary = new Boundary();
                foreach (Record record in _records)
                    boundary.Apply(record.Vector.AbsXAbsYRegularZ);
                return boundary;
            }
        }

        /// <summary>
        /// Gets the specified record.
        /// </summary>
        public Record this[int index]
        {
            get
            {
                if (index >= _records.Count || index < 0)
                {
                    throw new MxException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"),
                        MxErrorReason.MxElement, this);
                }
                return _records[index];
            }
        }  // Record[int]

        /// <summary>
        /// Initializes a new instance of the <see cref="MxEndAreaString"/> class.
        /// </summary>
        public MxEndAreaString()
        {
            Dimension = 10;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MxEndAreaString"/> class.
        /// </summary>
        /// <param name="name"><inheritdoc cref="Name"/></param>
        /// <param name="typeCode"><inheritdoc cref="TypeCode"/></param>
        /// <param name="numRecords"><inheritdoc cref="NumRecords"/></param>
        /// <param name="ownerChunkNumber"><inheritdoc cref="OwnerChunkNumber"/></param>
        /// <param name="dataChunkNumber"><inheritdoc cref="DataChunkNumber"/></param>
        /// <param name="dataOffset"><inheritdoc cref="DataOffset"/></param>
        /// <param name="fileOffset"><inheritdoc cref="FileOffset"/></param>
        /// <param name="subReference"><inheritdoc cref="SubReference"/></param>
        public MxEndAreaString(string name, int typeCode, int numRecords, int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset, string subReference)
            : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
        {
            SubReference = subReference;
            Dimension = 10;
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.Clear"/>
        /// </summary>
        /// <param name="clearListItems"><inheritdoc cref="MxElement.Clear"/></param>
        public override void Clear(bool clearListItems)
        {
            _records.Clear();
            base.Clear(clearListItems);
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.Read"/>
        /// </summary>
        /// <param name="fileStream"><inheritdoc cref="MxElement.Read"/></param>
        /// <param name="fileReader"><inheritdoc cref="MxElement.Read"/></param>
        /// <returns><inheritdoc cref="MxElement.Read"/></returns>
        public override bool Read(FileStream fileStream, BinaryReader fileReader)
        {
            Clear(false);

            // NumRecords * Dimension counts 8-byte values, not bytes, so it is compared with a
            // per-chunk value count. With NumRecords 30 and Dimension 10 this gives 300 values.
            long numBytes = NumRecords * Dimension;

            // DataChunkNumber is 1-based. Each chunk takes 2016 bytes in the file, so chunk 3
            // starts at byte 4032.
            int curChunk = DataChunkNumber - 1;
            int curChunkLocationX = 2016 * curChunk;
            // DataOffset is a 1-based index in 4-byte words inside the chunk. A DataOffset of 5
            // gives a byte offset of 16.
            int firstCoordinatePosition = 4 * (DataOffset - 1);
            // Only the first 2000 bytes of a chunk hold values, so this is how many doubles fit
            // after the start offset. An offset of 16 leaves (2000 - 16) / 8 = 248 values.
            int firstRecordChunkSize = (2000 - firstCoordinatePosition) / sizeof(double);
            bool spanningChunks = false;

            // Check if we need to use a different method in reading the EndAreaString,
            //   depending on if its Size exceeds the 2kB chunk size. 
            if (numBytes > firstRecordChunkSize) spanningChunks = true;

            // Move the position of the binary reader to the first value chunk.
            long curPos = (long)curChunkLocationX + (long)firstCoordinatePosition;
            fileStream.Seek(curPos, SeekOrigin.Begin);

            // If the record doesn't span chunks, simply read them all at once.
            if (!spanningChunks)
            {
                // The records fit in the first chunk, so they are read in one contiguous pass with
                // no chunk seeks.
                for (int i = 0; i < NumRecords; i++)
                {
                    Record record = new Record
                        {
                        Vector =
                            {
                            X = fileReader.ReadDouble(),
                            Y = fileReader.ReadDouble(),
                            Z = fileReader.ReadDouble()
                            },
                        Chainage = fileReader.ReadDouble(),
                        Cut = fileReader.ReadDouble(),
                        Fill = fileReader.ReadDouble()
                    };
                    // Seek the rest of the 4 unknown values.
                    for (int j = 0; j < 4; j++) fileReader.ReadDouble();

                    _records.Add(record);
                }
            }
            else
            {
                // Otherwise, read them in chunks of 250 values per chunk.

                // Collection of doubles.
                List<double> recordData = new List<double>(Dimension);
                long numValuesRead = 0;
                int curRecordDimensionCount = 0;
                // Records can break across chunk boundaries. Values are gathered one by one and a
                // record is built only once Dimension values have been read, whichever chunk they
                // came from.
                while (true)
                {
                    // First gather number of values on current curChunk.  (Max 250)
                    for (int i = 0; i < firstRecordChunkSize; i++)
                    {
                        recordData.Add(fileReader.ReadDouble());
                        curRecordDimensionCount += 1;
                        numValuesRead += 1;

                        // Check if we have finished reading in a single point.
                        if (curRecordDimensionCount == Dimension)
                        {
                            // Only the first 6 of the 10 values are kept. Values 7 to 10 fill
                            // recordData and are then thrown away when it is cleared.
                            Record record = default(Record);
                            record.Vector.X = recordData[0];
                            record.Vector.Y = recordData[1];
                            record.Vector.Z = recordData[2];
                            record.Chainage = recordData[3];
                            record.Cut = recordData[4];
                            record.Fill = recordData[5];
                            _records.Add(record);

                            // Clear list and reset curRecordDimension
                            recordData.Clear();
                            curRecordDimensionCount = 0;
                        }
                    }

                    // Break if all the records have been read in.
                    if (numValuesRead == numBytes)
                        break;

                    curChunk += 1;
                    // Every chunk after the first is read from its start, skipping the 16 trailing
                    // bytes of the chunk before it.
                    curChunkLocationX = 2016 * curChunk;
                    fileStream.Seek(curChunkLocationX, SeekOrigin.Begin);

                    // A full chunk holds 2000 / 8 = 250 values. The last chunk reads only what is
                    // left, for example 300 - 248 = 52 values.
                    firstRecordChunkSize = 250;
                    if (numBytes - numValuesRead <= 250)
                        firstRecordChunkSize = (int)(numBytes - numValuesRead);
                }
            }
            // Discontinuities are rebuilt from the new records after every read, so they never
            // reflect an earlier read.
            CreateDiscontinuities();
            IsValidRead = true;

            return IsValidRead;
        }

        /// <summary>
        /// Creates the discontinuities locally stored in the <see cref="MxElement.LocalDiscontinuities"/>
        /// array.
        /// </summary>
        private void CreateDiscontinuities()
        {
            // With no records, LocalDiscontinuities and LocalDiscontinuityCount stay as Clear left
            // them.
            if (_records.Count == 0)
                return;

            LocalDiscontinuityCount = 0;
            LocalDiscontinuities = new MxDiscontinuity[_records.Count];
            for (int i = 0; i < _records.Count; i++)
            {
                // Each point's discontinuity type comes from its signed X and Y. This is why the
                // coordinate getters keep the sign unless an Abs variant is asked for.
                LocalDiscontinuities[i] = 
                    Conversion.GetMxDiscontinuityType(_records[i].Vector.X, _records[i].Vector.Y);
                // Only Start entries are counted, so the count is the number of breaks, not the
                // number of flagged points.
                if (LocalDiscontinuities[i] == MxDiscontinuity.Start)
                    LocalDiscontinuityCount++;
            }
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetCoordinate"/>
        /// </summary>
        /// <param name="index"><inheritdoc cref="MxElement.GetCoordinate"/></param>
        /// <returns><inheritdoc cref="MxElement.GetCoordinate"/></returns>
        public override Vec3D GetCoordinate(int index)
        {
            return _records[index].Vector;
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetAbsCoordinate(int)"/>
        /// </summary>
        /// <param name="index"><inheritdoc cref="MxElement.GetAbsCoordinate(int)"/></param>
        /// <returns><inheritdoc cref="MxElement.GetAbsCoordinate(int)"/></returns>
        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(Math.Abs(_records[index].Vector.X),
                Math.Abs(_records[index].Vector.Y), _records[index].Vector.Z);
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetAbsCoordinate(int,double)"/>
        /// </summary>
        /// <param name="index"><inheritdoc cref="MxElement.GetAbsCoordinate(int,double)"/></param>
        /// <param name="defaultZ"><inheritdoc cref="MxElement.GetAbsCoordinate(int,double)"/></param>
        /// <returns><inheritdoc cref="MxElement.GetAbsCoordinate(int,double)"/></returns>
        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z;
            // A Z of -999.0 or -999.9 is taken as a missing level and replaced by defaultZ. Exact
            // comparison works here because the value is read straight from the file.
            if ((z = _records[index].Vector.Z) == -999.0 || z == -999.9) z = defaultZ;
            return new Vec3D(Math.Abs(_records[index].Vector.X),
                Math.Abs(_records[index].Vector.Y), z);
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetCoordinateArray"/>
        /// </summary>
        /// <returns><inheritdoc cref="MxElement.GetCoordinateArray"/></returns>
        public override double[] GetCoordinateArray()
        {
            var points = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; ++i)
            {
                points[j] = _records[i].Vector.X;
                points[j + 1] = _records[i].Vector.Y;
                points[j + 2] = _records[i].Vector.Z;
                j += 3;
            }

            return points;
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetCoordinateArray(double)"/>
        /// </summary>
        /// <param name="defaultZ"><inheritdoc cref="MxElement.GetAbsCoordinateArray(double)"/></param>
        /// <returns><inheritdoc cref="MxElement.GetCoordinateArray(double)"/></returns>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            double[] points = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; ++i)
            {
                double z;
                if ((z = _records[i].Vector.Z) == -999.0 || z == -999.9) z = defaultZ;
                points[j] = _records[i].Vector.X;
                points[j + 1] = _records[i].Vector.Y;
                points[j + 2] = z;
                j += 3;
            }

            return points;
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetAbsCoordinateArray"/>
        /// </summary>
        /// <returns><inheritdoc cref="MxElement.GetAbsCoordinateArray"/></returns>
        public override double[] GetAbsCoordinateArray()
        {
            var points = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; ++i)
            {
                points[j] = Math.Abs(_records[i].Vector.X);
                points[j + 1] = Math.Abs(_records[i].Vector.Y);
                points[j + 2] = _records[i].Vector.Z;
                j += 3;
            }

            return points;
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetAbsCoordinateArray(double)"/>
        /// </summary>
        /// <param name="defaultZ"><inheritdoc cref="MxElement.GetAbsCoordinateArray(double)"/></param>
        /// <returns><inheritdoc cref="MxElement.GetAbsCoordinateArray(double)"/></returns>
        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            double[] points = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; ++i)
            {
                double z;
                if ((z = _records[i].Vector.Z) == -999.0 || z == -999.9) z = defaultZ;
                points[j] = Math.Abs(_records[i].Vector.X);
                points[j + 1] = Math.Abs(_records[i].Vector.Y);
                points[j + 2] = z;
                j += 3;
            }

            return points;
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.CanBuild"/>
        /// </summary>
        /// <param name="target">The target to build</param>
        /// <returns><inheritdoc cref="MxElement.CanBuild"/></returns>
        public override bool CanBuild(MxBuildTarget target)
        {
            // The end-area string is judged as a plain line string whatever the target, so target
            // is not used here.
            return CanBuildLineString(_records.Count);
        }

        /// <summary>
        /// Adds a record that defines the End Area String geometry.
        /// </summary>
        /// <returns>The added record index as the index plus 1.</returns>
        public int AddRecord(Record record)
        {
            _records.Add(record);
            // This returns the new count, which is the 0-based index of the added record plus 1.
            return _records.Count;
        }

        /// <summary>
        /// Structure class used for reading the End Area String.
        /// </summary>
        public struct Record
        {
            /// <summary>
            /// Chainage of the record.
            /// </summary>
            public double Chainage;

            /// <summary>
            /// Cut value.
            /// </summary>
            public double Cut;

            /// <summary>
            /// Fill value.
            /// </summary>
            public double Fill;

            /// <summary>
            /// Point vector (X, Y, Z).
            /// </summary>
            public Vec3D Vector;
        }  // class Mx.EndAreaString.Record
    }  // class Mx.EndAreaString
}  // namespace Autodesk.CALNORO.Data.Mx

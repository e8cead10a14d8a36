using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    /// <summary>
    /// MX FeatureString element.
    /// </summary>
    public class MxFeatureString : MxElement
    {
        /// <summary>
        /// Gets the <see cref="MxElementType"/> of the element.
        /// </summary>
        public override MxElementType ElementType
        {
            get { return MxElementType.MXFeatureString; }
        }

        /// <summary>
        /// IsSupported is <c>true</c>.
        /// </summary>
        public override bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// The number of records of the element that defines its geometry.
        /// </summary>
        public override int RecordCount
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// If the element is closed.
        /// </summary>
        public override bool IsClosed
        {
            get
            {
                // A string with any discontinuity is never reported as closed, even when its first
                // and last points match.
                if (_records.Count == 0 || LocalDiscontinuityCount != 0)
                    return false;

                // A string counts as closed only when its first and last points are equal, as
                // judged by Vec3D's equality.
                return _records[0] == _records[_records.Count - 1];
            }
        }

        /// <summary>
        /// The records of the element that defines its geometry.
        /// </summary>
        private readonly List<Vec3D> _records = new List<Vec3D>();

        /// <summary>
        /// Returns the 2D boundary of the element.
        /// </summary>
        public override Boundary Boundary2D
        {
            get
            {
                if (_records.Count == 0) return null;
                Boundary boundary = new Boundary();
                foreach (var record in _records)
                    boundary.Apply(record.AbsXAbsYRegularZ);
                return boundary;
            }
        }

        /// <summary>
        /// Gets the specified record.
        /// </summary>
        public Vec3D this[int index]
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
        /// Initializes a new instance of the <see cref="MxFeatureString"/> class.
        /// </summary>
        public MxFeatureString()
        {
            Dimension = 3;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MxFeatureString"/> class.
        /// </summary>
        /// <param name="name"><inheritdoc cref="Name"/></param>
        /// <param name="typeCode"><inheritdoc cref="TypeCode"/></param>
        /// <param name="numRecords"><inheritdoc cref="NumRecords"/></param>
        /// <param name="ownerChunkNumber"><inheritdoc cref="OwnerChunkNumber"/></param>
        /// <param name="dataChunkNumber"><inheritdoc cref="DataChunkNumber"/></param>
        /// <param name="dataOffset"><inheritdoc cref="DataOffset"/></param>
        /// <param name="fileOffset"><inheritdoc cref="FileOffset"/></param>
        /// <param name="subReference"><inheritdoc cref="SubReference"/></param>
        public MxFeatureString(string name, int typeCode, int numRecords, int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset, string subReference) 
            : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
        {
            SubReference = subReference;
            Dimension = 3;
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

            long numBytes = NumRecords * Dimension;

            int curChunk = DataChunkNumber - 1;
            int curChunkLocationX = 2016 * curChunk;
            int firstCoordinatePosition = 4 * (DataOffset - 1);
            // The feature string has 3 values per record. A DataOffset of 1 gives 2000 / 8 = 250
            // values in the first chunk, which is 83 whole points plus 1 value that carries over.
            int firstRecordChunkSize = (2000 - firstCoordinatePosition) / sizeof(double);
            bool spanningChunks = false;

            // Check if we need to use a different method in reading the FeatureString,
            //   depending on if its Size exceeds the 2kB chunk size. 
            if (numBytes > firstRecordChunkSize) spanningChunks = true;

            // Move the position of the binary reader to the first value chunk.
            long curPos = (long)curChunkLocationX + (long)firstCoordinatePosition;
            fileStream.Seek(curPos, SeekOrigin.Begin);

            // If the record doesn't span chunks, simply read them all at once.
            if (!spanningChunks)
            {
                for (int i = 0; i < NumRecords; i++)
                {
                    // The arguments are evaluated left to right, so the three reads fill X, Y and
                    // Z in file order.
                    _records.Add(new Vec3D(fileReader.ReadDouble(), fileReader.ReadDouble(), fileReader.ReadDouble()));
                }
            }
            else
            {
                // Otherwise, read them in chunks of 250 values per chunk.

                // Collection of doubles.
                List<double> recordData = new List<double>(Dimension);
                long numValuesRead = 0;
                int curRecordDimensionCount = 0;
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
                            // A point whose values straddle a chunk boundary is completed from the
                            // start of the next chunk.
                            _records.Add(new Vec3D(recordData[0], recordData[1], recordData[2]));

                            // Clear list and reset curRecordDimension
                            recordData.Clear();
                            curRecordDimensionCount = 0;
                        }
                    }

                    // Break if all the records have been read in.
                    if (numValuesRead == numBytes)
                        break;

                    curChunk += 1;
                    curChunkLocationX = 2016 * curChunk;
                    // Each new chunk is read from its start, past the 16 unused bytes at the end
                    // of the chunk before it.
                    fileStream.Seek(curChunkLocationX, SeekOrigin.Begin);

                    firstRecordChunkSize = 250;
                    if (numBytes - numValuesRead <= 250)
                        firstRecordChunkSize = (int)(numBytes - numValuesRead);
                }
            }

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
            if (_records.Count == 0)
                return;

            LocalDiscontinuityCount = 0;
            LocalDiscontinuities = new MxDiscontinuity[_records.Count];
            for (int i = 0; i < _records.Count; i++)
            {
                LocalDiscontinuities[i] =
                    Conversion.GetMxDiscontinuityType(_records[i].X, _records[i].Y);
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
            return _records[index];
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetAbsCoordinate(int)"/>
        /// </summary>
        /// <param name="index"><inheritdoc cref="MxElement.GetAbsCoordinate(int)"/></param>
        /// <returns><inheritdoc cref="MxElement.GetAbsCoordinate(int)"/></returns>
        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y), _records[index].Z);
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetAbsCoordinate(int,double)"/>
        /// </summary>
        /// <param name="index"><inheritdoc cref="MxElement.GetAbsCoordinate(int,double)"/></param>
        /// <param name="defaultZ"><inheritdoc cref="MxElement.GetAbsCoordinate(int,double)"/></param>
        /// <returns><inheritdoc cref="MxElement.GetAbsCoordinate(int,double)"/></returns>
        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = _records[index].Z;
            // A Z of -999.0 or -999.9 marks a missing level and is replaced by defaultZ.
            if (z == -999.0 || z == -999.9) z = defaultZ;
            return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y), z);
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetCoordinateArray"/>
        /// </summary>
        /// <returns><inheritdoc cref="MxElement.GetCoordinateArray"/></returns>
        public override double[] GetCoordinateArray()
        {
            int num = _records.Count;
            // On a closed string the repeated last point is left out. Five records with the last
            // equal to the first give 4 points, which is 12 values.
            if (IsClosed)
                num--;  // Don't include last index if closed.

            var points = new double[num * 3];
            for (int i = 0, j = 0; i < num; ++i)
            {
                points[j] = _records[i].X;
                points[j + 1] = _records[i].Y;
                points[j + 2] = _records[i].Z;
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
            int num = _records.Count;
            if (IsClosed)
                num--;  // Don't include last index if closed.

            double[] points = new double[num * 3];
            for (int i = 0, j = 0; i < num; ++i)
            {
                double z = _records[i].Z;
                if (z == -999.0 || z == -999.9) z = defaultZ;
                points[j] = _records[i].X;
                points[j + 1] = _records[i].Y;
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
            int num = _records.Count;
            if (IsClosed)
                num--;  // Don't include last index if closed.

            var points = new double[num * 3];
            for (int i = 0, j = 0; i < num; ++i)
            {
                points[j] = Math.Abs(_records[i].X);
                points[j + 1] = Math.Abs(_records[i].Y);
                points[j + 2] = _records[i].Z;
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
            int num = _records.Count;
            if (IsClosed)
                num--;  // Don't include last index if closed.

            double[] points = new double[num * 3];
            for (int i = 0, j = 0; i < num; ++i)
            {
                double z = _records[i].Z;
                if (z == -999.0 || z == -999.9) z = defaultZ;
                points[j] = Math.Abs(_records[i].X);
                points[j + 1] = Math.Abs(_records[i].Y);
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
            // IsClosed is passed in so the build check knows the last point repeats the first.
            return CanBuildDiscontinuityString(target, _records.Count, IsClosed);
        }

        /// <summary>
        /// Adds a record that defines the Feature String geometry.
        /// </summary>
        /// <returns>The added record index as the index plus 1.</returns>
        public int AddRecord(Vec3D record)
        {
            // This returns the new count, which is the new index plus 1.
            _records.Add(record);
            return _records.Count;
        }
    }
}

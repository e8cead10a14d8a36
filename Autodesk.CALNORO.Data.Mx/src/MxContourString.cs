/*
 * Reads a contour string element, a chain of 2D points that all share one height, from the same
 * chunked file layout, and gives it out as 3D coordinates whose Z is ContourLevel. Read fills the
 * point list two doubles per point, then CreateDiscontinuities classifies every point and counts
 * the breaks. IsClosed depends on that count, and the coordinate-array methods and CanBuild depend
 * on IsClosed, so these results reflect the file only after Read completes. AddRecord appends
 * points without working out the discontinuities again.
 */
namespace Autodesk.CALNORO.Data.Mx
{
    using System.Collections.Generic;
    using System.Text;
    using Ignytion.Math.Core;
    using Ignytion.Math.Geometry2D;
    using System;
	using System.IO;
    using Autodesk.CALNORO.Utilities;

    public class MxContourString : MxElement
    {
        /// <summary>
        /// Holds the points in file order; only X and Y are stored because the height comes from
        /// ContourLevel.
        /// </summary>
        private readonly List<Vec2D> _records = new List<Vec2D>();

        public MxContourString()
        {
            // Two 8-byte values per point, so Read treats each pair of doubles as one record.
            this.Dimension = 2;
        }

        public MxContourString(string name, int typeCode, int numRecords, int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset, double contourLevel)
            : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
        {
            // ContourLevel becomes the Z of every coordinate this element returns.
            this.ContourLevel = contourLevel;
            this.Dimension = 2;
        }

        public override MxElementType ElementType
        {
            get
            {
                return MxElementType.MXContourString;
            }
        }

        public override bool IsSupported
        {
            get
            {
                return true;
            }
        }

        public override int RecordCount
        {
            get
            {
                return _records.Count;
            }
        }

        public override bool IsClosed
        {
            get
            {
                // Any discontinuity start makes the string count as open, whatever its end points
                // are.
                if (_records.Count == 0 || this.LocalDiscontinuityCount != 0)
                {
                    return false;
                }

                // Closed means the first and last points are equal, for example a five-point ring
                // whose fifth point repeats the first.
                return _records[0] == _records[(_records.Count - 1)];
            }
        }

        public override Boundary Boundary2D
        {
            get
            {
                if (_records.Count == 0)
                {
                    return null;
                }

                Boundary boundary = new Boundary();

                foreach (Vec2D record in _records)
                {
                    // Uses the absolute X and Y of each point, so signs do not affect the extent.
                    boundary.Apply(record.AbsXAbsY);
                }

                return boundary;
            }
        }

        public Vec2D this[int index]
        {
            get
            {
                // Bad indexes raise an MxException here, while the coordinate methods below index
                // the list directly.
                if (index >= _records.Count || index < 0)
                {
                    throw new MxException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"), MxErrorReason.MxElement, this);
                }

                return _records[index];
            }
        }

        public override void Clear(bool clearListItems)
        {
            _records.Clear();
            base.Clear(clearListItems);
        }

        public override bool Read(FileStream fileStream, BinaryReader fileReader)
        {
            // Emptying the list first keeps repeated reads from stacking points.
            this.Clear(false);

            // For example, 200 points of 2 values each give 400 values.
            long totalValues = this.NumRecords * this.Dimension;
            int currentChunk = this.DataChunkNumber - 1;
            int chunkOffset = 2016 * currentChunk;

            //Calculate total number of double precision 64 bit values in the first chunk.
            int dataOffset = 4 * (this.DataOffset - 1);
            // With DataOffset 1 the first chunk holds 250 values, which is 125 points.
            int numItemsInChunk = (2000 - dataOffset) / 8;

            // We have multiple chunks to read from if totalValues is greater than the number of values in one chunk.
            bool multipleChunks = false;

            // 400 values exceed the 250 that fit, so the chunked path runs: 250 values from the
            // first chunk, then 150 from the second.
            if (totalValues > numItemsInChunk)
            {
                multipleChunks = true;
            }

            long seekPos = chunkOffset + dataOffset;
            fileStream.Seek(seekPos, SeekOrigin.Begin);

            if (!multipleChunks)
            {
                for (int i = 0; i < this.NumRecords; i++)
                {
                    // C# evaluates arguments left to right, so the first double read becomes X and
                    // the second becomes Y.
                    _records.Add(new Vec2D(fileReader.ReadDouble(), fileReader.ReadDouble()));
                }
            }
            else
            {
                // The pair buffer and j survive across chunks, so a point whose X ends one chunk
                // and whose Y starts the next is still put together correctly.
                List<double> doubles = new List<double>(this.Dimension);
                long count = 0;
                int j = 0;

                while (true)
                {
                    for (int i = 0; i < numItemsInChunk; i++)
                    {
                        doubles.Add(fileReader.ReadDouble());
                        j++;
                        count++;

                        if (j == this.Dimension)
                        {
                            _records.Add(new Vec2D(doubles[0], doubles[1]));
                            doubles.Clear();
                            j = 0;
                        }
                    }

                    if (count == totalValues)
                    {
                        break;
                    }
                    else
                    {
                        // Reset values for next chunk.
                        currentChunk++;
                        chunkOffset = 2016 * currentChunk;
                        // Later chunks are read from their first byte; the 16 bytes between the
                        // 2000 that are read and the 2016-byte stride are skipped by this seek.
                        fileStream.Seek(chunkOffset, SeekOrigin.Begin);

                        //Each following chunk holds 250 values.
                        numItemsInChunk = 250;

                        // The last chunk reads only what is left, which lets count reach
                        // totalValues exactly and end the loop.
                        if (totalValues - count <= 250)
                        {
                            numItemsInChunk = (int)(totalValues - count);
                        }
                    }
                }
            }

            // Runs before the method returns, so IsClosed and CanBuild see discontinuity data for
            // the points just read.
            this.CreateDiscontinuities();
            this.IsValidRead = true;
            return this.IsValidRead;
        }

        private void CreateDiscontinuities()
        {
            // With no records, the earlier discontinuity array and count are left as they were.
            if (_records.Count != 0)
            {
                this.LocalDiscontinuityCount = 0;
                this.LocalDiscontinuities = new MxDiscontinuity[_records.Count];

                for (int index = 0; index < _records.Count; index++)
                {
                    // The kind of each point is decided from its X and Y alone by
                    // Conversion.GetMxDiscontinuityType.
                    LocalDiscontinuities[index] = Conversion.GetMxDiscontinuityType(_records[index].X, _records[index].Y);

                    // Only Start entries add to LocalDiscontinuityCount, which IsClosed checks.
                    if (LocalDiscontinuities[index] == MxDiscontinuity.Start)
                    {
                        this.LocalDiscontinuityCount++;
                    }
                }
            }
        }

        public override Vec3D GetCoordinate(int index)
        {
            // Z is the shared ContourLevel, not a value of each point.
            return new Vec3D(_records[index].X, _records[index].Y, this.ContourLevel);
        }

        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y), this.ContourLevel);
        }

        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = this.ContourLevel;
            // A ContourLevel of -999 or -999.9 is replaced by defaultZ; because the level is
            // shared, the same Z goes to every point.
            if (z == -999d || z == -999.9)
            {
                z = defaultZ;
            }
            return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y), z);
        }

        public override double[] GetCoordinateArray()
        {
            // A closed string of 5 points leaves out the repeated last point, giving 4 triples and
            // 12 doubles.
            var count = _records.Count;
            //remove the last point if it's closed
            if (this.IsClosed) count--;

            double[] coordinates = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
            {
                coordinates[j] = _records[i].X;
                coordinates[j + 1] = _records[i].Y;
                coordinates[j + 2] = this.ContourLevel;
            }

            return coordinates;
        }

        public override double[] GetCoordinateArray(double defaultZ)
        {
            var count = _records.Count;
            //remove the last point if it's closed
            if (this.IsClosed) count--;

            double[] coordinates = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
            {
                // The check sits inside the loop, but the result is the same for every point
                // because ContourLevel does not change.
                double z = this.ContourLevel;
                if (z == -999d || z == -999.9)
                {
                    z = defaultZ;
                }
                coordinates[j] = _records[i].X;
                coordinates[j + 1] = _records[i].Y;
                coordinates[j + 2] = z;
            }

            return coordinates;
        }

        public override double[] GetAbsCoordinateArray()
        {
            var count = _records.Count;
            //remove the last point if it's closed
            if (this.IsClosed) count--;

            double[] coordinates = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
            {
                coordinates[j] = Math.Abs(_records[i].X);
                coordinates[j + 1] = Math.Abs(_records[i].Y);
                coordinates[j + 2] = this.ContourLevel;
            }

            return coordinates;
        }

        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            var count = _records.Count;
            //remove the last point if it's closed
            if (this.IsClosed) count--;

            double[] coordinates = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
            {
                double z = this.ContourLevel;
                if (z == -999d || z == -999.9)
                {
                    z = defaultZ;
                }
                coordinates[j] = Math.Abs(_records[i].X);
                coordinates[j + 1] = Math.Abs(_records[i].Y);
                coordinates[j + 2] = z;
            }

            return coordinates;
        }

        public override bool CanBuild(MxBuildTarget target)
        {
            // Passes the record count and the closed flag, which rests on the discontinuities
            // found during Read.
            return base.CanBuildDiscontinuityString(target, _records.Count, this.IsClosed);
        }

        public int AddRecord(Vec2D record)
        {
            // Adds a point without updating the discontinuity array, so IsClosed still uses what
            // Read last computed; returns the new count.
            _records.Add(record);
            return _records.Count;
        }
    }
}

/*
 * Reads a cross-section string element from the chunked file into records of a 3D point, an offset
 * value and an 8-byte ASCII name. It then marks discontinuities and serves the points as
 * coordinates and flat arrays. Read takes five 8-byte values per record, either in one pass when
 * they fit in the first chunk or value by value across chunks. It ends by classifying every point,
 * so IsClosed, the coordinate arrays and CanBuild reflect the new data. The record list is shared
 * by Read, AddRecord and every query, and Clear empties it.
 */
namespace Autodesk.CALNORO.Data.Mx
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Ignytion.Math.Core;
    using Ignytion.Math.Geometry2D;
    using Autodesk.CALNORO.Utilities; using System.IO;

    public class MxCrossSectionString : MxElement
    {
        public struct Record
        {
            /// <summary>
            /// Built from the first three values of a record; its X and Y also decide the
            /// discontinuity type of the record.
            /// </summary>
            public Vec3D Vector;
            /// <summary>
            /// The fourth value of each record, kept as read; no coordinate method here uses it.
            /// </summary>
            public double Offset;
            /// <summary>
            /// The fifth value, decoded from 8 raw ASCII bytes with no trimming, so any padding
            /// stays in the string.
            /// </summary>
            public string IntersectingString;
        }

        readonly List<Record> _records = new List<Record>();

        public MxCrossSectionString()
            : base()
        {
            // Five slots of 8 bytes each, so one record takes 40 bytes in the file.
            this.Dimension = 5;
        }

        public MxCrossSectionString(string name, int typeCode, int numRecords, int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset, string subReference)
            : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
        {
            this.SubReference = subReference;
            this.Dimension = 5;
        }

        public override MxElementType ElementType
        {
            get
            {
                return MxElementType.MXCrossSectionString;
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
                // Open if there are no records, or if Read found any discontinuity start.
                if (_records.Count == 0 || this.LocalDiscontinuityCount != 0)
                {
                    return false;
                }

                // Compares whole 3D points, so the first and last must match in Z as well as X and
                // Y.
                return _records[0].Vector == _records[(_records.Count - 1)].Vector;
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

                foreach (Record record in _records)
                {
                    // Absolute X and Y of each point feed the extent, so negative coordinates
                    // count by their magnitudes.
                    boundary.Apply(record.Vector.AbsXAbsYRegularZ);
                }

                return boundary;
            }
        }

        public Record this[int index]
        {
            get
            {
                if (index >= _records.Count || index < 0)
                {
                    // Bad indexes raise an MxException tied to this element; the coordinate
                    // methods below skip this check.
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
            // Emptying the list first keeps a repeated Read from appending the same records twice.
            this.Clear(false);

            // Create an Encoding object used for ASCII strings
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();

            // For example, 100 records of 5 values each give 500 values.
            long totalValues = this.NumRecords * this.Dimension;
            int currentChunk = this.DataChunkNumber - 1;
            int chunkOffset = 2016 * currentChunk;

            //Calculate total number of double precision 64 bit values in the first chunk.
            int dataOffset = 4 * (this.DataOffset - 1);
            // DataOffset 3 gives a byte offset of 8, leaving room for (2000 - 8) / 8 = 249 values
            // in the first chunk.
            int numItemsInChunk = (2000 - dataOffset) / 8;

            // We have multiple chunks to read from if totalValues is greater than the number of values in one chunk.
            bool multipleChunks = false;

            // 500 values exceed the 250 that fit when DataOffset is 1, so the chunked path runs
            // and exactly 250 values remain for the second chunk.
            if (totalValues > numItemsInChunk)
            {
                multipleChunks = true;
            }

            long seekPos = chunkOffset + dataOffset;
            fileStream.Seek(seekPos, SeekOrigin.Begin);

            if (!multipleChunks)
            {
                for (int index = 0; index < this.NumRecords; index++)
                {
                    // Each record is read as 40 contiguous bytes, because on this path no record
                    // crosses a chunk end.
                    Record record = new Record();

                    // Read the record fields.	
                    record.Vector.X = fileReader.ReadDouble();
                    record.Vector.Y = fileReader.ReadDouble();
                    record.Vector.Z = fileReader.ReadDouble();
                    record.Offset = fileReader.ReadDouble();
                    record.IntersectingString = asciiEncoding.GetString(fileReader.ReadBytes(8));

                    // Append the record to the records collection.
                    _records.Add(record);
                }
            }
            else
            {
                // Holds objects because the slots mix doubles and a string; together with j it
                // keeps a half-read record alive across a chunk change.
                List<object> doubles = new List<object>(this.Dimension);
                long count = 0;
                int j = 0;

                while (true)
                {
                    for (int i = 0; i < numItemsInChunk; i++)
                    {
                        // Slots 0 to 3 are doubles and slot 4 is the string; each still takes
                        // exactly 8 bytes, so counting values matches the byte layout.
                        if (j < 4)
                        {
                            doubles.Add(fileReader.ReadDouble());
                        }
                        else
                        {
                            doubles.Add(asciiEncoding.GetString(fileReader.ReadBytes(8)));
                        }

                        j++;
                        count++;

                        // Five values make one record; the buffer is then turned into a Record and
                        // reset for the next.
                        if (j == this.Dimension)
                        {
                            var record = new Record();

                            record.Vector.X = (double)doubles[0];
                            record.Vector.Y = (double)doubles[1];
                            record.Vector.Z = (double)doubles[2];
                            record.Offset = (double)doubles[3];
                            record.IntersectingString = doubles[4] as string;

                            // Append the record to the records collection.
                            _records.Add(record);

                            // Clearing here keeps indexes 0 to 4 lined up with the start of each
                            // new record.
                            doubles.Clear();
                            j = 0;
                        }
                    }

                    // The loop stops only when exactly totalValues have been read.
                    if (count == totalValues)
                    {
                        break;
                    }
                    else
                    {
                        // Reset values for next chunk.
                        currentChunk++;
                        chunkOffset = 2016 * currentChunk;
                        // Later chunks start at their first byte with no data offset, and the last
                        // 16 bytes of each 2016-byte chunk are passed over.
                        fileStream.Seek(chunkOffset, SeekOrigin.Begin);

                        //Each following chunk holds 250 values.
                        numItemsInChunk = 250;

                        // With 500 total and 250 read, exactly 250 remain, so the cap leaves the
                        // count at 250 and the loop ends after this chunk.
                        if (totalValues - count <= 250)
                        {
                            numItemsInChunk = (int)(totalValues - count);
                        }
                    }
                }
            }

            // Classifying must follow the reads, because IsClosed and the arrays depend on the
            // discontinuity count.
            this.CreateDiscontinuities();
            this.IsValidRead = true;
            return this.IsValidRead;
        }

        private void CreateDiscontinuities()
        {
            // With no records, the earlier discontinuity array and count stay as they were.
            if (_records.Count != 0)
            {
                this.LocalDiscontinuityCount = 0;
                this.LocalDiscontinuities = new MxDiscontinuity[_records.Count];

                for (int index = 0; index < _records.Count; index++)
                {
                    // Each record's kind comes from its X and Y through
                    // Conversion.GetMxDiscontinuityType.
                    this.LocalDiscontinuities[index] = Conversion.GetMxDiscontinuityType(_records[index].Vector.X, _records[index].Vector.Y);

                    // Only Start entries are counted; one of them is enough to make IsClosed
                    // false.
                    if (LocalDiscontinuities[index] == MxDiscontinuity.Start)
                    {
                        this.LocalDiscontinuityCount++;
                    }
                }
            }
        }

        public override Vec3D GetCoordinate(int index)
        {
            // Returns the stored point as it is; an out-of-range index throws List's exception,
            // not MxException.
            return _records[index].Vector;
        }

        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), _records[index].Vector.Z);
        }

        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = _records[index].Vector.Z;
            // A Z of exactly -999 or -999.9 becomes defaultZ; any other value passes through.
            if (z == -999d || z == -999.9)
            {
                z = defaultZ;
            }
            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), z);
        }

        public override double[] GetCoordinateArray()
        {
            // A closed string of 6 records writes 5 triples, 15 doubles, because the repeated last
            // point is left out.
            var count = _records.Count;
            //remove the last point if it's closed
            if (this.IsClosed) count--;

            double[] coords = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
            {
                coords[j] = _records[i].Vector.X;
                coords[j + 1] = _records[i].Vector.Y;
                coords[j + 2] = _records[i].Vector.Z;
            }

            return coords;
        }

        public override double[] GetCoordinateArray(double defaultZ)
        {
            var count = _records.Count;
            //remove the last point if it's closed
            if (this.IsClosed) count--;

            double[] coords = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
            {
                double z = _records[i].Vector.Z;
                if (z == -999d || z == -999.9)
                {
                    z = defaultZ;
                }
                coords[j] = _records[i].Vector.X;
                coords[j + 1] = _records[i].Vector.Y;
                coords[j + 2] = z;
            }

            return coords;
        }

        public override double[] GetAbsCoordinateArray()
        {
            var count = _records.Count;
            //remove the last point if it's closed
            if (this.IsClosed) count--;

            double[] coords = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
            {
                // Only X and Y are made absolute; Z keeps its sign.
                coords[j] = Math.Abs(_records[i].Vector.X);
                coords[j + 1] = Math.Abs(_records[i].Vector.Y);
                coords[j + 2] = _records[i].Vector.Z;
            }

            return coords;
        }

        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            var count = _records.Count;
            //remove the last point if it's closed
            if (this.IsClosed) count--;

            double[] coords = new double[count * 3];
            for (int i = 0, j = 0; i < count; i++, j += 3)
            {
                double z = _records[i].Vector.Z;
                if (z == -999d || z == -999.9)
                {
                    z = defaultZ;
                }
                coords[j] = Math.Abs(_records[i].Vector.X);
                coords[j + 1] = Math.Abs(_records[i].Vector.Y);
                coords[j + 2] = z;
            }

            return coords;
        }

        public override bool CanBuild(MxBuildTarget target)
        {
            // Passes the record count and the closed flag, which depends on the discontinuities
            // found by the last Read.
            return base.CanBuildDiscontinuityString(target, _records.Count, this.IsClosed);
        }

        public int AddRecord(Record record)
        {
            // Appends without updating the discontinuities and returns the new count, so the first
            // added record returns 1.
            _records.Add(record);
            return _records.Count;
        }
    }
}

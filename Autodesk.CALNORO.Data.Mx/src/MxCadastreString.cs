/*
 * Reads a cadastre string element from a file made of 2016-byte chunks and turns it into a list of
 * records. Each record holds a 3D point, a bearing value and three fixed-width ASCII text fields,
 * and the class serves the points back as coordinates, absolute-value coordinates and flat arrays.
 * Read clears the list, seeks to the element's data using the chunk number and offset given to the
 * base constructor, and then fills the list. It reads in one pass when every value fits in the
 * first chunk, and value by value across chunks otherwise. AddRecord fills the same list, and
 * Boundary2D, RecordCount and CanBuild all work from whatever the list holds.
 */
namespace Autodesk.CALNORO.Data.Mx
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Ignytion.Math.Core;
    using Ignytion.Math.Geometry2D;
    using Autodesk.CALNORO.Utilities; using System.IO;

    public class MxCadastreString : MxElement
    {
        /// <summary>
        /// One record spans ten stored values: four doubles, two 8-byte ASCII fields and one
        /// 16-byte ASCII field, so the 16-byte field counts as two value slots; the last two slots
        /// are not used.
        /// </summary>
        public struct Record
        {
            /// <summary>
            /// Filled from the first three values of a record, in file order X, Y, Z; the
            /// coordinate methods return it unchanged or with X and Y made absolute.
            /// </summary>
            public Vec3D Vector;
            public double SymRefBearing;
            /// <summary>
            /// Decoded from 8 raw bytes with ASCIIEncoding and never trimmed, so any padding bytes
            /// stay in the string.
            /// </summary>
            public string SurveyPoint;
            public string FeatureCode;
            /// <summary>
            /// Holds 16 characters after Read on either path: it is read in one piece from a single
            /// chunk, or joined from two 8-byte halves when the data spans chunks.
            /// </summary>
            public string CadastralPoint;
        }

        /// <summary>
        /// The only store of parsed or added records; Clear empties it, Read refills it, and every
        /// query below reads from it.
        /// </summary>
        readonly List<Record> _records = new List<Record>();

        public MxCadastreString()
        {
            // Dimension is the number of 8-byte value slots per record; Read uses it both for the
            // total value count and to know when a record is complete, and 10 slots make 80 bytes
            // per record.
            this.Dimension = 10;
        }

        public MxCadastreString(string name, int typeCode, int numRecords, int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset, string subReference)
            : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
        {
            this.SubReference = subReference;
            this.Dimension = 10;
        }

        public override MxElementType ElementType
        {
            get
            {
                return MxElementType.MXCadastreString;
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

        public override Boundary Boundary2D
        {
            get
            {
                // An element with no records has no extent, so callers get null rather than an
                // empty Boundary.
                if (_records.Count == 0)
                {
                    return null;
                }

                Boundary boundary = new Boundary();

                foreach (Record record in _records)
                {
                    // Each point goes in through its AbsXAbsYRegularZ form, so negative X or Y
                    // values count by their magnitudes.
                    boundary.Apply(record.Vector.AbsXAbsYRegularZ);
                }

                return boundary;
            }
        }

        public Record this[int index]
        {
            get
            {
                // A bad index raises an MxException tied to this element here; GetCoordinate and
                // the other index methods below skip this check and leave List to throw its own
                // exception.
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
            // Emptying the list first keeps a second Read of the same element from appending
            // duplicate records.
            this.Clear(false);

            // Create an Encoding object used for ASCII strings
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();

            // The total number of 8-byte values to read across all chunks; for example, 30 records
            // of 10 slots give 300 values.
            long totalValues = this.NumRecords * this.Dimension;
            int currentChunk = this.DataChunkNumber - 1;
            // DataChunkNumber is 1-based and chunks sit 2016 bytes apart from the start of the
            // file, so chunk 3 begins at byte 4032.
            int chunkOffset = 2016 * currentChunk;

            //Calculate total number of double precision 64 bit values in the first chunk.
            int dataOffset = 4 * (this.DataOffset - 1);
            // DataOffset is 1-based in 4-byte units: DataOffset 1 gives a byte offset of 0 and
            // room for 250 values, while DataOffset 5 gives 16 bytes and (2000 - 16) / 8 = 248
            // values.
            int numItemsInChunk = (2000 - dataOffset) / 8;

            // We have multiple chunks to read from if totalValues is greater than the number of values in one chunk.
            bool multipleChunks = false;

            // With 30 records (300 values) and room for 250 in the first chunk, the chunked path
            // runs; 25 records (250 values) would fit and take the one-pass path.
            if (totalValues > numItemsInChunk)
            {
                multipleChunks = true;
            }

            long seekPos = chunkOffset + dataOffset;
            fileStream.Seek(seekPos, SeekOrigin.Begin);

            if (!multipleChunks)
            {
                // Each record is read straight through as 80 contiguous bytes, because on this
                // path no record crosses a chunk end.
                for (int index = 0; index < this.NumRecords; index++)
                {
                    var record = new Record();

                    // Read the record fields.	
                    record.Vector.X = fileReader.ReadDouble();
                    record.Vector.Y = fileReader.ReadDouble();
                    record.Vector.Z = fileReader.ReadDouble();
                    record.SymRefBearing = fileReader.ReadDouble();
                    record.SurveyPoint = asciiEncoding.GetString(fileReader.ReadBytes(8));
                    record.FeatureCode = asciiEncoding.GetString(fileReader.ReadBytes(8));
                    record.CadastralPoint = asciiEncoding.GetString(fileReader.ReadBytes(16));
                    // The last two value slots of the record are read and dropped to stay aligned.
                    fileReader.ReadBytes(16);

                    // Append the record to the records collection.
                    _records.Add(record);
                }
            }
            else
            {
                // Buffers one record's slots as objects, since they mix doubles and strings;
                // together with j it carries a half-read record from one chunk into the next.
                List<object> doubles = new List<object>(this.Dimension);
                long count = 0;
                int j = 0;

                while (true)
                {
                    // The loop counts values, not records, so a chunk boundary can fall in the
                    // middle of a record without losing its place.
                    for (int i = 0; i < numItemsInChunk; i++)
                    {
                        // Slot j decides the field type: 0 to 3 are doubles, and 4 onward are
                        // 8-byte strings, with slots 6 and 7 holding the two halves of the 16-byte field.
                        if (j < 4)
                        {
                            doubles.Add(fileReader.ReadDouble());
                        }
                        else if (j == 4 || j == 5)
                        {
                            doubles.Add(asciiEncoding.GetString(fileReader.ReadBytes(8)));
                        }
                        else
                        {
                            doubles.Add(asciiEncoding.GetString(fileReader.ReadBytes(8)));
                        }

                        j++;
                        count++;

                        // Only slots 0 to 7 are copied into the record; anything read for later
                        // slots is discarded when the buffer is cleared.
                        if (j == this.Dimension)
                        {
                            var record = new Record();

                            record.Vector.X = (double)doubles[0];
                            record.Vector.Y = (double)doubles[1];
                            record.Vector.Z = (double)doubles[2];
                            record.SymRefBearing = (double)doubles[3];
                            record.SurveyPoint = doubles[4] as string;
                            record.FeatureCode = doubles[5] as string;
                            // Joining slots 6 and 7 rebuilds the 16-character field that the
                            // one-pass path reads in a single call.
                            record.CadastralPoint = (doubles[6] as string) + (doubles[7] as string);

                            // Append the record to the records collection.
                            _records.Add(record);

                            // Clearing the buffer and resetting j is what keeps the fixed indexes
                            // 0 to 7 above lined up with the next record.
                            doubles.Clear();
                            j = 0;
                        }
                    }

                    // The loop ends only when exactly totalValues values have been read; the cap
                    // on the last chunk below makes count land on that number.
                    if (count == totalValues)
                    {
                        break;
                    }
                    else
                    {
                        // Reset values for next chunk.
                        currentChunk++;
                        // Each later chunk is read from its first byte with no data offset; since
                        // at most 2000 bytes are taken, the seek passes over the last 16 bytes of
                        // each 2016-byte chunk.
                        chunkOffset = 2016 * currentChunk;
                        fileStream.Seek(chunkOffset, SeekOrigin.Begin);

                        //Each following chunk holds 250 values.
                        numItemsInChunk = 250;

                        // The final chunk is cut to the values still owed: with 300 values and 250
                        // read from the first chunk, the second chunk reads 50.
                        if (totalValues - count <= 250)
                        {
                            numItemsInChunk = (int)(totalValues - count);
                        }
                    }
                }
            }

            // Reached only when Read gets to its end without an exception.
            this.IsValidRead = true;
            return this.IsValidRead;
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
            // A Z of exactly -999 or -999.9 is replaced by defaultZ; any other value, including
            // other negatives, is kept.
            if (z == -999d || z == -999.9)
            {
                z = defaultZ;
            }
            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), z);
        }

        public override double[] GetCoordinateArray()
        {
            // Writes one X, Y, Z triple per record and drops no closing point, so 4 records give a
            // 12-element array and an element with no records gives an empty array.
            double[] coords = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++, j += 3)
            {
                coords[j] = _records[i].Vector.X;
                coords[j + 1] = _records[i].Vector.Y;
                coords[j + 2] = _records[i].Vector.Z;
            }

            return coords;
        }

        public override double[] GetCoordinateArray(double defaultZ)
        {
            double[] coords = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++, j += 3)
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
            double[] coords = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++, j += 3)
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
            double[] coords = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++, j += 3)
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
            // Uses the base point-string check with the record count only; unlike the contour and
            // cross-section strings, no closed flag is passed.
            return base.CanBuildPointString(target, _records.Count);
        }

        public int AddRecord(Record record)
        {
            // Appends without any check and returns the new count, so the first added record
            // returns 1.
            _records.Add(record);
            return _records.Count;
        }
    }
}

/*
 * Holds survey observation records read from a chunked file, each record being X, Y, Z and an
 * observation number stored as four 8-byte doubles. Read resets the list, finds the first slot
 * from DataChunkNumber and DataOffset, and reads all records in one pass when they fit within the
 * first 2000 bytes of that chunk. Otherwise it walks 2016-byte chunks, reading up to 250 slots
 * from each and assembling records from a buffer so a record may straddle two chunks. All
 * accessors, Boundary2D and CanBuild work from the resulting list, which AddRecord can also extend
 * directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    public class MxSurveyObservationString : MxElement
    {
        /// <summary>
        /// Single store of records in read order; the coordinate arrays and Boundary2D follow this
        /// order.
        /// </summary>
        private readonly List<Record> _records = new List<Record>();

        public MxSurveyObservationString()
        {
            // Record width in slots; Read multiplies NumRecords by this value to get the total
            // slots.
            Dimension = 4;
        }

        public MxSurveyObservationString(string name, int typeCode, int numRecords,
            int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset, string subReference)
            : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
        {
            SubReference = subReference;
            // Applied after base construction so Read always sees a width of four.
            Dimension = 4;
        }

        public override MxElementType ElementType
        {
            get { return MxElementType.MXSurveyObservationString; }
        }

        public override bool IsSupported
        {
            get { return true; }
        }

        public override int RecordCount
        {
            get { return _records.Count; }
        }

        public override Boundary Boundary2D
        {
            get
            {
                // No records gives null, not an empty Boundary, so callers must test for null.
                if (_records.Count == 0) return null;

                Boundary boundary = new Boundary();
                foreach (Record record in _records) boundary.Apply(record.Vector.AbsXAbsYRegularZ);

                return boundary;
            }
        }

        public Record this[int index]
        {
            get
            {
                // Negative or too-large indexes raise MxException here; GetCoordinate and the
                // other getters do no such check.
                if (index >= _records.Count || index < 0)
                    throw new MxException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"),
                        MxErrorReason.MxElement, this);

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
            // Resets the list first so repeated reads replace the contents rather than adding to
            // them.
            Clear(false);

            // Total 8-byte slots, not bytes: 50 records at width 4 need 200 slots.
            long recordSize = NumRecords * Dimension;
            int chunkNumber = DataChunkNumber - 1;
            // Chunk numbers start at 1, so chunk 1 begins at byte 0 and chunk 2 at byte 2016.
            long startingPosition = 2016 * chunkNumber;

            // Locate our starting position within our data chunk.
            int byteOffset = 4 * (DataOffset - 1);
            // DataOffset is a one-based count of 4-byte words; DataOffset 1 means the chunk's
            // first byte.
            long fileOffset = startingPosition + byteOffset;

            // Slots that fit before byte 2000: a byte offset of 1600 leaves (2000 - 1600) / 8 = 50
            // slots.
            int expectedRecordSize = (2000 - byteOffset) / 8;
            bool isDoubleSpanBoundary = false;
            // With 200 slots needed and only 50 available, the records continue in later chunks.
            if (recordSize > expectedRecordSize)
                isDoubleSpanBoundary = true;

            fileStream.Seek(fileOffset, SeekOrigin.Begin);

            if (!isDoubleSpanBoundary)
            {
                // Whole element fits, so records are read straight through with no chunk handling.
                for (int i = 0; i < NumRecords; i++)
                {
                    Record record = new Record();
                    record.Vector.X = fileReader.ReadDouble();
                    record.Vector.Y = fileReader.ReadDouble();
                    record.Vector.Z = fileReader.ReadDouble();
                    // Truncating cast of a double slot to the int Observation field.
                    record.Observation = (int) fileReader.ReadDouble();

                    _records.Add(record);
                }
            }
            else
            {
                // Buffer of up to four slot values, emptied each time a record is built from them.
                List<object> recordBuffer = new List<object>(Dimension);

                long count = 0; // Total double criterion.
                int bufferCount = 0; // Dimension criterion.
                while (true)
                {
                    // Emits a record as soon as four slots are gathered, even if the chunk's slots
                    // run out mid-record.
                    for (int i = 0; i < expectedRecordSize; i++)
                    {
                        if (bufferCount < 3)
                            recordBuffer.Add(fileReader.ReadDouble());
                        else
                            recordBuffer.Add(fileReader.ReadDouble());

                        bufferCount++;
                        count++;

                        if (bufferCount == Dimension)
                        {
                            Record record = new Record();
                            record.Vector.X = (double) recordBuffer[0];
                            record.Vector.Y = (double) recordBuffer[1];
                            record.Vector.Z = (double) recordBuffer[2];
                            record.Observation = (int)(double) recordBuffer[3];

                            _records.Add(record);

                            recordBuffer.Clear();
                            bufferCount = 0;
                        }
                    }

                    // Stops once every slot is read: in the example, 50 slots from the first chunk
                    // plus 150 from the next make 200.
                    if (count >= recordSize) break;

                    chunkNumber++;
                    startingPosition = 2016 * chunkNumber;
                    // Each following chunk is read from its start; the 16 bytes after byte 2000 of
                    // the previous chunk are skipped.
                    fileStream.Seek(startingPosition, SeekOrigin.Begin);

                    expectedRecordSize = 250;
                    // Limits the last chunk to the slots still owed, here 200 - 50 = 150.
                    if (recordSize - count <= 250)
                        expectedRecordSize = (int) (recordSize - count);
                }
            }

            // Set after the reads regardless of how many records were produced.
            IsValidRead = true;

            return IsValidRead;
        }

        public override Vec3D GetCoordinate(int index)
        {
            return _records[index].Vector;
        }

        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(System.Math.Abs(_records[index].Vector.X),
                System.Math.Abs(_records[index].Vector.Y),
                _records[index].Vector.Z);
        }

        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = _records[index].Vector.Z;
            // Only an exact Z of -999 or -999.9 is treated as missing and replaced by defaultZ.
            if (z == -999 || z == -999.9)
                z = defaultZ;

            return new Vec3D(System.Math.Abs(_records[index].Vector.X),
                System.Math.Abs(_records[index].Vector.Y),
                z);
        }

        public override double[] GetCoordinateArray()
        {
            // Three doubles per record, observation excluded: 2 records give a six-element array.
            double[] coords = new double[_records.Count*3];
            int count = 0;
            for (int i = 0; i < _records.Count; i++)
            {
                coords[count] = _records[i].Vector.X;
                coords[count + 1] = _records[i].Vector.Y;
                coords[count + 2] = _records[i].Vector.Z;

                count = count + 3;
            }

            return coords;
        }

        public override double[] GetCoordinateArray(double defaultZ)
        {
            double[] coords = new double[_records.Count*3];
            int count = 0;
            for (int i = 0; i < _records.Count; i++)
            {
                double z = _records[i].Vector.Z;
                if (z == -999 || z == -999.9)
                    z = defaultZ;

                coords[count] = _records[i].Vector.X;
                coords[count + 1] = _records[i].Vector.Y;
                coords[count + 2] = z;

                count = count + 3;
            }

            return coords;
        }

        public override double[] GetAbsCoordinateArray()
        {
            double[] coords = new double[_records.Count*3];
            int count = 0;
            for (int i = 0; i < _records.Count; i++)
            {
                coords[count] = System.Math.Abs(_records[i].Vector.X);
                coords[count + 1] = System.Math.Abs(_records[i].Vector.Y);
                coords[count + 2] = _records[i].Vector.Z;

                count = count + 3;
            }

            return coords;
        }

        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            double[] coords = new double[_records.Count*3];
            int count = 0;
            for (int i = 0; i < _records.Count; i++)
            {
                double z = _records[i].Vector.Z;
                if (z == -999 || z == -999.9)
                    z = defaultZ;

                coords[count] = System.Math.Abs(_records[i].Vector.X);
                coords[count + 1] = System.Math.Abs(_records[i].Vector.Y);
                coords[count + 2] = z;

                count = count + 3;
            }

            return coords;
        }

        public override bool CanBuild(MxBuildTarget target)
        {
            // Decided by the base helper from the current record count.
            return CanBuildPointString(target, _records.Count);
        }

        public int AddRecord(Record record)
        {
            _records.Add(record);

            // Count after adding, so the first AddRecord on an empty element returns 1.
            return _records.Count;
        }

        public struct Record
        {
            public int Observation;
            public Vec3D Vector;
        }
    }
}

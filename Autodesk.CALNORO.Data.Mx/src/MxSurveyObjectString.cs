/*
 * Holds survey object records read from a file laid out in 2016-byte chunks. Each record is four
 * 8-byte slots: X, Y and Z doubles plus an observation value stored as a double. Read clears the
 * list and seeks to the element's first slot. If all slots fit in the chunk's first 2000 bytes it
 * reads the records back to back. Otherwise it reads slot by slot across the following chunks and
 * builds a record every four slots. The list then backs the indexer, Boundary2D, the coordinate
 * getters and CanBuild, and AddRecord appends to it outside Read.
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
    public class MxSurveyObjectString : MxElement
    {
        /// <summary>
        /// Records in file order; Read and AddRecord append here, Clear empties it, and every
        /// count, boundary and coordinate member reads it.
        /// </summary>
        private readonly List<Record> _records = new List<Record>();

        public MxSurveyObjectString()
        {
            // Four slots per record; Read multiplies NumRecords by this value, so it must be set
            // before Read is called.
            Dimension = 4;
        }

        public MxSurveyObjectString(string name, int typeCode, int numRecords,
            int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset, string subReference)
            : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
        {
            SubReference = subReference;
            // Set after the base constructor so the four-slot width holds whichever constructor is
            // used.
            Dimension = 4;
        }

        public override MxElementType ElementType
        {
            get { return MxElementType.MXSurveyObjectString; }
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
                // An empty element reports no extent as null rather than as an empty Boundary.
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
                // Only this indexer raises MxException for a bad index; the coordinate getters
                // index the list directly and surface the list's ArgumentOutOfRangeException
                // instead.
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
            // Empties earlier records so a second Read does not append duplicates.
            Clear(false);

            // Despite the name, this is the number of 8-byte slots to read: 100 records × 4 = 400.
            long recordSize = NumRecords * Dimension;
            int chunkNumber = DataChunkNumber - 1;
            // DataChunkNumber is one-based and chunks are 2016 bytes apart, so chunk 3 begins at
            // byte 4032.
            long startingPosition = 2016 * chunkNumber;

            // Locate our starting position within our data chunk.
            int byteOffset = 4 * (DataOffset - 1);
            // DataOffset counts 4-byte words starting at 1, so a DataOffset of 101 places the
            // first slot 400 bytes into the chunk.
            long fileOffset = startingPosition + byteOffset;

            // Slots left before byte 2000 of this chunk: (2000 - 400) / 8 = 200, or 250 when
            // DataOffset is 1. Bytes 2000 to 2016 of a chunk are never read as data.
            int expectedRecordSize = (2000 - byteOffset) / 8;
            bool isDoubleSpanBoundary = false;
            // More slots than fit means the records continue into later chunks, so the
            // slot-by-slot path is taken.
            if (recordSize > expectedRecordSize)
                isDoubleSpanBoundary = true;

            fileStream.Seek(fileOffset, SeekOrigin.Begin);

            if (!isDoubleSpanBoundary)
            {
                // Fast path: all records lie in this chunk, so each one is read as four
                // consecutive doubles, 32 bytes per record.
                for (int i = 0; i < NumRecords; i++)
                {
                    Record record = new Record();
                    record.Vector.X = fileReader.ReadDouble();
                    record.Vector.Y = fileReader.ReadDouble();
                    record.Vector.Z = fileReader.ReadDouble();
                    // The observation is stored as a double; the cast truncates toward zero.
                    record.Observation = (int) fileReader.ReadDouble();

                    _records.Add(record);
                }
            }
            else
            {
                // Holds the slots of a record in progress, so a record split by a chunk boundary
                // is finished from the next chunk.
                List<object> recordBuffer = new List<object>(Dimension);

                long count = 0; // Total double criterion.
                int bufferCount = 0; // Dimension criterion.
                while (true)
                {
                    // Reads exactly the slots available in the current chunk and emits a record
                    // each time four slots are buffered.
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

                    // With 400 slots and 200 in the first chunk, this break happens after the
                    // second chunk's 200 slots.
                    if (count >= recordSize) break;

                    chunkNumber++;
                    startingPosition = 2016 * chunkNumber;
                    // Later chunks are read from their first byte; DataOffset applies only to the
                    // first chunk.
                    fileStream.Seek(startingPosition, SeekOrigin.Begin);

                    // A full chunk supplies 250 slots; the last chunk reads only what remains, for
                    // example 400 - 200 = 200.
                    expectedRecordSize = 250;
                    if (recordSize - count <= 250)
                        expectedRecordSize = (int) (recordSize - count);
                }
            }

            // Reported whenever the reads complete; with NumRecords of 0 the list stays empty and
            // true is still returned.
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
            // Exact floating-point comparison: only a Z stored as exactly -999 or -999.9 is
            // replaced by defaultZ.
            if (z == -999 || z == -999.9)
                z = defaultZ;

            return new Vec3D(System.Math.Abs(_records[index].Vector.X),
                System.Math.Abs(_records[index].Vector.Y),
                z);
        }

        public override double[] GetCoordinateArray()
        {
            // Flat layout X0, Y0, Z0, X1, … with three doubles per record; observations are left
            // out.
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
            // Buildability is decided by the shared point-string check from the current record
            // count.
            return CanBuildPointString(target, _records.Count);
        }

        public int AddRecord(Record record)
        {
            _records.Add(record);

            // Returns the count after the append, which is the new record's index plus one.
            return _records.Count;
        }

        public struct Record
        {
            public int Observation;
            public Vec3D Vector;
        }
    }
}

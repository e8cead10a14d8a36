/*
 * Holds survey station records, each an X, Y, Z position followed by an 8-byte ASCII slot of which
 * four characters are kept as the station label. Read clears the list and locates the first slot
 * in a file of 2016-byte chunks. When the records fit in the first chunk's 2000 data bytes, it
 * reads them back to back. Otherwise it reads slot by slot across chunks, buffering doubles and
 * decoded text until four slots make a record. Boundary2D, the indexer, the coordinate getters and
 * CanBuild all read the resulting list, and AddRecord appends to it.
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
    public class MxSurveyStationString : MxElement
    {
        /// <summary>
        /// Records in file order; Read and AddRecord add to it and Clear empties it.
        /// </summary>
        readonly List<Record> _records = new List<Record>();

        public MxSurveyStationString()
        {
            // Four 8-byte slots per record: three coordinates and one text slot.
            Dimension = 4;
        }

        public MxSurveyStationString(string name, int typeCode, int numRecords, 
            int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset, string subReference) 
            : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
        {
            SubReference = subReference;
            // Fixed width set after the base constructor, needed by Read's slot arithmetic.
            Dimension = 4;
        }

        public override MxElementType ElementType
        {
            get { return MxElementType.MXSurveyStationString; }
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
                // Returns null for an element with no records.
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
                // Out-of-range indexes become MxException here; the coordinate getters rely on the
                // list's own bounds check.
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
            // Clears earlier records so reading again does not duplicate them.
            Clear(false);
            
            // One ASCII decoder is shared by both read paths.
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();

            // Slot count: 30 stations × 4 = 120 slots.
            long recordSize = NumRecords * Dimension;
            int chunkNumber = DataChunkNumber - 1;
            // Chunk numbers are one-based, 2016 bytes apart.
            long startingPosition = 2016 * chunkNumber;

            // Locate our starting position within our data chunk.
            int byteOffset = 4 * (DataOffset - 1);
            // DataOffset is a one-based count of 4-byte words, so DataOffset 9 is 32 bytes in.
            long fileOffset = startingPosition + byteOffset;

            // Slots fitting before byte 2000: (2000 - 32) / 8 = 246.
            int expectedRecordSize = (2000 - byteOffset)/8;
            bool isDoubleSpanBoundary = false;
            // 120 slots fit in 246, so the single-chunk path is used in that example.
            if (recordSize > expectedRecordSize)
                isDoubleSpanBoundary = true;
            
            fileStream.Seek(fileOffset, SeekOrigin.Begin);

            if (!isDoubleSpanBoundary)
            {
                // Reads each record as three doubles and then 8 raw bytes.
                for (int i = 0; i < NumRecords; i++)
                {
                    Record record = new Record();
                    record.Vector.X = fileReader.ReadDouble();
                    record.Vector.Y = fileReader.ReadDouble();
                    record.Vector.Z = fileReader.ReadDouble();
                    // Only the first 4 of the 8 decoded characters are kept; characters 5 to 8 are
                    // dropped.
                    record.Station = asciiEncoding.GetString(fileReader.ReadBytes(8)).Substring(0, 4);

                    _records.Add(record);
                }
            }
            else
            {
                // Buffer typed as object because it holds three doubles and then a string for each
                // record.
                List<object> recordBuffer = new List<object>(Dimension);

                long count = 0; // Total double criterion.
                int bufferCount = 0; // Dimension criterion.
                while (true)
                {
                    for (int i = 0; i < expectedRecordSize; i++)
                    {
                        // Slots 0 to 2 are coordinates; slot 3 is the station text.
                        if (bufferCount < 3)
                            recordBuffer.Add(fileReader.ReadDouble());
                        else
                            recordBuffer.Add(asciiEncoding.GetString(fileReader.ReadBytes(8)));

                        bufferCount++;
                        count++;

                        if (bufferCount == Dimension)
                        {
                            Record record = new Record();
                            record.Vector.X = (double) recordBuffer[0];
                            record.Vector.Y = (double) recordBuffer[1];
                            record.Vector.Z = (double) recordBuffer[2];
                            // Trimmed to four characters, as in the single-chunk path.
                            record.Station = ((string)recordBuffer[3]).Substring(0, 4);

                            _records.Add(record);

                            recordBuffer.Clear();
                            bufferCount = 0;
                        }
                    }

                    // Ends once all NumRecords × 4 slots have been read.
                    if (count >= recordSize) break;

                    chunkNumber++;
                    startingPosition = 2016*chunkNumber;
                    // Later chunks start at their first byte; DataOffset applies only to the
                    // first.
                    fileStream.Seek(startingPosition, SeekOrigin.Begin);

                    expectedRecordSize = 250;
                    // A full chunk gives 250 slots; the final one gives the remainder.
                    if (recordSize - count <= 250)
                        expectedRecordSize = (int) (recordSize - count);
                }
            }

            // Reported true once reading finishes, including for zero records.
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
            // Only an exact -999 or -999.9 in Z is swapped for defaultZ.
            if (z == -999 || z == -999.9)
                z = defaultZ;

            return new Vec3D(System.Math.Abs(_records[index].Vector.X),
                System.Math.Abs(_records[index].Vector.Y),
                z);
        }
        
        public override double[] GetCoordinateArray()
        {
            // X, Y, Z per record in list order; station labels are not included.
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
            // Point-string build check on the current record count.
            return CanBuildPointString(target, _records.Count);
        }

        public int AddRecord(Record record)
        {
            _records.Add(record);
            
            // Count after the append, one more than the new record's index.
            return _records.Count;
        }

        public struct Record
        {
            /// <summary>
            /// Four characters taken from an 8-byte slot.
            /// </summary>
            public string Station;
            public Vec3D Vector;
        }
    }
}

/*
 * Holds text labels read from a file of 2016-byte chunks. Each record is an X/Y position, a
 * height, a bearing and a run of 4-character text pieces. The record width, Dimension, comes from
 * the last two decimal digits of the type code, so the number of text slots varies between
 * elements. Read clears the list and reads either in one pass within the first chunk or slot by
 * slot across later chunks. In both paths the first four slots are doubles, and each further slot
 * gives four ASCII bytes with the other four skipped. The coordinate outputs never carry a stored
 * Z, only 0 or the caller's default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    public class MxTextString : MxElement
    {
        /// <summary>
        /// Records in read order, filled by Read or AddRecord and emptied by Clear.
        /// </summary>
        private readonly List<Record> _records = new List<Record>();
        /// <summary>
        /// The constructor's type code, kept alongside the Dimension derived from it.
        /// </summary>
        private int _actualStringTypeCode;

        public MxTextString(int typeCode)
        {
            _actualStringTypeCode = typeCode;
            string stringTypeCode = typeCode.ToString();
            // Dimension is the type code's last two decimal digits: 1208 gives "08", so 8 slots,
            // four doubles and four text slots. A non-negative single-digit code gives a
            // one-character string, and Substring throws.
            Dimension = int.Parse(stringTypeCode.Substring(stringTypeCode.Length - 2));
        }

        public MxTextString(string name, int typeCode, int numRecords,
            int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset)
            : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
        {
            _actualStringTypeCode = typeCode;
            string stringTypeCode = typeCode.ToString();
            // Same derivation as the other constructor, applied after the base constructor has
            // run.
            Dimension = int.Parse(stringTypeCode.Substring(stringTypeCode.Length - 2));
        }

        public override MxElementType ElementType
        {
            get { return MxElementType.MXTextString; }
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
                // No records gives null rather than an empty Boundary.
                if (_records.Count == 0) return null;

                Boundary boundary = new Boundary();
                // Uses the 2D absolute X and Y, since text records store no Z.
                foreach (Record record in _records) boundary.Apply(record.Vector.AbsXAbsY);

                return boundary;
            }
        }

        public Record this[int index]
        {
            get
            {
                // Only this indexer raises MxException; the coordinate getters index the list
                // directly.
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
            // Clears earlier records so a repeated Read replaces rather than appends.
            Clear(false);

            ASCIIEncoding asciiEncoding = new ASCIIEncoding();

            // Slots including text slots: 10 records at Dimension 8 need 80 slots.
            long recordSize = NumRecords * Dimension;
            int chunkNumber = DataChunkNumber - 1;
            // One-based chunk number; chunks start every 2016 bytes.
            long startingPosition = 2016 * chunkNumber;

            // Locate our starting position within our data chunk.
            int byteOffset = 4 * (DataOffset - 1);
            // DataOffset counts one-based 4-byte words, so 1 is the chunk's first byte.
            long fileOffset = startingPosition + byteOffset;

            // Slots before byte 2000 of the first chunk: 250 when DataOffset is 1, so the 80 slots
            // above fit.
            int expectedRecordSize = (2000 - byteOffset) / 8;
            bool isDoubleSpanBoundary = false;
            if (recordSize > expectedRecordSize)
                isDoubleSpanBoundary = true;

            fileStream.Seek(fileOffset, SeekOrigin.Begin);

            if (!isDoubleSpanBoundary)
            {
                // Reads each record as four doubles followed by its text slots.
                for (int i = 0; i < NumRecords; i++)
                {
                    Record record = new Record();
                    record.Vector.X = fileReader.ReadDouble();
                    record.Vector.Y = fileReader.ReadDouble();
                    record.Height = fileReader.ReadDouble();
                    record.CircleBearing = fileReader.ReadDouble();

                    // Dimension - 4 text slots follow the doubles; at Dimension 8 that is four
                    // slots, up to 16 characters.
                    for (int j = 0, length = Dimension - 4; j < length; j++)
                    {
                        string buffer = asciiEncoding.GetString(fileReader.ReadBytes(4));
                        // TextString starts null, and += treats null as empty, so the first piece
                        // becomes the whole string.
                        if (!String.IsNullOrEmpty(buffer))
                            record.TextString += buffer;

                        // The other 4 bytes of each 8-byte slot are skipped to reach the next slot.
                        fileStream.Seek(4, SeekOrigin.Current);
                    }

                    _records.Add(record);
                }
            }
            else
            {
                // Holds doubles and text pieces until a record's Dimension slots are complete,
                // even across a chunk boundary.
                List<object> recordBuffer = new List<object>(Dimension);

                long count = 0; // Total double criterion.
                int bufferCount = 0; // Dimension criterion.
                while (true)
                {
                    for (int i = 0; i < expectedRecordSize; i++)
                    {
                        // Slots 0 to 3 are doubles; every later slot in the record is text.
                        if (bufferCount < 4)
                            recordBuffer.Add(fileReader.ReadDouble());
                        else
                        {
                            // Only the first 4 bytes become text; the seek below keeps reads
                            // aligned to 8-byte slots.
                            recordBuffer.Add(asciiEncoding.GetString(fileReader.ReadBytes(4)));

                            fileStream.Seek(4, SeekOrigin.Current);
                        }

                        bufferCount++;
                        count++;

                        if (bufferCount == Dimension)
                        {
                            Record record = new Record();
                            record.Vector.X = (double)recordBuffer[0];
                            record.Vector.Y = (double)recordBuffer[1];
                            record.Height = (double)recordBuffer[2];
                            record.CircleBearing = (double)recordBuffer[3];

                            // Joins the buffered text pieces in slot order.
                            for (int j = 4; j < Dimension; j++)
                                record.TextString += recordBuffer[j] as string;
                            
                            _records.Add(record);

                            recordBuffer.Clear();
                            bufferCount = 0;
                        }
                    }

                    // Stops after NumRecords × Dimension slots in total.
                    if (count >= recordSize) break;

                    chunkNumber++;
                    startingPosition = 2016 * chunkNumber;
                    // Later chunks are read from their start; the 16 bytes after byte 2000 are not
                    // read.
                    fileStream.Seek(startingPosition, SeekOrigin.Begin);

                    expectedRecordSize = 250;
                    // Full chunks give 250 slots; the last gives only the slots still owed.
                    if (recordSize - count <= 250)
                        expectedRecordSize = (int)(recordSize - count);
                }
            }

            // Set true once reading finishes, whatever the number of records.
            IsValidRead = true;

            return IsValidRead;
        }

        public override Vec3D GetCoordinate(int index)
        {
            // Text records have no stored Z, so 0 is returned.
            return new Vec3D(_records[index].Vector.X, _records[index].Vector.Y, 0);
        }

        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(System.Math.Abs(_records[index].Vector.X), 
                System.Math.Abs(_records[index].Vector.Y), 0);
        }

        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            // defaultZ is used for every record, since no Z is stored to test.
            return new Vec3D(System.Math.Abs(_records[index].Vector.X),
                System.Math.Abs(_records[index].Vector.Y), defaultZ);
        }
        
        public override double[] GetCoordinateArray()
        {
            // X, Y and a Z of 0 per record; text, height and bearing are left out.
            double[] coords = new double[_records.Count * 3];
            int count = 0;
            for (int i = 0; i < _records.Count; i++)
            {
                coords[count] = _records[i].Vector.X;
                coords[count + 1] = _records[i].Vector.Y;
                coords[count + 2] = 0;

                count = count + 3;
            }

            return coords;
        }

        public override double[] GetCoordinateArray(double defaultZ)
        {
            double[] coords = new double[_records.Count * 3];
            int count = 0;
            for (int i = 0; i < _records.Count; i++)
            {
                coords[count] = _records[i].Vector.X;
                coords[count + 1] = _records[i].Vector.Y;
                // Every record gets defaultZ as its Z.
                coords[count + 2] = defaultZ;

                count = count + 3;
            }

            return coords;
        }

        public override double[] GetAbsCoordinateArray()
        {
            double[] coords = new double[_records.Count * 3];
            int count = 0;
            for (int i = 0; i < _records.Count; i++)
            {
                coords[count] = System.Math.Abs(_records[i].Vector.X);
                coords[count + 1] = System.Math.Abs(_records[i].Vector.Y);
                coords[count + 2] = 0;

                count = count + 3;
            }

            return coords;
        }

        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            double[] coords = new double[_records.Count * 3];
            int count = 0;
            for (int i = 0; i < _records.Count; i++)
            {
                coords[count] = System.Math.Abs(_records[i].Vector.X);
                coords[count + 1] = System.Math.Abs(_records[i].Vector.Y);
                coords[count + 2] = defaultZ;

                count = count + 3;
            }

            return coords;
        }

        public override bool CanBuild(MxBuildTarget target)
        {
            switch (target)
            {
                case MxBuildTarget.AutodeskCivil3D:
                    // Civil 3D output needs at least one record; Dynamite and every other target
                    // are refused.
                    return _records.Count != 0;
                case MxBuildTarget.Dynamite:
                    return false;
                default:
                    return false;
            }
        }

        public int AddRecord(Record record)
        {
            _records.Add(record);

            return _records.Count;
        }

        public struct Record
        {
            public double CircleBearing;
            public double Height;
            public string TextString;
            /// <summary>
            /// 2D position only; height and bearing sit in their own fields.
            /// </summary>
            public Vec2D Vector;
        }
    }
}

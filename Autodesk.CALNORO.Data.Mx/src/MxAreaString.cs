/*
 * Holds one element's points as a list of ten-value records and loads them from a binary file laid
 * out in fixed-size chunks. Read seeks to the element's first chunk from DataChunkNumber and
 * DataOffset and decodes NumRecords records. When the values run past the first chunk, it carries
 * a partly read record over into the following chunks. After loading, CreateDiscontinuities fills
 * the base class discontinuity array from each record's X and Y, and CanBuild then relies on that
 * array through the base line-string check. The coordinate getters return single points or flat X,
 * Y, Z arrays, optionally with absolute X and Y and with flagged Z values replaced by a default.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    /// <summary>
    /// Both constructors set Dimension to 10, and it must stay at the number of doubles per record:
    /// Read derives its totals and buffer from Dimension, while its single-chunk path always reads
    /// exactly ten values.
    /// </summary>
    public class MxAreaString : MxElement

    {

        // ........................



        private readonly List<Record> _records = new List<Record>();



        // ........................



        // ........................





        public override MxElementType ElementType

        {

            get { return MxElementType.MXAreaString; }

        }



        /// <summary>
        /// Always true, so the base IsSelected setter can select this element whenever it is also
        /// valid.
        /// </summary>
        public override bool IsSupported

        {

            get { return true; }

        }



        public override int RecordCount

        {

            get { return this._records.Count; }

        }



        /// <summary>
        /// Builds a new Boundary on each call from every record's AbsXAbsYRegularZ vector; with no
        /// records it returns null rather than an empty boundary.
        /// </summary>
        public override Boundary Boundary2D

        {

            get
            {

                if (this._records.Count == 0)
                {

                    return null;

                }



                Boundary boundary = new Boundary();



                foreach (Record record in this._records)
                {

                    boundary.Apply(record.Vector.AbsXAbsYRegularZ);

                }



                return boundary;

            }

        }



        // ........................





        // ........................



        /// <summary>



        /// Use indexer to access string records



        /// </summary>



        public Record this[int index]

        {

            // The range check runs before the list is touched, so callers get an MxException
            // carrying this element. Record is a struct, so the caller receives a copy, and
            // changing that copy leaves the stored record unchanged.
            get

            {

                if (index >= this._records.Count || index < 0)

                {

                    throw new MxException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"), MxErrorReason.MxElement, this);

                }



                return this._records[index];

            }

        }



        // ........................





        // =====================================================================



        // === Lifetime



        public MxAreaString()

        {

            // Ten doubles per record: three for the vector and seven for the chainage, area, cut
            // and fill values.
            this.Dimension = 10;

        }

        public MxAreaString(string name,

            int typeCode,

            int numRecords,

            int ownerChunkNumber,

            int dataChunkNumber,

            int dataOffset,

            long fileOffset,

            string subReference)

            : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
        {

            this.SubReference = subReference;

            this.Dimension = 10;

        }

        // =====================================================================





        // =====================================================================



        // === Functionality

        /// <summary>



        /// Clear Method



        /// </summary>



        /// <param name="clearListItems">True to also release the list view item</param>



        public override void Clear(bool clearListItems)

        {

            // Records are emptied before the base clear drops the discontinuity array, so both end
            // up empty together.
            this._records.Clear();

            base.Clear(clearListItems);

        }

        // ........................



        // ........................



        public override bool Read(FileStream fileStream, BinaryReader fileReader)

        {

            // Clear(false) drops earlier records and discontinuities but keeps ListItem, so a
            // re-read does not detach the element from its list view row.
            this.Clear(false);



            // Total doubles to read across all chunks; for example, 30 records times 10 gives 300.
            long totalDoublesCount = this.NumRecords * this.Dimension;



            // Chunk numbers are one-based, so chunk 1 starts at byte 0 and chunk 3 at 2016 * 2 =
            // 4032.
            int chunkNumber = this.DataChunkNumber - 1;
            int seekPoint = 2016 * chunkNumber;



            // DataOffset is one-based as well. chunkOffset is a byte offset, and chunkLength is
            // the number of doubles left in the first chunk: DataOffset 401 gives 4 * 400 = 1600
            // bytes and (2000 - 1600) / 8 = 50 doubles.
            int chunkOffset = 4 * (this.DataOffset - 1);
            int chunkLength = (2000 - chunkOffset) / 8;

            bool spansMultipleChunks = false;



            // Determine if our points span more than one chunk
            if (totalDoublesCount > chunkLength)
            {

                spansMultipleChunks = true;

            }



            // Seek to location in the first chunk
            long seekPointT = seekPoint + chunkOffset;

            // Seeks go through fileStream while values come through fileReader, so the reader has
            // to wrap this same stream for the seek to move its position.
            fileStream.Seek(seekPointT, SeekOrigin.Begin);



            // ========================



            // Non Spanned Case
            if (!spansMultipleChunks)
            {

                // Single-chunk path, where each record's ten doubles are contiguous and read in
                // the order X, Y, Z, Chainage, Area, AccuArea, Cut, AccuCut, Fill, AccuFill. A
                // short stream makes ReadDouble throw EndOfStreamException, which is not caught
                // here.
                for (int m = 0; m < this.NumRecords; m++)

                {

                    Record record = new Record();



                    record.Vector.X = fileReader.ReadDouble();

                    record.Vector.Y = fileReader.ReadDouble();

                    record.Vector.Z = fileReader.ReadDouble();



                    record.Chainage = fileReader.ReadDouble();



                    record.Area = fileReader.ReadDouble();

                    record.AccuArea = fileReader.ReadDouble();



                    record.Cut = fileReader.ReadDouble();

                    record.AccuCut = fileReader.ReadDouble();



                    record.Fill = fileReader.ReadDouble();

                    record.AccuFill = fileReader.ReadDouble();



                    this._records.Add(record);

                }



            }

            // Spanned Case 
            else
            {

                // collect the doubles of one record, which may span chunks
                List<double> buffer = new List<double>(this.Dimension);

                // doublesRead counts across all chunks, and bi counts the doubles of the current
                // record. bi survives the chunk switch, so a record split by a chunk boundary is
                // completed from the next chunk.
                long doublesRead = 0;
                int bi = 0;

                while (true)
                {

                    // Reads exactly chunkLength doubles from the current chunk and emits a record
                    // each time ten have been buffered.
                    for (int i = 0; i < chunkLength; i++)
                    {

                        buffer.Add(fileReader.ReadDouble());
                        bi++;

                        doublesRead++;

                        if (bi == this.Dimension)
                        {

                            // Buffer positions follow the same field order as the single-chunk
                            // path.
                            Record record = new Record();



                            record.Vector.X = buffer[0];
                            record.Vector.Y = buffer[1];
                            record.Vector.Z = buffer[2];



                            record.Chainage = buffer[3];



                            record.Area = buffer[4];
                            record.AccuArea = buffer[5];



                            record.Cut = buffer[6];
                            record.AccuCut = buffer[7];



                            record.Fill = buffer[8];
                            record.AccuFill = buffer[9];



                            this._records.Add(record);



                            // Resetting the buffer and bi together starts the next record at
                            // position 0.
                            buffer.Clear();
                            bi = 0;

                        }

                    }



                    // stop once all doubles are read
                    if (doublesRead == totalDoublesCount)
                    {

                        break;

                    }



                    // Continue to use chunks until you read them all.

                    chunkNumber = chunkNumber + 1;
                    // Later chunks are read from their first byte; only the first chunk uses
                    // DataOffset.
                    seekPoint = 2016 * chunkNumber;

                    // ====================



                    // Seek Start of Double Block in Next Chunk

                    fileStream.Seek(seekPoint, SeekOrigin.Begin);



                    // ====================



                    chunkLength = 250;



                    // Later chunks give at most 250 doubles each, and the last one is shortened so
                    // doublesRead lands exactly on totalDoublesCount. For example, 600 doubles
                    // with 50 in the first chunk are read as 50, 250, 250, then 50.
                    long doublesLeft = totalDoublesCount - doublesRead;

                    if (doublesLeft <= 250)
                    {

                        chunkLength = (int)doublesLeft;

                    }

                }

            }



            // ==============================



            // Need to build the discontinuity list like in non LA type elements
            this.CreateDiscontinuities();



            // ==============================



            this.IsValidRead = true;
            // IsValidRead is set true once decoding finishes; a failed read shows up as an
            // exception from BinaryReader, not as a false result.
            return this.IsValidRead;

        }



        // ........................

        private void CreateDiscontinuities()
        {

            // ==============================



            if (this._records.Count == 0)
            {

                // With no records, the array and count keep their current values. Read's Clear has
                // already nulled the array, so GetDisconSegmentPoints then returns null.
                return;

            }



            // ==============================



            this.LocalDiscontinuityCount = 0;



            // One entry per record, so discontinuity index i matches record index i in
            // GetDisconSegmentPoints.
            this.LocalDiscontinuities = new MxDiscontinuity[this._records.Count];



            for (int i = 0; i < this._records.Count; i++)
            {

                // The type comes from the raw, signed X and Y, not from the absolute values some
                // getters return.
                this.LocalDiscontinuities[i] = Conversion.GetMxDiscontinuityType(this._records[i].Vector.X,
                    this._records[i].Vector.Y);



                if (this.LocalDiscontinuities[i] == MxDiscontinuity.Start)
                {

                    // DiscontinuityCount ends as the number of Start entries, and a count of zero
                    // makes GetDisconSegmentPoints return null.
                    this.LocalDiscontinuityCount++;

                }

            }



            // ==============================

        }



        // ........................





        public override Vec3D GetCoordinate(int index)

        {

            // There is no range check here, so an out-of-range index makes the list throw
            // ArgumentOutOfRangeException instead of the indexer's MxException.
            return this._records[index].Vector;

        }



        public override Vec3D GetAbsCoordinate(int index)

        {

            // X and Y become non-negative while Z keeps its sign; for example, (-12.5, 40.0, -3.0)
            // becomes (12.5, 40.0, -3.0).
            return new Vec3D(Math.Abs(this._records[index].Vector.X),
                Math.Abs(this._records[index].Vector.Y),
                (this._records[index].Vector.Z));

        }



        public override Vec3D GetAbsCoordinate(int index, double defaultZ)

        {

            // ===================



            double fixedZ = this._records[index].Vector.Z;



            // Only these two exact values are replaced by defaultZ; a Z such as -999.5 passes
            // through unchanged.
            if (fixedZ == -999.0 || fixedZ == -999.9)

            {

                fixedZ = defaultZ;

            }



            // ===================



            return new Vec3D(Math.Abs(this._records[index].Vector.X),
                Math.Abs(this._records[index].Vector.Y),
                fixedZ);



            // ===================



        }



        public override double[] GetCoordinateArray()

        {

            // Three values per record, so two records give six entries and record 1 starts at
            // index 3. With no records this returns an empty array, unlike the base class, which
            // returns null.
            double[] values = new double[this._records.Count * 3];



            // Index Is Increasing
            // Read X, Y, Z
            // Increment by three because this is one point

            int ri = 0;
            int vi = 0;
            for (; ri < this._records.Count; ri++)

            {

                values[vi] = this._records[ri].Vector.X;
                values[vi + 1] = this._records[ri].Vector.Y;
                values[vi + 2] = this._records[ri].Vector.Z;



                vi = vi + 3;

            }



            return values;

        }

        /// <summary>
        /// Same layout as GetCoordinateArray(), but Z values equal to -999.0 or -999.9 become
        /// defaultZ; X and Y keep their sign.
        /// </summary>
        public override double[] GetCoordinateArray(double defaultZ)

        {

            // ========================



            double[] values = new double[this._records.Count * 3];



            // Index Is Increasing
            // Read X, Y, Z
            // Increment by three because this is one point

            int ri = 0;
            int vi = 0;
            for (; ri < this._records.Count; ri++)

            {

                // ========================



                // Make editable so we can test
                double tempZ = this._records[ri].Vector.Z;



                // Fix coordinates that are equal to "unsupplied"
                if (tempZ == -999.0 || tempZ == -999.9)
                {

                    tempZ = defaultZ;

                }



                // ========================



                values[vi] = this._records[ri].Vector.X;
                values[vi + 1] = this._records[ri].Vector.Y;
                values[vi + 2] = tempZ;



                vi = vi + 3;



                // ========================



            }



            return values;

        }

        /// <summary>
        /// Same layout, with absolute X and Y and with Z left as stored.
        /// </summary>
        public override double[] GetAbsCoordinateArray()

        {

            double[] values = new double[this._records.Count * 3];



            // Index Is Increasing
            // Read X, Y, Z
            // Increment by three because this is one point

            int ri = 0;
            int vi = 0;
            for (; ri < this._records.Count; ri++)

            {

                values[vi] = Math.Abs(this._records[ri].Vector.X);
                values[vi + 1] = Math.Abs(this._records[ri].Vector.Y);
                values[vi + 2] = this._records[ri].Vector.Z;



                vi = vi + 3;

            }



            return values;

        }
        /// <summary>
        /// Combines both rules: absolute X and Y, and flagged Z values replaced by defaultZ.
        /// </summary>
        public override double[] GetAbsCoordinateArray(double defaultZ)

        {

            // ========================



            double[] values = new double[this._records.Count * 3];



            // Index Is Increasing
            // Read X, Y, Z
            // Increment by three because this is one point

            int ri = 0;
            int vi = 0;
            for (; ri < this._records.Count; ri++)

            {

                // ========================



                // Make editable so we can test
                double tempZ = this._records[ri].Vector.Z;



                // Fix coordinates that are equal to "unsupplied"
                if (tempZ == -999.0 || tempZ == -999.9)
                {

                    tempZ = defaultZ;

                }



                // ========================



                values[vi] = Math.Abs(this._records[ri].Vector.X);
                values[vi + 1] = Math.Abs(this._records[ri].Vector.Y);
                values[vi + 2] = tempZ;



                vi = vi + 3;



                // ========================



            }



            return values;

        }



        // === Build Methods ==============================================================



        public override bool CanBuild(MxBuildTarget target)

        {

            // The target is ignored, and the check depends only on the record count and the
            // discontinuity segments. Before Read runs, the array is null, so only the two-point
            // rule applies.
            return this.CanBuildLineString(this._records.Count);

        }



        // === Read Protocol ==============================================================



        /// <summary>



        /// Method used by File Reader after determining how to read



        /// </summary>



        /// <param name="record">Record structure</param>



        public int AddRecord(Record record)

        {

            // Appends without updating NumRecords or rebuilding discontinuities, and returns the
            // new record count.
            this._records.Add(record);

            return this._records.Count;

        }



        // === Internal Structures =================================================================



        /// <summary>



        /// MxAreaString Record Structure



        /// </summary>



        public struct Record

        {

            /// <summary>
            /// Declaration order differs from file order; Read assigns fields by name, so
            /// reordering them here does not change decoding.
            /// </summary>
            public double AccuArea;

            public double AccuCut;
            public double AccuFill;
            public double Area;
            public double Chainage;
            public double Cut;
            public double Fill;

            public Vec3D Vector;

        }



        // =========================================================================================

    }

}

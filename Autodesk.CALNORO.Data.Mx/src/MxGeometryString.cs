/*
 * Holds a geometry string element as a list of records, each pairing a 3D point with chainage,
 * tangent bearing, radius, grade, an M value and four 8-byte ASCII fields for horizontal and
 * vertical codes and names. Read fills the list from the binary file, locating the first value
 * from DataChunkNumber and DataOffset and, when the data does not fit in the rest of its first
 * chunk, continuing at the start of each following chunk. The coordinate accessors expose the
 * points, optionally with absolute X and Y and with Z values of -999.0 or -999.9 replaced by a
 * caller's default. The code-based members use each record's trimmed horizontal or vertical code
 * for counting, filtering, Civil 3D build checks and alignment or profile entity lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.Mx
{
    /// <summary>
    /// MX GeometryString element.
    /// </summary>
    public class MxGeometryString : MxElement
    {
        /// <summary>
        /// Gets the <see cref="MxElementType"/> of the element.
        /// </summary>
        public override MxElementType ElementType
        {
            get { return MxElementType.MXGeometryString; }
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
            // Counts the records currently held; after Read this equals NumRecords, and each
            // AddRecord call raises it by one.
            get { return _records.Count; }
        }

        /// <summary>
        /// Number of records with a horizontal code.
        /// </summary>
        public int NumRecordsWithHorizontalCode
        {
            get
            {
                int count = 0;
                for (int i = 0; i < _records.Count; i++)
                {
                    // Trimming before the emptiness test means a code made only of whitespace
                    // counts as absent; a null Hcode would make Trim throw, so records added
                    // through AddRecord need a non-null Hcode.
                    if (!String.IsNullOrEmpty(_records[i].Hcode.Trim()))
                        count++;
                }
                return count;
            }
        }

        /// <summary>
        /// Records that have a horizontal code.
        /// </summary>
        public Record[] RecordsWithHorizontalCode
        {
            get
            {
                // Uses the same trimmed non-empty test as NumRecordsWithHorizontalCode to size the
                // array exactly, so the second pass fills every slot; it returns null rather than
                // an empty array when no record has a code, and each call scans the list twice.
                int len = NumRecordsWithHorizontalCode;
                if (len == 0)
                    return null;

                Record[] records = new Record[len];
                int idx = 0;
                for (int i = 0; i < _records.Count; i++)
                {
                    if (!String.IsNullOrEmpty(_records[i].Hcode.Trim()))
                    {
                        records[idx] = _records[i];
                        idx++;
                    }
                }
                return records;
            }
        }

        /// <summary>
        /// Number of records with a vertical code.
        /// </summary>
        public int NumRecordsWithVerticalCode
        {
            get
            {
                // Mirrors the horizontal count on Vcode: whitespace-only codes are not counted,
                // and a null Vcode would throw in Trim.
                int count = 0;
                for (int i = 0; i < _records.Count; i++)
                {
                    if (!String.IsNullOrEmpty(_records[i].Vcode.Trim()))
                        count++;
                }
                return count;
            }
        }

        /// <summary>
        /// Records that have a vertical code.
        /// </summary>
        public Record[] RecordsWithVerticalCode
        {
            get
            {
                // Returns null, not an empty array, when no vertical code is present; otherwise
                // the array holds copies of the matching records in their original order.
                int len = NumRecordsWithVerticalCode;
                if (len == 0)
                    return null;

                Record[] records = new Record[len];
                int idx = 0;
                for (int i = 0; i < _records.Count; i++)
                {
                    if (!String.IsNullOrEmpty(_records[i].Vcode.Trim()))
                    {
                        records[idx] = _records[i];
                        idx++;
                    }
                }
                return records;
            }
        }

        /// <summary>
        /// The records of the element that defines its geometry.
        /// </summary>
        private readonly List<Record> _records = new List<Record>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MxGeometryString"/> class.
        /// </summary>
        public MxGeometryString()
        {
            // Twelve values make one record: eight doubles followed by four 8-byte strings, so
            // every value slot in the file is 8 bytes and one record spans 96 bytes.
            Dimension = 12;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MxGeometryString"/> class.
        /// </summary>
        /// <param name="name"><inheritdoc cref="Name"/></param>
        /// <param name="typeCode"><inheritdoc cref="TypeCode"/></param>
        /// <param name="numRecords"><inheritdoc cref="NumRecords"/></param>
        /// <param name="ownerChunkNumber"><inheritdoc cref="OwnerChunkNumber"/></param>
        /// <param name="dataChunkNumber"><inheritdoc cref="DataChunkNumber"/></param>
        /// <param name="dataOffset"><inheritdoc cref="DataOffset"/></param>
        /// <param name="fileOffset"><inheritdoc cref="FileOffset"/></param>
        /// <param name="subReference"><inheritdoc cref="SubReference"/></param>
        public MxGeometryString(string name, int typeCode, int numRecords, int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset, string subReference)
            : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
        {
            SubReference = subReference;
            // Dimension is set here as well because Read multiplies NumRecords by it and the
            // chunked reader uses it to tell when a record is complete.
            Dimension = 12;
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.Clear"/>
        /// </summary>
        /// <param name="clearListItems"><inheritdoc cref="MxElement.Clear"/></param>
        public override void Clear(bool clearListItems)
        {
            // Local records are emptied before the base state so a later Read or AddRecord starts
            // from an empty list.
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
            // Read always starts from an empty list, so calling it twice does not append a second
            // copy of the records.
            Clear(false);

            // Each of the four 8-byte text fields is decoded with this encoder; the bytes are kept
            // as read, so any trailing spaces stay in the strings and are removed only where
            // callers Trim.
            ASCIIEncoding encodeASCII = new ASCIIEncoding();

            // This holds a count of 8-byte values, not bytes: NumRecords times 12. It is compared
            // with firstRecordChunkSize and numValuesRead, which also count values.
            long numBytes = NumRecords * Dimension;

            // DataChunkNumber is one-based and chunks start 2016 bytes apart, while DataOffset is
            // a one-based count of 4-byte words into the chunk. Example: DataChunkNumber 3 and
            // DataOffset 101 give chunk index 2 at byte 4032, a start 400 bytes in, and room for
            // (2000 - 400) / 8 = 200 values in that first chunk.
            int curChunk = DataChunkNumber - 1;
            int curChunkLocationX = 2016 * curChunk;
            int firstCoordinatePosition = 4 * (DataOffset - 1);
            int firstRecordChunkSize = (2000 - firstCoordinatePosition) / (sizeof(double));
            bool spanningChunks = false;

            // Check if we need to use a different method in reading the GeometryString,
            //   depending on if its Size exceeds the 2kB chunk size. 
            if (numBytes > firstRecordChunkSize) spanningChunks = true;

            // Move the position of the binary reader to the first value chunk.
            long curPos = curChunkLocationX + firstCoordinatePosition;

            // In the example above this seeks to byte 4032 + 400 = 4432, where the first X value
            // of the first record lies.
            fileStream.Seek(curPos, SeekOrigin.Begin);

            // If the record doesn't span chunks, simply read them all at once.
            if (!spanningChunks)
            {
                // When everything fits in the first chunk the values are contiguous, so each
                // record is read field by field in file order: X, Y, Z, chainage, bearing, radius,
                // grade, M value, then Hcode, Vcode, Hname and Vname.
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
                        TangentalBearing = fileReader.ReadDouble(),
                        Radius = fileReader.ReadDouble(),
                        Grade = fileReader.ReadDouble(),
                        Mvalue = fileReader.ReadDouble()
                    };
                    // Get the Horizontal Code name.
                    record.Hcode = encodeASCII.GetString(fileReader.ReadBytes(8));
                    // Get the vertical Code name.
                    record.Vcode = encodeASCII.GetString(fileReader.ReadBytes(8));
                    // Get the Horizontal name.
                    record.Hname = encodeASCII.GetString(fileReader.ReadBytes(8));
                    // Get the Vertical name.
                    record.Vname = encodeASCII.GetString(fileReader.ReadBytes(8));

                    _records.Add(record);
                }
            }
            else
            {
                // Otherwise, read them in chunks of 250 values per chunk.

                // Collection of doubles and strings.
                List<object> recordData = new List<object>(Dimension);
                // numValuesRead counts values across all chunks and drives the only loop exit;
                // curRecordDimensionCount is the position within the current record and carries
                // over chunk boundaries, so a record may begin in one chunk and finish in the
                // next.
                long numValuesRead = 0;
                int curRecordDimensionCount = 0;
                // Each pass reads firstRecordChunkSize values from the current chunk; slots 0 to 7
                // of a record are read as doubles and slots 8 to 11 as 8-byte ASCII strings,
                // chosen by the position in the record, not in the chunk. Example: with room for
                // 200 values and NumRecords 20, 240 values are needed; the first pass ends after
                // the eight doubles of record 17, whose four strings come from the next chunk.
                while (true)
                {
                    // First gather number of values on current curChunk.  (Max 250)
                    for (int i = 0; i < firstRecordChunkSize; i++)
                    {
                        // In the case of a Strings, we need to read the string and parse that instead.
                        if (curRecordDimensionCount < 8)
                            recordData.Add(fileReader.ReadDouble());
                        else
                            recordData.Add(encodeASCII.GetString(fileReader.ReadBytes(8)));

                        curRecordDimensionCount += 1;
                        numValuesRead += 1;

                        // Check if we have finished reading in a single point.
                        if (curRecordDimensionCount == Dimension)
                        {
                            // The boxed values are unboxed in slot order; the strings use as,
                            // which would yield null instead of throwing, though the slot rule
                            // always puts strings in slots 8 to 11.
                            Record record = default(Record);
                            record.Vector.X = (double) recordData[0];
                            record.Vector.Y = (double)recordData[1];
                            record.Vector.Z = (double)recordData[2];
                            record.Chainage = (double)recordData[3];
                            record.TangentalBearing = (double)recordData[4];
                            record.Radius = (double)recordData[5];
                            record.Grade = (double)recordData[6];
                            record.Mvalue = (double)recordData[7];
                            record.Hcode = recordData[8] as string;
                            record.Vcode = recordData[9] as string;
                            record.Hname = recordData[10] as string;
                            record.Vname = recordData[11] as string;
                            _records.Add(record);

                            // Clear list and reset curRecordDimension
                            recordData.Clear();
                            // Resetting to zero starts the next record at slot 0, where reads
                            // switch back to doubles.
                            curRecordDimensionCount = 0;
                        }
                    }

                    // Break if all the records have been read in.
                    if (numValuesRead == numBytes)
                        break;

                    // Later chunks are read from their very start, not from DataOffset; in the
                    // example the second pass seeks to chunk index 3 at byte 6048.
                    curChunk += 1;
                    curChunkLocationX = 2016 * curChunk;
                    fileStream.Seek(curChunkLocationX, SeekOrigin.Begin);

                    // A full chunk holds 250 values, which is 2000 bytes; the last chunk reads
                    // only what remains, in the example 240 - 200 = 40 values, after which
                    // numValuesRead equals numBytes and the loop ends.
                    firstRecordChunkSize = 250;
                    if (numBytes - numValuesRead <= 250)
                        firstRecordChunkSize = (int)(numBytes - numValuesRead);
                }
            }
            // A stream that ends early makes ReadDouble throw EndOfStreamException, so failures
            // arrive as exceptions rather than as a false result.
            IsValidRead = true;

            return IsValidRead;
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetCoordinate"/>
        /// </summary>
        /// <param name="index"><inheritdoc cref="MxElement.GetCoordinate"/></param>
        /// <returns><inheritdoc cref="MxElement.GetCoordinate"/></returns>
        public override Vec3D GetCoordinate(int index)
        {
            // No bounds check here, unlike the indexer; an out-of-range index surfaces as the
            // List's ArgumentOutOfRangeException.
            return _records[index].Vector;
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetAbsCoordinate(int)"/>
        /// </summary>
        /// <param name="index"><inheritdoc cref="MxElement.GetAbsCoordinate(int)"/></param>
        /// <returns><inheritdoc cref="MxElement.GetAbsCoordinate(int)"/></returns>
        public override Vec3D GetAbsCoordinate(int index)
        {
            // X and Y are made absolute while Z keeps its sign, and -999.0 or -999.9 heights pass
            // through unchanged in this overload.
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
            // Only exact -999.0 or -999.9 heights are replaced with defaultZ; other negative
            // heights are kept as read.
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
            // Writes X, Y, Z triples back to back, so record i lands at indices 3i to 3i+2; two
            // records give a six-element array and an empty list gives an empty array.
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
                // Same layout as the parameterless overload, with the -999.0 / -999.9 substitution
                // applied, while X and Y keep their signs.
                if ((z = _records[i].Vector.Z) == -999.0 || z == -999.9) z = defaultZ;
                points[j] = _records[i].Vector.X;
                points[j + 1] = _records[i].Vector.Y;
                points[j + 2] = z;
                j += 3;
            }

            return points;
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetAbsCoordinateArray()"/>
        /// </summary>
        /// <returns><inheritdoc cref="MxElement.GetAbsCoordinateArray()"/></returns>
        public override double[] GetAbsCoordinateArray()
        {
            var points = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; ++i)
            {
                // Absolute X and Y with the raw Z, in the same flat triple layout.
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
                // Combines both transforms: absolute X and Y, and defaultZ in place of -999.0 or
                // -999.9.
                if ((z = _records[i].Vector.Z) == -999.0 || z == -999.9) z = defaultZ;
                points[j] = Math.Abs(_records[i].Vector.X);
                points[j + 1] = Math.Abs(_records[i].Vector.Y);
                points[j + 2] = z;
                j += 3;
            }

            return points;
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.GetAbsCoordinateAsArray(int,double)"/>
        /// </summary>
        /// <param name="index"><inheritdoc cref="MxElement.GetAbsCoordinateAsArray(int,double)"/></param>
        /// <param name="defaultZ"><inheritdoc cref="MxElement.GetAbsCoordinateAsArray(int,double)"/></param>
        /// <returns><inheritdoc cref="MxElement.GetAbsCoordinateAsArray(int,double)"/></returns>
        public override double[] GetAbsCoordinateAsArray(int index, double defaultZ)
        {
            double z;
            if ((z = _records[index].Vector.Z) == -999.0 || z == -999.9) z = defaultZ;
            // Returns a new three-element array for one record, applying the same absolute X/Y and
            // default Z rules as GetAbsCoordinate(int, double).
            return new[]
                       {
                           Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), z
                       };
        }

        /// <summary>
        /// <inheritdoc cref="MxElement.CanBuild"/>
        /// </summary>
        /// <param name="target">The target to build</param>
        /// <returns><inheritdoc cref="MxElement.CanBuild"/></returns>
        public override bool CanBuild(MxBuildTarget target)
        {
            // Only the Civil 3D target can succeed; Dynamite and any other target return false
            // without setting CannotBuildReason.
            switch (target)
            {
                case MxBuildTarget.AutodeskCivil3D:
                    {
                        // The checks run in order and stop at the first failure, each leaving a
                        // localized reason. Example: three records coded "", "PT", "PC" pass the
                        // point count and the two-code check but fail because the first record has
                        // no horizontal code.
                        if (_records.Count < 2)
                        {
                            CannotBuildReason = Localizer.GetString("CannotBuildFewerThanTwoPoints");
                            return false;
                        }
                        if (NumRecordsWithHorizontalCode < 2)
                        {
                            CannotBuildReason = Localizer.GetString("CannotBuildFewerThanTwoHCodes");
                            return false;
                        }
                        // Trimmed as in the counters, so a first code made only of spaces counts
                        // as missing.
                        if (String.IsNullOrEmpty(_records[0].Hcode.Trim()))
                        {
                            CannotBuildReason = Localizer.GetString("CannotBuildFirstNoHCode");
                            return false;
                        }
                        return true;
                    }
                case MxBuildTarget.Dynamite:
                    {
                        return false;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// Gets the alignment entity list.
        /// </summary>
        /// <returns>A list of alignment types.</returns>
        public List<MxAlignmentEntityType> GetAlignmentEntityTypesList()
        {
            // One entry is produced per record in record order, so index i of the result describes
            // record i; codes are trimmed and upper-cased first, which makes matching
            // case-insensitive.
            List<MxAlignmentEntityType> retList =
                new List<MxAlignmentEntityType>(_records.Count);

            for (int i = 0; i < _records.Count; i++)
            {
                // Unrecognized or empty codes stay NoCode, which differs from the None given to
                // PAC and PAT.
                MxAlignmentEntityType retCode = MxAlignmentEntityType.NoCode;
                // Example: an Hcode of "sc02 " becomes "SC02" and maps to Arc, while "TS" maps to
                // the generic Spiral and "TS00" to SpiralClothoid; suffixes 00 to 04 pick the
                // spiral type for TS, CS and SS codes but all fall under Straight for ST and Arc
                // for SC.
                switch (_records[i].Hcode.Trim().ToUpperInvariant())
                {
                    case "PAC":
                    case "PAT":
                        {
                            retCode = MxAlignmentEntityType.None;
                            break;
                        }
                    case "PBT":
                    case "PT":
                    case "TT":
                    case "ST":
                    case "ST00":
                    case "ST01":
                    case "ST02":
                    case "ST03":
                    case "ST04":
                        {
                            retCode = MxAlignmentEntityType.Straight;
                            break;
                        }
                    case "PBC":
                    case "PC":
                    case "PCC":
                    case "PRC":
                    case "SC":
                    case "SC00":
                    case "SC01":
                    case "SC02":
                    case "SC03":
                    case "SC04":
                        {
                            retCode = MxAlignmentEntityType.Arc;
                            break;
                        }
                    case "TS":
                    case "CS":
                    case "SS":
                        {
                            retCode = MxAlignmentEntityType.Spiral;
                            break;
                        }
                    case "TS00":
                    case "CS00":
                    case "SS00":
                        {
                            retCode = MxAlignmentEntityType.SpiralClothoid;
                            break;
                        }
                    case "TS01":
                    case "CS01":
                    case "SS01":
                        {
                            retCode = MxAlignmentEntityType.SpiralBloss;
                            break;
                        }
                    case "TS02":
                    case "CS02":
                    case "SS02":
                        {
                            retCode = MxAlignmentEntityType.SpiralCubicParabola;
                            break;
                        }
                    case "TS03":
                    case "CS03":
                    case "SS03":
                        {
                            retCode = MxAlignmentEntityType.SpiralBiQuadratic;
                            break;
                        }
                    case "TS04":
                    case "CS04":
                    case "SS04":
                        {
                            retCode = MxAlignmentEntityType.SpiralSine;
                            break;
                        }
                }
                retList.Add(retCode);
            }
            return retList;
        }

        /// <summary>
        /// Gets the profile entity list.
        /// </summary>
        /// <returns>A list of profile types.</returns>
        public List<MxProfileEntityType> GetProfileEntityTypesList()
        {
            // Like the alignment list, the result has one entry per record in record order,
            // matched on the trimmed, upper-cased Vcode.
            List<MxProfileEntityType> retList =
                new List<MxProfileEntityType>(_records.Count);

            for (int i = 0; i < _records.Count; i++)
            {
                MxProfileEntityType retCode = MxProfileEntityType.NoCode;
                // Records whose Z is exactly -999.0 or -999.9 get NoCode whatever their Vcode
                // says, so the output still keeps one entry per record.
                if (_records[i].Vector.Z != -999.0 && _records[i].Vector.Z != -999.9)
                {
                    // Trim removes only leading and trailing whitespace, so "PB T" and "PB C" keep
                    // their inner space and match as written; "PB C" gives CircularCurve while
                    // "PBC" gives Curve.
                    switch (_records[i].Vcode.Trim().ToUpperInvariant())
                    {
                        case "PAC":
                        case "PAT":
                            {
                                retCode = MxProfileEntityType.None;
                                break;
                            }
                        case "VX":
                        case "VM":
                        case "VMX":
                            {
                                retCode = MxProfileEntityType.Midpoint;
                                break;
                            }
                        case "PBT":
                        case "PB T":
                        case "PT":
                            {
                                retCode = MxProfileEntityType.Grade;
                                break;
                            }
                        case "TT":
                            {
                                retCode = MxProfileEntityType.FixedGrade;
                                break;
                            }
                        case "PBC":
                        case "PC":
                        case "PCC":
                        case "PRC":
                            {
                                retCode = MxProfileEntityType.Curve;
                                break;
                            }
                        case "PB C":
                            {
                                retCode = MxProfileEntityType.CircularCurve;
                                break;
                            }
                        case "XXXX":
                            {
                                retCode = MxProfileEntityType.QuadX;
                                break;
                            }
                    }
                }
                retList.Add(retCode);
            }

            return retList;
        }

        /// <summary>
        /// Gets all records.
        /// </summary>
        /// <returns>The list of records.</returns>
        public Record[] GetAllRecords()
        {
            // Returns a new array of copies; because Record is a struct, changing an element of
            // the result does not alter the records held by this element.
            Record[] retRecords = new Record[_records.Count];
            for (int i = 0; i < _records.Count; i++)
                retRecords[i] = _records[i];

            return retRecords;
        }

        /// <summary>
        /// Gets the specified record.
        /// </summary>
        public Record this[int index]
        {
            get
            {
                // Unlike GetCoordinate, the indexer checks bounds itself and throws an MxException
                // carrying a localized message and this element.
                if (index >= _records.Count || index < 0)
                {
                    throw new MxException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"),
                        MxErrorReason.MxElement, this);
                }
                return _records[index];
            }
        }  // Record[int]

        /// <summary>
        /// Adds a horizontal or vertical alignment point.
        /// </summary>
        /// <returns>The added record index as the index plus 1.</returns>
        public int AddRecord(Record record)
        {
            // The returned count equals the new record's index plus one; the record is stored as
            // given, without any check of its codes or coordinates.
            _records.Add(record);
            return _records.Count;
        }

        /// <summary>
        /// Structure class used for reading a Geometry String.
        /// </summary>
        public struct Record
        {
            /// <summary>
            /// Chainage of the record.
            /// </summary>
            public double Chainage;

            /// <summary>
            /// Vertical grade of the point.
            /// </summary>
            public double Grade;

            /// <summary>
            /// Horizontal code name.
            /// </summary>
            public string Hcode;

            /// <summary>
            /// Horizontal name.
            /// </summary>
            public string Hname;

            /// <summary>
            /// M value.
            /// </summary>
            public double Mvalue;

            /// <summary>
            /// Horizontal/vertical curve radius.
            /// </summary>
            public double Radius;

            /// <summary>
            /// Horizontal tangent bearing.
            /// </summary>
            public double TangentalBearing;

            /// <summary>
            /// Vertical code name.
            /// </summary>
            public string Vcode;

            /// <summary>
            /// Point vector (X, Y, Z).
            /// </summary>
            public Vec3D Vector;

            /// <summary>
            /// Vertical name.
            /// </summary>
            public string Vname;
        }  // class Mx.GeometryString.Record
    }  // class Mx.GeometryString
}  // namespace Autodesk.CALNORO.Data.Mx

/*
 * Holds a geometry string as a list of records, each with a position, chainage, tangent bearing,
 * radius, grade, M value and four text codes. It turns those codes into alignment and profile
 * entity types. Read clears earlier records, sets the terminator from the string options and
 * passes ConvertFields to the inherited ReadFieldsBreak. The horizontal-code counters feed
 * CanBuild, which accepts only the AutodeskCivil3D target and sets CannotBuildReason when one of
 * its checks fails. Both entity-type lists return one entry per record in record order, so their
 * indices line up with GetAllRecords and the coordinate arrays.
 */
using System;
using System.Collections.Generic;
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioGeometryString : GenioElement
    {
        public override GenioElementType ElementType => GenioElementType.MXGeometryString;

        public override bool IsSupported => true;

        public override int RecordCount => _records.Count;
        /// <summary>
        /// Terminator X/Y, set in Read before ConvertFields compares each parsed pair against it.
        /// </summary>
        private Vec2D _terminator;

        /// <summary>
        /// Counts records whose Hcode is non-blank after trimming. Codes that ConvertFields padded
        /// with spaces trim to empty and are not counted.
        /// </summary>
        public int NumRecordsWithHorizontalCode
        {
            get
            {
                var num = 0;
                for (var i = 0; i < _records.Count; i++)
                {
                    if (!string.IsNullOrEmpty(_records[i].Hcode.Trim()))
                        num++;
                }
                return num;
            }
        }

        /// <summary>
        /// Returns null, not an empty array, when no record has a horizontal code. Otherwise the
        /// array is sized by a first counting pass and filled with matching records in their
        /// original order.
        /// </summary>
        public Record[] RecordsWithHorizontalCode
        {
            get
            {
                var num = NumRecordsWithHorizontalCode;
                if (num == 0)
                    return null;

                var records = new Record[num];
                var j = 0;
                for (var i = 0; i < _records.Count; i++)
                {
                    var recordName = _records[i].Hcode.Trim();
                    if (!string.IsNullOrEmpty(recordName))
                    {
                        records[j] = _records[i];
                        j++;
                    }
                }
                return records;
            }
        }

        /// <summary>
        /// Same count as NumRecordsWithHorizontalCode, applied to Vcode.
        /// </summary>
        public int NumRecordsWithVerticalCode
        {
            get
            {
                var num = 0;
                for (var i = 0; i < _records.Count; i++)
                {
                    if (!string.IsNullOrEmpty(_records[i].Vcode.Trim()))
                        num++;
                }
                return num;
            }
        }

        /// <summary>
        /// Same two-pass filter as RecordsWithHorizontalCode, on Vcode; null when none match.
        /// </summary>
        public Record[] RecordsWithVerticalCode
        {
            get
            {
                var num = NumRecordsWithVerticalCode;
                if (num == 0)
                    return null;

                var records = new Record[num];
                var j = 0;
                for (var i = 0; i < _records.Count; i++)
                {
                    var recordName = _records[i].Vcode.Trim();
                    if (!string.IsNullOrEmpty(recordName))
                    {
                        records[j] = _records[i];
                        j++;
                    }
                }
                return records;
            }
        }

        private readonly List<Record> _records = new List<Record>();

        /// <summary>
        /// Throws GenioException for an out-of-range index; the struct it returns is a copy.
        /// </summary>
        public Record this[int index]
        {
            get
            {
                if (index >= _records.Count || index < 0)
                    throw new GenioException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"), GenioErrorReason.GenioElement, this);

                return _records[index];
            }
        }

        public GenioGeometryString() { }

        public GenioGeometryString(OptionString option) : base(option) { }

        public override void Clear(bool clearListItems)
        {
            _records.Clear();
            base.Clear(clearListItems);
        }

        public override bool Read(string fileName)
        {
            // Clearing first keeps records from an earlier Read out of the new result.
            Clear(false);
            CreateElementReader(fileName);

            _terminator = new Vec2D(LocalStringOption.TerminatorX, LocalStringOption.TerminatorY);
            LocalIsValidRead = ReadFieldsBreak(ConvertFields, 8);

            CloseReader();
            return LocalIsValidRead;
        }

        /// <summary>
        /// Each record consumes twelve fields: X, Y, six numbers, then four codes in the order
        /// Hcode, Vcode, Hname, Vname. A terminator X/Y returns true before anything more is read.
        /// Running out of fields returns false.
        /// </summary>
        internal bool ConvertFields(ref string[] fields)
        {
            var i = 0;
            while (i < fields.Length)
            {
                var record = new Record();

                record.Vector.X = Conversion.GetGenioDouble(fields[i++].Trim());
                record.Vector.Y = Conversion.GetGenioDouble(fields[i++].Trim());

                if (Conversion.IsTerminator(record.Vector, _terminator))
                {
                    return true;
                }
                else
                {
                    record.Vector.Z = Conversion.GetGenioDouble(fields[i++].Trim());
                    record.Chainage = Conversion.GetGenioDouble(fields[i++].Trim());
                    record.TangentalBearing = Conversion.GetGenioDouble(fields[i++].Trim());
                    record.Radius = Conversion.GetGenioDouble(fields[i++].Trim());
                    record.Grade = Conversion.GetGenioDouble(fields[i++].Trim());
                    record.Mvalue = Conversion.GetGenioDouble(fields[i++].Trim());

                    // Blank codes become four spaces, so the code strings are never null or empty
                    // after parsing, yet they still trim to empty for the code counters.
                    var codes = new string[4];
                    for (var j = 0; j < 4; j++)
                    {
                        codes[j] = fields[i++];
                        if (string.IsNullOrEmpty(codes[j])) codes[j] = "    ";
                    }
                    record.Hcode = codes[0];
                    record.Vcode = codes[1];
                    record.Hname = codes[2];
                    record.Vname = codes[3];

                    // The origin is added after the terminator test, so the terminator is compared
                    // against the raw file values.
                    if (LocalStringOption.IsUsingOrigin)
                    {
                        record.Vector.X += LocalStringOption.OriginX;
                        record.Vector.Y += LocalStringOption.OriginY;
                    }
                    _records.Add(record);
                }
            }
            return false;
        }

        /// <summary>
        /// Direct list indexing: a bad index raises ArgumentOutOfRangeException rather than
        /// GenioException.
        /// </summary>
        public override Vec3D GetCoordinate(int index) => _records[index].Vector;

        public override Vec3D GetAbsCoordinate(int index) => new Vec3D(Math.Abs(_records[index].Vector.X),
            Math.Abs(_records[index].Vector.Y), _records[index].Vector.Z);

        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            var z = _records[index].Vector.Z;
            if (z == -999d || z == -999.9)
                z = defaultZ;

            return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), z);
        }

        /// <summary>
        /// Record i fills slots 3i to 3i+2; for example, two records give six doubles, the second
        /// at slots 3, 4 and 5.
        /// </summary>
        public override double[] GetCoordinateArray()
        {
            var array = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++)
            {
                array[j] = _records[i].Vector.X;
                array[j + 1] = _records[i].Vector.Y;
                array[j + 2] = _records[i].Vector.Z;
                j += 3;
            }
            return array;
        }

        /// <summary>
        /// Same layout, with a Z of exactly -999 or -999.9 replaced by defaultZ.
        /// </summary>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            var array = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++)
            {
                var z = _records[i].Vector.Z;
                if (z == -999d || z == -999.9)
                    z = defaultZ;

                array[j] = _records[i].Vector.X;
                array[j + 1] = _records[i].Vector.Y;
                array[j + 2] = z;
                j += 3;
            }
            return array;
        }

        public override double[] GetAbsCoordinateArray()
        {
            var array = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++)
            {
                array[j] = Math.Abs(_records[i].Vector.X);
                array[j + 1] = Math.Abs(_records[i].Vector.Y);
                array[j + 2] = _records[i].Vector.Z;
                j += 3;
            }
            return array;
        }

        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            var array = new double[_records.Count * 3];
            for (int i = 0, j = 0; i < _records.Count; i++)
            {
                var z = _records[i].Vector.Z;
                if (z == -999d || z == -999.9)
                    z = defaultZ;

                array[j] = Math.Abs(_records[i].Vector.X);
                array[j + 1] = Math.Abs(_records[i].Vector.Y);
                array[j + 2] = z;
                j += 3;
            }
            return array;
        }

        /// <summary>
        /// Single-record form of GetAbsCoordinateArray(defaultZ): three doubles holding |X|, |Y|
        /// and Z, with a Z of -999 or -999.9 replaced.
        /// </summary>
        public override double[] GetAbsCoordinateAsArray(int index, double defaultZ)
        {
            var z = _records[index].Vector.Z;
            if (z == -999d || z == -999.9)
                z = defaultZ;

            var array = new double[3];
            array[0] = Math.Abs(_records[index].Vector.X);
            array[1] = Math.Abs(_records[index].Vector.Y);
            array[2] = z;
            return array;
        }

        /// <summary>
        /// Returns whether or not the string can be built as the specified target type.
        /// </summary>
        /// <param name="target">The target element.</param>
        /// <returns></returns>
        public override bool CanBuild(GenioBuildTarget target)
        {

            // Checks run in order, and the first failure sets CannotBuildReason. Example: three
            // records with Hcodes only on records 2 and 3 pass the count checks but fail on the
            // first record's missing Hcode.
            switch (target)
            {
                case GenioBuildTarget.AutodeskCivil3D:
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
                    if (string.IsNullOrEmpty(_records[0].Hcode.Trim()))
                    {
                        CannotBuildReason = Localizer.GetString("CannotBuildFirstNoHCode");
                        return false;
                    }
                    // civil can build with at least two coordinates, at least two hcodes and an hcode on the first record
                    return true;

                // Dynamite falls through to the Vesper case. Neither these targets nor unlisted
                // ones set CannotBuildReason.
                case GenioBuildTarget.Dynamite:

                case GenioBuildTarget.Vesper:
                    // dynamite can't build generic mx geometry strings
                    return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Maps each record's Hcode, trimmed and upper-cased, to an alignment entity type. Unlisted
        /// codes stay NoCode, while PAC and PAT give None, so callers can tell unknown codes from
        /// those two. Example: " ss02 " becomes "SS02" and maps to SpiralCubicParabola.
        /// </summary>
        public List<GenioAlignmentEntityType> GetAlignmentEntityTypesList()
        {
            var alienityTypes = new List<GenioAlignmentEntityType>(_records.Count);
            for (var i = 0; i < _records.Count; i++)
            {
                var type = GenioAlignmentEntityType.NoCode;

                var hcode = _records[i].Hcode.Trim().ToUpperInvariant();
                switch (hcode)
                {
                    case "PAC":
                    case "PAT":         // planimetric line anchor, planimetric uncontrolled alignment.  
                        type = GenioAlignmentEntityType.None;
                        break;

                    // The numbered ST and SC forms map the same as the bare codes; their suffix
                    // does not change the result.
                    case "PBT":         // planimetric construction line (STRAIGHT)
                    case "PT":          // planimetric tangent (straight)
                    case "TT":          // cross fall divider pattern (straight)
                    case "ST":          // survey centreline (STRAIGHT)
                    case "ST00":
                    case "ST01":
                    case "ST02":
                    case "ST03":
                    case "ST04":
                        type = GenioAlignmentEntityType.Straight;
                        break;

                    case "PBC":         // planimetric construction line (ARC)
                    case "PC":          // planimetric curve (arc)
                    case "PCC":         // compound planimetric curve (arc)
                    case "PRC":         // reverse planimetric curve (arc)
                    case "SC":          // survey centreline (ARC)
                    case "SC00":
                    case "SC01":
                    case "SC02":
                    case "SC03":
                    case "SC04":
                        type = GenioAlignmentEntityType.Arc;
                        break;

                    // Bare TS, CS and SS give a generic Spiral, while the 00 to 04 suffixes below
                    // each select one specific spiral kind.
                    case "TS":          // cross-fall toe (spiral)
                    case "CS":          // cross-fall crest (spiral)
                    case "SS":          // survey centreline (SPIRAL)
                        type = GenioAlignmentEntityType.Spiral;
                        break;

                    case "TS00":
                    case "CS00":
                    case "SS00":
                        type = GenioAlignmentEntityType.SpiralClothoid;
                        break;

                    case "TS01":
                    case "CS01":
                    case "SS01":
                        type = GenioAlignmentEntityType.SpiralBloss;
                        break;

                    case "TS02":
                    case "CS02":
                    case "SS02":
                        type = GenioAlignmentEntityType.SpiralCubicParabola;
                        break;

                    case "TS03":
                    case "CS03":
                    case "SS03":
                        type = GenioAlignmentEntityType.SpiralBiQuadratic;
                        break;

                    case "TS04":
                    case "CS04":
                    case "SS04":
                        type = GenioAlignmentEntityType.SpiralSine;
                        break;
                }
                alienityTypes.Add(type);
            }
            return alienityTypes;
        }

        /// <summary>
        /// Records whose Z is exactly -999 or -999.9 get NoCode without their Vcode being read. All
        /// other records map their trimmed, upper-cased Vcode, and unlisted codes stay NoCode.
        /// </summary>
        public List<GenioProfileEntityType> GetProfileEntityTypesList()
        {
            var entityTypes = new List<GenioProfileEntityType>(_records.Count);
            for (var i = 0; i < _records.Count; i++)
            {
                var type = GenioProfileEntityType.NoCode;
                var position = _records[i].Vector.Z;
                if (position != -999 && position != -999.9)
                {
                    var vcode = _records[i].Vcode.Trim().ToUpperInvariant();
                    switch (vcode)
                    {
                        case "PAC":
                        case "PAT":
                            type = GenioProfileEntityType.None;
                            break;
                        case "VX":
                        case "VM":
                        case "VMX":
                            type = GenioProfileEntityType.Midpoint;
                            break;
                        // Trim only strips the ends of a code, so codes with an inner space such
                        // as "PB T" and "PB C" are matched literally. For example, "pb c" maps to
                        // CircularCurve while "PBC" maps to Curve.
                        case "PBT":
                        case "PB T":
                        case "PT":
                            type = GenioProfileEntityType.Grade;
                            break;
                        case "TT":
                            type = GenioProfileEntityType.FixedGrade;
                            break;
                        case "PBC":
                        case "PC":
                        case "PCC":
                        case "PRC":
                            type = GenioProfileEntityType.Curve;
                            break;
                        case "PB C":
                            type = GenioProfileEntityType.CircularCurve;
                            break;
                        case "XXXX":
                            type = GenioProfileEntityType.QuadX;
                            break;
                    }
                }
                entityTypes.Add(type);
            }
            return entityTypes;
        }

        /// <summary>
        /// Returns a new array, empty rather than null when there are no records. The elements are
        /// struct copies, so changing them leaves the list unchanged.
        /// </summary>
        public Record[] GetAllRecords()
        {
            var records = new Record[_records.Count];
            for (var i = 0; i < _records.Count; i++)
            {
                records[i] = _records[i];
            }
            return records;
        }

        /// <summary>
        /// Appends the record as given and returns the new count; no origin offset and no code
        /// padding are applied.
        /// </summary>
        public int AddRecord(Record record)
        {
            _records.Add(record);
            return _records.Count;
        }

        /// <summary>
        /// Records parsed by ConvertFields always have non-null code strings. Records added through
        /// AddRecord keep whatever the caller set.
        /// </summary>
        public struct Record
        {
            public Vec3D Vector;
            public double Chainage;
            public double TangentalBearing;
            public double Radius;
            public double Grade;
            public double Mvalue;
            public string Hcode;
            public string Vcode;
            public string Hname;
            public string Vname;
        }
    }
}

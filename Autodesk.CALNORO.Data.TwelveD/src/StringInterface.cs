/*
 * Represents a string element whose data block is a list of points, each with X, Y, Z and a
 * surface mode, parsed from a tokenized text format and then served as coordinates for building.
 * Read walks the element's token span and hands shared header keywords to the base class. It
 * passes the DATA keyword to ReadData, which fills the record list four numbers at a time, and
 * then returns whatever CanBuild reports for the requested target. The coordinate getters read
 * that list, optionally making X and Y absolute and replacing null elevations. They treat a closed
 * string (first point equal to last) as one point shorter. Dispose drops the list, so no getter
 * may be used after it.
 */
#region Using directives

using System;
using System.Text;
using System.Collections.Generic;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

#endregion

namespace Autodesk.CALNORO.Data.TwelveD
{
    public class StringInterface : StringElement
    {
        #region Structures

        /// <summary>
        /// One data point: its position, and the surface mode converted from the fourth number of
        /// its group in the data block.
        /// </summary>
        public struct Record
        {
            public Vec3D Coordinate;
            public SurfaceMode Mode;

            public Record(Vec3D coordinate, SurfaceMode mode)
            {
                this.Coordinate = coordinate;
                this.Mode = mode;
            }
        }

        #endregion

        #region Public Attributes

        /// <summary>
        /// Filled only by ReadData, emptied by Cleanup and by a repeated DATA block, and set to
        /// null by Dispose.
        /// </summary>
        private List<Record> _records;

        /// <summary>
        /// Returns the live list rather than a copy, so callers that add or remove records change
        /// what the getters, IsClosed and CanBuild see.
        /// </summary>
        public IList<Record> Records
        {
            get { return _records; }
        }

        #endregion

        #region Public Properties

        public override StringElementType ElementType
        {
            get { return StringElementType.Interface; }
        }

        public override bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Closed means the first and last points match exactly on all three axes. For example,
        /// (1,2,3) … (1,2,3) is closed, but (1,2,3) … (1,2,3.0001) is not, because the comparison
        /// uses no tolerance.
        /// </summary>
        public override bool IsClosed
        {
            get
            {
                if (_records.Count < 2)
                    return false;

                if (_records[0].Coordinate.X == _records[this.Records.Count - 1].Coordinate.X &&
                    _records[0].Coordinate.Y == _records[this.Records.Count - 1].Coordinate.Y &&
                    _records[0].Coordinate.Z == _records[this.Records.Count - 1].Coordinate.Z)
                    return true;

                return false;
            }
        }

        public override int RecordCount
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// Returns null for an empty string; otherwise it returns a boundary grown by Apply over
        /// every point in record order.
        /// </summary>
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
                    boundary.Apply(record.Coordinate);
                }

                return boundary;
            }
        }

        #endregion

        #region Lifetime

        public StringInterface()
            : base()
        {
            Initialize();
        }

        public StringInterface(string name, FormatToken start, FormatToken end,
            double nullValue, BreaklineType breaklineType, string colorName, string styleName)
            : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
            Initialize();
        }

        /// <summary>
        /// Both constructors run this, so _records is never null before Dispose.
        /// </summary>
        private void Initialize()
        {
            _records = new List<Record>();
        }

        /// <summary>
        /// The Disposed check makes a second call do nothing. The list is released only on explicit
        /// disposal, and the base is disposed before the flag is set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.Disposed)
            {
                if (disposing)
                {
                    _records.Clear();
                    _records = null;
                }

                base.Dispose(disposing);

                this.Disposed = true;
            }
        }

        /// <summary>
        /// Empties the records but keeps the list, unlike Dispose, so the element can still be read
        /// or queried afterwards.
        /// </summary>
        public override void Cleanup()
        {
            _records.Clear();

            base.Cleanup();
        }

        #endregion

        #region FormatDoc Interface

        // returns true if the element is successfully read, false if errors
        // occurred while reading the element
        public override bool Read(FormatReader reader, BuildTargetType buildTarget)
        {
            // get the parser object
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            string word;

            // Confines the tokenizer to this element's span. Every exit from the loop jumps to
            // breakout so that tokenizer.Stop always runs.
            tokenizer.Start(base.DataStartToken, base.DataEndToken);

            while(true)
            {
                // get the next token in the current depth
                FormatToken token = tokenizer.NextWithinDepth();

                // EOF here only marks the end of the element's span, so it ends reading without
                // being treated as an error.
                switch (token.Kind)
	            {
                    case FormatTokenKind.EOF:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(token);
                        goto breakout;

                    case FormatTokenKind.Word:
                        word = token.RawValue.ToUpperInvariant();

                        switch (word)
                        {
                            // These are the header keywords common to string elements; the base
                            // class parses them.
                            case "NAME":
                            case "MODEL":
                            case "TIME_CREATED":
                            case "TIME_UPDATED":
                            case "CHAINAGE":
                            case "WEIGHT":
                            case "COLOUR":
                            case "STYLE":
                            case "ID":
                            case "FUNCTION_ID":
                            case "BREAKLINE":
                            case "DRAWABLES":
                            case "ATTRIBUTES":
                                this.ReadBaseToken(token, parser, word);
                                break;

                            case "DATA":
                                // On success, continue fetches the next token. On failure, reading
                                // of the element stops, and the message gives the element's start
                                // position rather than the token's.
                                if (this.ReadData(reader, token))
                                    continue;

                                token.IsUnexpected = true;
                                token.ErrorCondition = String.Format(
                                    Localizer.GetString("TokErrFailedToReadStringData"),
                                    base.DataStartToken.Line, base.DataStartToken.Column);
                                goto breakout;

                            // Unknown words are flagged and stored, but reading goes on, so one
                            // bad keyword does not lose the rest of the element.
                            default:
                                token.IsUnexpected = true;
                                token.ErrorCondition = String.Format(
                                    Localizer.GetString("TokErrUnrecognizedWordInString"), token.RawValue,
                                    base.DataStartToken.Line, base.DataStartToken.Column);
                                parser.StoreBadToken(token);
                                break;
                        }
                        break;

                    // Any non-word token at this level is flagged and stored in the same way, and
                    // the loop continues.
                    default:
                        token.IsUnexpected = true;
                        token.ErrorCondition = String.Format(
                            Localizer.GetString("TokErrUnrecognizedTokenInString"),
                            token.Kind, token.RawValue,
                            base.DataStartToken.Line, base.DataStartToken.Column);
                        parser.StoreBadToken(token);
                        break;
	            }
            }

        breakout:

            tokenizer.Stop();

            // The result comes from CanBuild, so it depends on how many records were gathered and
            // on the target, not only on whether errors were met.
            return this.CanBuild(buildTarget);
        }

        // read the data block, returns false if there is an error in the
        // data block, true if not
        private bool ReadData(FormatReader reader, FormatToken dataToken)
        {
            // if data already exists, clear it before reading new data
            if (_records.Count != 0)
                _records.Clear();

            // get the parser and tokenizer
            FormatParser parser = reader.Parser;
            // The records have already been cleared at this point, so a DATA keyword without a
            // following block leaves the element empty.
            FormatTokenizer tokenizer = parser.Tokenizer;

            // Peek does not consume, so on this failure the token after DATA is left for the
            // caller's loop.
            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            // need to adjust what will be printed to output
            dataToken.RawValue = null;
            // Marking the keyword token as a data-block keyword with no raw text changes how it is
            // echoed when tokens are stored.
            dataToken.SpecificKind = FormatTokenKind.KeywordDataBlock;

            FormatToken dataBlockStartToken = tokenizer.Next();

            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(dataBlockStartToken);
            }

            // x, y and z hold a partly read point across loop passes, and tokenCount says how many
            // of the point's four numbers have been seen so far.
            bool hasErrors = false;
            double x = 0, y = 0, z = 0;
            int tokenCount = 0;
            FormatToken token;

            while (true)
            {
                token = tokenizer.Next();

                switch (token.Kind)
                {
                    // Unlike in Read, EOF inside a data block means the block never closed, so it
                    // is an error.
                    case FormatTokenKind.EOF:
                        hasErrors = true;

                        token.IsUnexpected = true;
                        this.ErrorCondition = token.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(token);
                        goto breakout;

                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(token);
                        goto breakout;

                    // A nested block is skipped as a whole up to its end, and contributes no
                    // records.
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd(); // jump to next end block, don't care about errors
                        continue;

                    case FormatTokenKind.Number:
                        if (!token.ConvertToNumericalValue())
                        {
                            this.ErrorCondition = String.Format(
                                Localizer.GetString("TokErrCorruptNumericalValueInStringData"), token.RawValue,
                                base.DataStartToken.Line, base.DataStartToken.Column);
                            parser.HandleUnexpectedToken(token, this.ErrorCondition);

                            goto breakout;
                        }

                        // Numbers form groups of four: x, y, z and then the mode, which is
                        // truncated to int. For example, 10 20 5 1 adds a record at (10,20,5) with
                        // the mode converted from 1. A last group of fewer than four numbers
                        // before the block end adds nothing.
                        switch (tokenCount)
                        {
                            case 0:
                                x = token.NumericalValue;
                                tokenCount++;
                                break;

                            case 1:
                                y = token.NumericalValue;
                                tokenCount++;
                                break;

                            case 2:
                                z = token.NumericalValue;
                                tokenCount++;
                                break;

                            case 3:
                                _records.Add(new Record(
                                    new Vec3D(x, y, z),
                                    SurfaceModeExtensions.ConvertToSurfaceMode((int)token.NumericalValue)));

                                tokenCount = 0;
                                break;
                        }

                        // When tokens are kept, each number is stored as a plain value token,
                        // including the mode number.
                        if (parser.IsStoringTokens)
                        {
                            token.SpecificKind = FormatTokenKind.Value;
                            parser.Tokens.Add(token);
                        }
                        break;

                    // Any other token kind ends the block with an error, and the records read so
                    // far are kept.
                    default:
                        hasErrors = true;

                        token.IsUnexpected = true;
                        this.ErrorCondition = token.ErrorCondition = String.Format(
                            Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            token.Kind, token.RawValue,
                            base.DataStartToken.Line, base.DataStartToken.Column);
                        parser.StoreBadToken(token);

                        goto breakout;
                }
            }

            breakout:

            return !hasErrors;
        }

        #endregion

        #region Public API

        /// <summary>
        /// The index must lie in 0..RecordCount-1; otherwise list indexing throws.
        /// </summary>
        public override Vec3D GetCoordinate(int index)
        {
            return _records[index].Coordinate;
        }

        /// <summary>
        /// Only X and Y are made non-negative, and Z keeps its sign; for example, (-5, 3, -2) gives
        /// (5, 3, -2).
        /// </summary>
        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(Math.Abs(_records[index].Coordinate.X),
                Math.Abs(_records[index].Coordinate.Y),
                _records[index].Coordinate.Z);
        }

        /// <summary>
        /// A Z exactly equal to the element's null value is replaced by defaultZ; any other Z
        /// passes through unchanged.
        /// </summary>
        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = _records[index].Coordinate.Z;
            if (z == base.NullValue)
                z = defaultZ;

            return new Vec3D(Math.Abs(_records[index].Coordinate.X),
                Math.Abs(_records[index].Coordinate.Y),
                z);
        }

        /// <summary>
        /// Returns flat x,y,z triplets, and a closed string leaves out its repeated last point. For
        /// example, four records whose first and last points match give three points, a
        /// nine-element array; an empty string gives an empty array.
        /// </summary>
        public override double[] GetCoordinateArray()
        {
            int numPoints = _records.Count;
            if (this.IsClosed)
                numPoints--;

            double[] points = new double[numPoints * 3];

            int i = 0, j = 0;
            for (; i < numPoints; i++)
            {
                points[j] = _records[i].Coordinate.X;
                points[j + 1] = _records[i].Coordinate.Y;
                points[j + 2] = _records[i].Coordinate.Z;
                j += 3;
            }

            return points;
        }

        /// <summary>
        /// Same layout and closed-string rule, with null elevations replaced by defaultZ.
        /// </summary>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            int numPoints = _records.Count;
            if (this.IsClosed)
                numPoints--;

            double[] points = new double[numPoints * 3];

            int i = 0, j = 0;
            double z;
            for (; i < numPoints; i++)
            {
                z = _records[i].Coordinate.Z;
                if (z == base.NullValue)
                    z = defaultZ;

                points[j] = _records[i].Coordinate.X;
                points[j + 1] = _records[i].Coordinate.Y;
                points[j + 2] = z;
                j += 3;
            }

            return points;
        }

        /// <summary>
        /// Same as GetCoordinateArray, but with X and Y made absolute and Z left signed.
        /// </summary>
        public override double[] GetAbsCoordinateArray()
        {
            int numPoints = _records.Count;
            if (this.IsClosed)
                numPoints--;

            double[] points = new double[numPoints * 3];

            int i = 0, j = 0;
            for (; i < numPoints; i++)
            {
                points[j] = Math.Abs(_records[i].Coordinate.X);
                points[j + 1] = Math.Abs(_records[i].Coordinate.Y);
                points[j + 2] = _records[i].Coordinate.Z;
                j += 3;
            }

            return points;
        }

        /// <summary>
        /// Combines both rules: X and Y are made absolute, null Z is replaced, and the closing
        /// point is dropped.
        /// </summary>
        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            int numPoints = _records.Count;
            if (this.IsClosed)
                numPoints--;

            double[] points = new double[numPoints * 3];

            int i = 0, j = 0;
            double z;
            for (; i < numPoints; i++)
            {
                z = _records[i].Coordinate.Z;
                if (z == base.NullValue)
                    z = defaultZ;

                points[j] = Math.Abs(_records[i].Coordinate.X);
                points[j + 1] = Math.Abs(_records[i].Coordinate.Y);
                points[j + 2] = z;
                j += 3;
            }

            return points;
        }

        /// <summary>
        /// A single point as a three-element array, laid out like one triplet of the array getters.
        /// </summary>
        public override double[] GetAbsCoordinateAsArray(int index, double defaultZ)
        {
            double[] point = new double[3];

            double z = _records[index].Coordinate.Z;
            if (z == base.NullValue)
                z = defaultZ;

            point[0] = Math.Abs(_records[index].Coordinate.X);
            point[1] = Math.Abs(_records[index].Coordinate.Y);
            point[2] = z;

            return point;
        }

        /// <summary>
        /// Fails with ErrorCondition set when there are no records. For the first target, a point
        /// breakline needs just one record; other breakline types need at least two records and
        /// must not be a closed pair, which would reduce to one point once the duplicate end is
        /// dropped. The second target always applies those checks. Any other target is rejected
        /// without setting ErrorCondition.
        /// </summary>
        public override bool CanBuild(BuildTargetType target)
        {
            if (_records.Count == 0)
            {
                this.ErrorCondition = Localizer.GetString("ElmErrStringHasNoRecords");
                return false;
            }

            switch (target)
            {
                case BuildTargetType.AutodeskCivil3D:
                    if (base.Breakline != BreaklineType.Point)
                    {
                        if (_records.Count < 2)
                        {
                            this.ErrorCondition = Localizer.GetString("ElmErrStringFewerThanTwoRecords");
                            return false;
                        }

                        if (this.IsClosed && _records.Count == 2)
                        {
                            this.ErrorCondition = Localizer.GetString("ElmErrStringClosedTwoPoints");
                            return false;
                        }
                    }
                    break;

                case BuildTargetType.Dynamite:
                    if (_records.Count < 2)
                    {
                        this.ErrorCondition = Localizer.GetString("ElmErrStringFewerThanTwoRecords");
                        return false;
                    }

                    if (this.IsClosed && _records.Count == 2)
                    {
                        this.ErrorCondition = Localizer.GetString("ElmErrStringClosedTwoPoints");
                        return false;
                    }

                    break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Produces a text dump: the base text, then one line per record with its index,
        /// coordinates and quoted mode.
        /// </summary>
        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.AsString());

            sb.Append("\nRecords:\n");
            for (int i = 0; i < _records.Count; i++)
            {
                Record rec = _records[i];
                sb.AppendFormat("{0}: {1}, {2}, {3}, '{4}'\n",
                    i, rec.Coordinate.X, rec.Coordinate.Y, rec.Coordinate.Z, rec.Mode);
            }

            return sb.ToString();
        }
        #endregion
    }
}

/*
 * Represents a string element whose data block is a plain list of 3D points, read together with an
 * optional diameter and text justification. Read follows the same pattern as StringInterface. It
 * confines the tokenizer to the element's span and lets the base class parse shared header
 * keywords. DIAMETER and JUSTIFY go to parser helpers, and DATA goes to ReadData, which builds one
 * point from every three numbers. Read returns what CanBuild reports for the target. The getters
 * read the point list, optionally making X and Y absolute and replacing null elevations; Dispose
 * releases the list.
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
    public class StringPipe : StringElement
    {

        #region Properties

        /// <summary>
        /// Becomes true only when a DIAMETER keyword yields a number, which lets a zero Diameter be
        /// told apart from a missing one.
        /// </summary>
        public bool ReadDiameter
        {
            get;
            set;
        }

        public double Diameter
        {
            get;
            set;
        }

        /// <summary>
        /// Holds whatever the JUSTIFY helper last returned; it stays at the enum default when no
        /// JUSTIFY keyword appears.
        /// </summary>
        public TextJustification Justification
        {
            get;
            set;
        }

        #endregion

        #region Public Attributes

        /// <summary>
        /// Filled only by ReadData, emptied by Cleanup and by a repeated DATA block, and set to
        /// null by Dispose.
        /// </summary>
        private List<Vec3D> _records;

        /// <summary>
        /// Returns the live list rather than a copy, so outside changes affect every getter and
        /// CanBuild.
        /// </summary>
        public IList<Vec3D> Records
        {
            get { return _records; }
        }

        #endregion

        #region Public Properties

        public override StringElementType ElementType
        {
            get { return StringElementType.Pipe; }
        }

        public override bool IsSupported
        {
            get { return true; }
        }

        public override int RecordCount
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// Returns null when there are no points; otherwise it returns a boundary grown by Apply
        /// over each point in order.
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

                foreach (Vec3D record in _records)
                {
                    boundary.Apply(record);
                }

                return boundary;
            }
        }

        #endregion

        #region Lifetime

        public StringPipe()
            : base()
        {
            Initialize();
        }

        public StringPipe(string name, FormatToken start, FormatToken end,
            double nullValue, BreaklineType breaklineType, string colorName, string styleName)
            : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
            Initialize();
        }

        /// <summary>
        /// Both constructors run this, so _records exists from construction until Dispose.
        /// </summary>
        private void Initialize()
        {
            _records = new List<Vec3D>();
        }

        /// <summary>
        /// The Disposed check makes repeat calls do nothing. The list is dropped only when
        /// disposing is true, and the base runs before the flag is set.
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
        /// Empties the points but keeps Diameter, ReadDiameter and Justification as they were.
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

            // Holds the number token the DIAMETER helper returns, or null when it has none.
            FormatToken cleanToken = null;
            string word;

            // Confines the tokenizer to this element's span; every exit jumps to breakout so that
            // Stop always runs.
            tokenizer.Start(base.DataStartToken, base.DataEndToken);

            while (true) 
            {
                // get the next token in the current depth
                FormatToken token = tokenizer.NextWithinDepth();

                switch (token.Kind)
                {
                    // EOF here is the end of the element's span, not a failure.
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
                                ReadBaseToken(token, parser, word);
                                break;

                            case "DIAMETER":
                                // A null result means no usable number followed the keyword.
                                // continue then moves to the next token and leaves Diameter and
                                // ReadDiameter untouched.
                                cleanToken = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairDiameter);

                                if (cleanToken == null)
                                    continue;

                                this.Diameter = cleanToken.NumericalValue;
                                this.ReadDiameter = true;
                                break;

                            case "JUSTIFY":
                                this.Justification = parser.HandOffKeyValPairKeywordJustify(token);
                                break;

                            case "DATA":
                                // On success, continue fetches the next token; on failure, reading
                                // of the element stops at breakout.
                                if (this.ReadData(reader, token))
                                    continue;

                                token.IsUnexpected = true;
                                token.ErrorCondition = String.Format(
                                    Localizer.GetString("TokErrFailedToReadStringData"),
                                    base.DataStartToken.Line, base.DataStartToken.Column);
                                goto breakout;

                            // Unknown words are flagged and stored, and reading goes on.
                            default:
                                token.IsUnexpected = true;
                                token.ErrorCondition = String.Format(
                                    Localizer.GetString("TokErrUnrecognizedWordInString"), token.RawValue,
                                    base.DataStartToken.Line, base.DataStartToken.Column);
                                parser.StoreBadToken(token);
                                break;
                        }

                        break;

                    // Any non-word token at this level is flagged and stored, and the loop
                    // continues.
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

            // The result depends on the gathered points and the target through CanBuild.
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
            // The points have already been cleared by now, so a DATA keyword without a following
            // block leaves the pipe with no points.
            FormatTokenizer tokenizer = parser.Tokenizer;

            // Peek does not consume, so on failure the following token stays for the caller.
            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            // need to adjust what will be printed to output
            dataToken.RawValue = null;
            // Retyping the keyword token changes how it is echoed when tokens are stored.
            dataToken.SpecificKind = FormatTokenKind.KeywordDataBlock;

            FormatToken dataBlockStartToken = tokenizer.Next();

            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(dataBlockStartToken);
            }

            bool hasErrors = false;
            // Only x and y need holding across passes, because the third number completes the
            // point at once.
            double x = 0, y = 0;
            int tokenCount = 0;
            FormatToken token;

            while (true)
            {
                token = tokenizer.Next();

                switch (token.Kind)
                {
                    // EOF before the block closes is an error, unlike EOF in Read.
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

                    // A nested block is skipped up to its end and adds no points.
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd(); // jump to next end block, don't care about errors
                        continue;

                    case FormatTokenKind.Number:
                        if (!token.ConvertToNumericalValue())
                        {
                            this.ErrorCondition = String.Format(
                                Localizer.GetString("TokErrCorruptNumericalValueInStringData"), token.RawValue,
                                base.DataStartToken.Line, base.DataStartToken.Column);
                            parser.HandleUnexpectedToken(token);

                            goto breakout;
                        }

                        // Numbers form groups of three. For example, 10 20 5 10 21 6 gives
                        // (10,20,5) and (10,21,6); one or two leftover numbers before the block
                        // end add nothing.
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
                                _records.Add(new Vec3D(x, y, token.NumericalValue));
                                tokenCount = 0;
                                break;
                        }

                        // When tokens are kept, each number is stored as a plain value token.
                        if (parser.IsStoringTokens)
                        {
                            token.SpecificKind = FormatTokenKind.Value;
                            parser.Tokens.Add(token);
                        }
                        break;

                    // Any other token kind ends the block with an error, and the points read so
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
            return _records[index];
        }

        /// <summary>
        /// X and Y are made non-negative while Z keeps its sign; for example, (-5, 3, -2) gives (5,
        /// 3, -2).
        /// </summary>
        public override Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y), _records[index].Z);
        }

        /// <summary>
        /// A Z exactly equal to the element's null value is replaced by defaultZ.
        /// </summary>
        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = _records[index].Z;
            if (z == base.NullValue)
                z = defaultZ;

            return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y), z);
        }

        /// <summary>
        /// Flat x,y,z triplets of every point. This getter does not consult IsClosed, so a repeated
        /// end point stays in; for example, four points give a twelve-element array.
        /// </summary>
        public override double[] GetCoordinateArray()
        {
            double[] points = new double[_records.Count * 3];

            int i = 0, j = 0;
            for (; i < _records.Count; i++)
            {
                points[j] = _records[i].X;
                points[j + 1] = _records[i].Y;
                points[j + 2] = _records[i].Z;
                j += 3;
            }

            return points;
        }

        /// <summary>
        /// Same layout as the getter above, with null elevations replaced by defaultZ.
        /// </summary>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            double[] points = new double[_records.Count * 3];

            int i = 0, j = 0;
            double z;
            for (; i < _records.Count; i++)
            {
                z = _records[i].Z;
                if (z == base.NullValue)
                    z = defaultZ;

                points[j] = _records[i].X;
                points[j + 1] = _records[i].Y;
                points[j + 2] = z;
                j += 3;
            }

            return points;
        }

        /// <summary>
        /// The last point is left out when IsClosed reports a closed string. Here IsClosed comes
        /// from the base type, since this class does not override it.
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
                points[j] = Math.Abs(_records[i].X);
                points[j + 1] = Math.Abs(_records[i].Y);
                points[j + 2] = _records[i].Z;
                j += 3;
            }

            return points;
        }

        /// <summary>
        /// Combines absolute X and Y, null-Z replacement and the closed-string drop.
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
                z = _records[i].Z;
                if (z == base.NullValue)
                    z = defaultZ;

                points[j] = Math.Abs(_records[i].X);
                points[j + 1] = Math.Abs(_records[i].Y);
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

            double z = _records[index].Z;
            if (z == base.NullValue)
                z = defaultZ;

            point[0] = Math.Abs(_records[index].X);
            point[1] = Math.Abs(_records[index].Y);
            point[2] = z;

            return point;
        }

        /// <summary>
        /// Fails with ErrorCondition set when there are no points. For the first target, a point
        /// breakline needs just one point; other breakline types need at least two points and no
        /// closed pair. The second target always applies those checks, and any other target is
        /// rejected without setting ErrorCondition.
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
        /// Produces a text dump: the base text, then the diameter with its read flag, the
        /// justification, and one line per point.
        /// </summary>
        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.AsString());

            sb.AppendFormat("Diameter : {0} (read:{1})\n", this.Diameter, this.ReadDiameter);
            sb.AppendFormat("Justification : {0}\n", this.Justification);

            sb.Append("\nRecords:\n");
            for (int i = 0; i < _records.Count; i++)
            {
                Vec3D rec = _records[i];
                sb.AppendFormat("{0}: {1}, {2}, {3}\n", i, rec.X, rec.Y, rec.Z);
            }

            return sb.ToString();
        }

        #endregion
    }
}

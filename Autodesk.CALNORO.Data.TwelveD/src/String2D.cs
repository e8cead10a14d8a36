using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;
using System;
using System.Collections.Generic;
using System.Text;

namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// Represents a 2D string as defined in a 12d's String model.
    /// </summary>
    public class String2D : StringElement
    {
        #region Member attributes

        /// <summary>
        /// Plan positions only; every record shares the single elevation Z.
        /// </summary>
        private List<Vec2D> _records;

        #endregion // Member attributes

        #region Public properties

        public bool ReadZ { get; set; }

        public double Z { get; set; }

        public IList<Vec2D> Records
        {
            get { return _records; }
        }

        public override StringElementType ElementType
        {
            get { return StringElementType.String2D; }
        }

        public override bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// A string counts as closed when its last point repeats the first one exactly. With two or
        /// more points, (1,2),(5,6),(1,2) is closed; a single point never is.
        /// </summary>
        public override bool IsClosed
        {
            get
            {
                if (_records.Count >= 2)
                {
                    // Exact floating-point equality: a last point that differs by any rounding
                    // amount leaves the string open.
                    if (_records[0].X == Records[Records.Count - 1].X && _records[0].Y == Records[Records.Count - 1].Y)
                        return true;
                }

                return false;
            }
        }

        public override int RecordCount
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// Null when there are no records; otherwise a box grown over every point, with a new
        /// Boundary built on each access.
        /// </summary>
        public override Boundary Boundary2D
        {
            get 
            {
                if (_records.Count == 0)
                    return null;

                Boundary pointCloudBoundary = new Boundary();
                foreach (Vec2D record in _records)
                {
                    pointCloudBoundary.Apply(record);
                }

                return pointCloudBoundary;
            }
        }

        #endregion // Public properties

        #region Construction, destruction, and cleanup

        public String2D() : base()
        {
            Initialize();
        }

        public String2D(string name, FormatToken start, FormatToken end, double nullValue, BreaklineType breaklineType, 
            string colorName, string styleName) : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
            Initialize();
        }

        private void Initialize()
        {
            _records = new List<Vec2D>();
        }

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    _records.Clear();
                    _records = null;
                }

                base.Dispose(disposing);
            }

            Disposed = true;
        }

        public override void Cleanup()
        {
            _records.Clear();

            base.Cleanup();
        }

        #endregion // Construction, destruction, and cleanup

        #region Reading

        /// <summary>
        /// Reads the tokens between DataStartToken and DataEndToken, then reports whether the
        /// result can be built for buildTarget; a read error alone does not make this return false.
        /// </summary>
        public override bool Read(FormatReader reader, BuildTargetType buildTarget)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            // Tokenize within the string block.
            tokenizer.Start(DataStartToken, DataEndToken);

            // Record the 12d default string element value.
            Z = parser.DefaultZValue;

            // Variables use to store tokens.
            FormatToken token = null;
            FormatToken newToken = null;

            // Read the tokens contained in the string element.
            bool reading = true;
            while (reading)
            {
                // Read next token within the depth.
                token = tokenizer.NextWithinDepth();

                // Anything other than a word or EOF is recorded as a bad token, and reading goes
                // on.
                switch (token.Kind)
                {
                    // No more tokens.
                    case FormatTokenKind.EOF:
                        if (parser.IsStoringTokens)
                        {
                            parser.Tokens.Add(token);
                        }

                        reading = false;
                        break;

                    // Element definition keywords, or drawable keywords.
                    case FormatTokenKind.Word:
                        // Keywords are matched without regard to case, and ReadBaseToken expects
                        // the upper-case form.
                        string tokenUpper = token.RawValue.ToUpperInvariant();
                        switch (tokenUpper)
                        {
                            // Block header keywords.
                            case "NAME":
                            case "MODEL":
                            case "TIME_CREATED":
                            case "TIME_UPDATED":
                            // Key-value pairs.
                            case "CHAINAGE":
                            case "WEIGHT":
                            case "COLOUR":
                            case "STYLE":
                            case "ID":
                            case "FUNCTION_ID":
                            case "BREAKLINE":
                            // Blocks that we don't support and ignore.
                            case "DRAWABLES":
                            case "ATTRIBUTES":
                                ReadBaseToken(token, parser, tokenUpper);
                                break;

                            // Key-value pairs.
                            case "Z":
                                // Z is already set to the parser default above, so a Z key that is
                                // missing or fails to parse leaves that default in place.
                                newToken = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairZ);
                                if (newToken != null)
                                {
                                    Z = newToken.NumericalValue;
                                    ReadZ = true;
                                }
                                break;

                            // Data block.
                            case "DATA":
                                // A failed data block stops reading the rest of the element, but
                                // Read still returns the CanBuild result for whatever records were
                                // kept.
                                if (!ReadData(reader, token))
                                {
                                    token.IsUnexpected = true;
                                    token.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);

                                    reading = false;
                                }
                                break;

                            default:
                                token.IsUnexpected = true;
                                token.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    token.RawValue, DataStartToken.Line, DataStartToken.Column);
                                // An unknown word is recorded but does not stop reading, so later
                                // keywords and the data block are still processed.
                                parser.StoreBadToken(token);
                                break;
                        }

                        break;

                    // Bad tokens.
                    default:
                        token.IsUnexpected = true;
                        token.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInString"),
                            token.Kind, token.RawValue, DataStartToken.Line, DataStartToken.Column);
                        parser.StoreBadToken(token);
                        break;
                }
            }

            // Stop tokenizing within the string block.
            tokenizer.Stop();

            return CanBuild(buildTarget);
        }

        /// <summary>
        /// Reads x/y number pairs until the block end, replacing any records read before. Returns
        /// false when no block start follows, or on EOF or a bad token.
        /// </summary>
        private bool ReadData(FormatReader reader, FormatToken dataToken)
        {
            // If we encounter data block multiple times, clear what we have already read first.
            if (_records.Count > 0)
            {
                // With a repeated DATA block, the records from the last block are kept and the
                // earlier ones are dropped.
                _records.Clear();
            }

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            // Verify that the data block start exists. If it is absent, we are not at the data block.
            // Don't show an error because it isn't an error, we simply aren't at the token we think we are.
            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
            {
                // Records have already been cleared at this point, so a DATA word without a block
                // start leaves the element with no records.
                return false;
            }

            // Since we already confirmed that the next token is the data block start, update the current
            // token kind and then just get the next token.
            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordDataBlock;
            FormatToken openToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(openToken);
            }

            bool hasReadError = false;
            double xVal = 0.0;

            // 0 for looking for the x value, 1 for looking for the y value.
            int state = 0;

            FormatToken token;

            // Now read the record data contained in the data block.
            bool reading = true;
            while (reading)
            {
                // Read the next token.
                token = tokenizer.Next();
                switch (token.Kind)
                {
                    // No more tokens.
                    case FormatTokenKind.EOF:
                        hasReadError = true;
                        token.IsUnexpected = true;
                        ErrorCondition = token.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(token);

                        reading = false;
                        break;

                    // End of the data block.
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                        {
                            parser.Tokens.Add(token);
                        }

                        reading = false;
                        break;

                    // We need to do this to properly handle recurring data blocks.
                    case FormatTokenKind.DataBlockStart:
                        // Ignore this; fail silently.
                        tokenizer.NextDataBlockEnd();
                        break;

                    // Record coordinates.
                    case FormatTokenKind.Number:
                        // Convert the raw number to a numerical value (could fail if the user hacked the file into corruption).
                        if (!token.ConvertToNumericalValue())
                        {
                            ErrorCondition = string.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringData"),
                                token.RawValue, DataStartToken.Line, DataStartToken.Column);
                            parser.HandleUnexpectedToken(token);
                            reading = false;
                            // This break leaves only the inner switch, so the token is not added
                            // again below; reading still stops. hasReadError stays false, so this
                            // failure still returns true.
                            break;
                        }

                        switch (state)
                        {
                            // Looking for the x value in an x/y pair.
                            case 0:
                                xVal = token.NumericalValue;
                                state++;
                                break;

                            // Looking for the y value in an x/y pair.
                            case 1:
                                // A number is stored only once its pair is complete: an odd
                                // trailing x value, as in 1 2 3, is dropped and gives one record.
                                _records.Add(new Vec2D(xVal, token.NumericalValue));
                                state = 0;
                                break;
                        }

                        if (parser.IsStoringTokens)
                        {
                            // It's actually a Y value if we are in state 1, but not worrying about it too much
                            // here since we are using the special token clone type to inject text.
                            token.SpecificKind = FormatTokenKind.Value;

                            parser.Tokens.Add(token);
                        }

                        break;

                    // Bad tokens.
                    default:
                        hasReadError = true;
                        token.IsUnexpected = true;
                        ErrorCondition = token.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            token.Kind, token.RawValue, DataStartToken.Line, DataStartToken.Column);
                        parser.StoreBadToken(token);
                        reading = false;
                        break;
                }
            }

            return !hasReadError;
        }

        #endregion // Reading

        #region Coordinate getters

        public override Vec3D GetCoordinate(int index)
        {
            // Throws when index is outside 0..RecordCount-1; Z is returned as is, even when it
            // equals NullValue.
            return new Vec3D(_records[index].X, _records[index].Y, Z);
        }

        public override Vec3D GetAbsCoordinate(int index)
        {
            // Only X and Y are made absolute; Z keeps its sign.
            return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y), Z);
        }

        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = Z;
            if (z == NullValue)
            {
                z = defaultZ;
            }

            return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y), z);
        }

        /// <summary>
        /// Flattened as x,y,z triples. For a closed string the repeated last point is left out, so
        /// 4 records with the last equal to the first give 3 points and 9 values.
        /// </summary>
        public override double[] GetCoordinateArray()
        {
            int count = _records.Count;
            if (IsClosed)
                count--;

            double[] coordArray = new double[count * 3];
            
            int i = 0;
            int j = 0;
            while (i < count)
            {
                coordArray[j] = _records[i].X;
                coordArray[j + 1] = _records[i].Y;
                coordArray[j + 2] = Z;
                j += 3;
                i += 1;
            }

            return coordArray;
        }

        public override double[] GetCoordinateArray(double defaultZ)
        {
            int count = _records.Count;
            if (IsClosed)
                count--;

            double[] coordArray = new double[count * 3];

            int i = 0;
            int j = 0;
            while (i < count)
            {
                // Z is the same for every record, so this replacement gives the same value on
                // every pass.
                double z = Z;
                if (z == NullValue)
                {
                    z = defaultZ;
                }

                coordArray[j] = _records[i].X;
                coordArray[j + 1] = _records[i].Y;
                coordArray[j + 2] = z;
                j += 3;
                i += 1;
            }

            return coordArray;
        }

        public override double[] GetAbsCoordinateArray()
        {
            int count = _records.Count;
            if (IsClosed)
                count--;

            double[] coordArray = new double[count * 3];

            int i = 0;
            int j = 0;
            while (i < count)
            {
                coordArray[j] = Math.Abs(_records[i].X);
                coordArray[j + 1] = Math.Abs(_records[i].Y);
                coordArray[j + 2] = Z;
                j += 3;
                i += 1;
            }

            return coordArray;
        }

        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            int count = _records.Count;
            if (IsClosed)
                count--;

            double[] coordArray = new double[count * 3];

            int i = 0;
            int j = 0;
            while (i < count)
            {
                double z = Z;
                if (z == NullValue)
                {
                    z = defaultZ;
                }

                coordArray[j] = Math.Abs(_records[i].X);
                coordArray[j + 1] = Math.Abs(_records[i].Y);
                coordArray[j + 2] = z;
                j += 3;
                i += 1;
            }

            return coordArray;
        }

        public override double[] GetAbsCoordinateAsArray(int index, double defaultZ)
        {
            double[] coordArray = new double[3];

            double z = Z;
            if (z == NullValue)
            {
                z = defaultZ;
            }

            coordArray[0] = Math.Abs(_records[index].X);
            coordArray[1] = Math.Abs(_records[index].Y);
            coordArray[2] = z;

            return coordArray;
        }

        #endregion // Coordinate getters

        #region String methods

        /// <summary>
        /// Also sets ErrorCondition to the reason when the string cannot be built; a target not
        /// listed here always gives false with ErrorCondition left unchanged.
        /// </summary>
        public override bool CanBuild(BuildTargetType target)
        {
            // No records.
            if (_records.Count == 0)
            {
                ErrorCondition = Localizer.GetString("ElmErrStringHasNoRecords");
                return false;
            }

            switch (target)
            {
                case BuildTargetType.AutodeskCivil3D:
                    // Validate based on breakline.
                    if (Breakline != BreaklineType.Point)
                    {
                        // Fewer than 2 records; a minimum of 2 records is a line element.
                        if (_records.Count < 2)
                        {
                            ErrorCondition = Localizer.GetString("ElmErrStringFewerThanTwoRecords");
                            return false;
                        }

                        // Only two points; 3D lines require a minimum of 2 points, and since this string is already
                        // closed it means we can't build.
                        if (IsClosed && _records.Count == 2)
                        {
                            ErrorCondition = Localizer.GetString("ElmErrStringClosedTwoPoints");
                            return false;
                        }
                    }
                    return true;

                // No breakline exception here: every string needs at least two records, and a
                // closed one more than two.
                case BuildTargetType.Dynamite:
                    // Fewer than 2 records; a minimum of 2 records is a line element.
                    if (_records.Count < 2)
                    {
                        ErrorCondition = Localizer.GetString("ElmErrStringFewerThanTwoRecords");
                        return false;
                    }

                    // Only two points; 3D lines require a minimum of 2 points, and since this string is already
                    // closed it means we can't build.
                    if (IsClosed && _records.Count == 2)
                    {
                        ErrorCondition = Localizer.GetString("ElmErrStringClosedTwoPoints");
                        return false;
                    }
                    return true;

                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Adds the shared elevation and then one line per record, in the form "index: x, y".
        /// </summary>
        public override string AsString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(base.AsString());
            builder.AppendFormat("Z : {0} (read:{1})\n", Z, ReadZ);
            builder.Append("\nRecords:\n");
            for (int i = 0; i < _records.Count; i++)
            {
                Vec2D record = _records[i];
                builder.AppendFormat("{0}: {1}, {2}\n", i, record.X, record.Y);
            }

            return builder.ToString();
        }

        #endregion // String methods
    }
}

/*
 * Parses a pipeline string element from a keyword-and-block token stream into horizontal (HIP) and
 * vertical (VIP) record lists plus optional scalar attributes, and exposes the HIP points as
 * coordinates and bounds. Read drives the tokenizer over the element's data range. It sends shared
 * keywords to the base class and scalar keywords to parser hand-off helpers, and passes HIPDATA
 * and VIPDATA blocks to ReadHipData and ReadVipData, each of which clears and refills one list.
 * Each Read* flag records whether its paired value came from the input, so a parsed zero can be
 * told from a default. After reading, CanBuild decides whether the parsed records are enough for
 * the requested build target, and AsString dumps the whole state for inspection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// Holds the parsed pipeline data. The two record lists are created in Initialize, which the
    /// parameterized constructor calls, and are released by Dispose(true).
    /// </summary>
    public class StringPipeline : StringElement
    {
        #region Public Types

        /// <summary>
        /// One horizontal point with its curve radius and optional entry and exit spiral lengths.
        /// Each length counts only when its Use flag is true, because otherwise a zero length and
        /// an absent one would look the same.
        /// </summary>
        public struct HipRecord
        {
            /// <summary>
            /// Builds a record with no spirals: both lengths are zero and both Use flags are false.
            /// </summary>
            public HipRecord(Vec2D coordinate, double radius)
            {
                Coordinate = coordinate;
                Radius = radius;
                LeftSpiralLength = 0;
                RightSpiralLength = 0;
                UseLeftSpiralLength = false;
                UseRightSpiralLength = false;
            }

            /// <summary>
            /// Builds a record with explicit spiral data; ReadHipData passes the SPIL1 values as
            /// the left pair and the SPIL2 values as the right pair.
            /// </summary>
            public HipRecord(Vec2D coordinate, double radius,
                double leftLength, bool useLeftLength,
                double rightLength, bool useRightLength)
            {
                Coordinate = coordinate;
                Radius = radius;
                LeftSpiralLength = leftLength;
                RightSpiralLength = rightLength;
                UseLeftSpiralLength = useLeftLength;
                UseRightSpiralLength = useRightLength;
            }

            /// <summary>
            /// Plan position; ReadHipData stores the second number of each triple in Y.
            /// </summary>
            public Vec2D Coordinate;
            public double Radius;
            /// <summary>
            /// Taken from SPIL1; meaningful only when UseLeftSpiralLength is true.
            /// </summary>
            public double LeftSpiralLength;
            public bool UseLeftSpiralLength;
            /// <summary>
            /// Taken from SPIL2; meaningful only when UseRightSpiralLength is true.
            /// </summary>
            public double RightSpiralLength;
            public bool UseRightSpiralLength;
        }

        /// <summary>
        /// One vertical point at a chainage and level. VipType decides whether ParabolicLength or
        /// Radius carries the curve size, and the other field stays 0.0.
        /// </summary>
        public struct VipRecord
        {
            /// <summary>
            /// Parabola constructor: the third value becomes ParabolicLength, and Radius is left at
            /// 0.0.
            /// </summary>
            public VipRecord(double chainage, double z, double parabolicLength)
            {
                Chainage = chainage;
                Z = z;
                ParabolicLength = parabolicLength;
                Radius = 0.0;
                VipType = AlignmentVipType.Parabola;
            }

            /// <summary>
            /// Typed constructor: the third value becomes Radius and ParabolicLength is 0.0;
            /// ReadVipData uses it only for CIRCLE.
            /// </summary>
            public VipRecord(double chainage, double z,
                double radius, AlignmentVipType vipType)
            {
                Chainage = chainage;
                Z = z;
                ParabolicLength = 0.0;
                Radius = radius;
                VipType = vipType;
            }

            public double Chainage;
            public double ParabolicLength;
            public double Radius;
            public AlignmentVipType VipType;
            public double Z;
        }
        #endregion Public Types

        #region Private Data Members

        /// <summary>
        /// Filled by ReadHipData, emptied by Cleanup and set to null by Dispose; _vipData follows
        /// the same lifecycle with ReadVipData.
        /// </summary>
        private List<HipRecord> _hipData;
        private List<VipRecord> _vipData;

        #endregion Private Data Members

        #region Public Properties

        /// <summary>
        /// Each of these represents an arc of a fixed curve radius.
        /// </summary> 
        public IList<StringPipeline.HipRecord> HipData
        {
            // Returns the live list rather than a copy, so edits made through this property change
            // the element's own data.
            get { return _hipData; }
        }

        /// <summary>
        /// Each of these represents an arc of a vertical parabolic curve.
        /// </summary>
        public IList<StringPipeline.VipRecord> VipData
        {
            get { return _vipData; }
        }

        /// <summary>
        /// Each Read* flag is set only when Read parses a value for its paired property; otherwise
        /// the property keeps its default.
        /// </summary>
        public bool ReadSpiralTypeName { get; set; }

        public string SpiralTypeName { get; set; }

        /// <summary>
        /// Starts as SpiralType.Unknown; Read replaces it with whatever the parser hand-off returns
        /// for SPIRAL_TYPE.
        /// </summary>
        public SpiralType SpiralType { get; set; }

        public bool ReadDrawMode { get; set; }

        /// <summary>
        /// Read fills this by casting the parsed number to int, which truncates toward zero, so 2.7
        /// becomes 2.
        /// </summary>
        public int DrawMode { get; set; }

        public bool ReadInterval { get; set; }

        public double Interval { get; set; }

        public bool ReadDiameter { get; set; }

        public double Diameter { get; set; }

        public bool ReadLength { get; set; }

        public double Length { get; set; }

        /// <summary>
        /// Tells code that switches on StringElementType that this element is a pipeline.
        /// </summary>
        public override StringElementType ElementType
        {
            get { return StringElementType.Pipeline; }
        }

        public override bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Bounds of the HIP points only; VIP data plays no part. Returns null rather than an empty
        /// boundary when there are no HIP records, so callers must check for null.
        /// </summary>
        public override Boundary Boundary2D
        {
            get
            {
                if (_hipData.Count == 0)
                {
                    return null;
                }

                // Grows the boundary by applying each HIP coordinate in turn.
                Boundary retVal = new Boundary();
                foreach (HipRecord hip in _hipData)
                {
                    retVal.Apply(hip.Coordinate);
                }
                return retVal;
            }
        }

        #endregion Public Properties

        #region Construction

        public StringPipeline()
        {

        }

        /// <summary>
        /// Passes the shared string attributes to the base class, then creates the record lists
        /// that the readers and accessors depend on.
        /// </summary>
        public StringPipeline(string name, FormatToken start, FormatToken end,
            double nullValue, BreaklineType breaklineType,
            string colorName, string styleName)
            : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
            Initialize();
        }

        #endregion

        #region Initialization, Disposal, Cleanup

        private void Initialize()
        {
            // Unknown is the value Read checks to decide whether a SPIRAL_TYPE keyword was
            // recognized.
            SpiralType = SpiralType.Unknown;
            _hipData = new List<HipRecord>();
            _vipData = new List<VipRecord>();
        }

        /// <summary>
        /// The Disposed guard makes repeated calls do nothing. The lists are cleared and released
        /// only when disposing is true, and the base class is disposed before the flag is set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    // Clearing before setting to null means any caller still holding the list from
                    // HipData or VipData sees it empty.
                    _hipData.Clear();
                    _hipData = null;
                    _vipData.Clear();
                    _vipData = null;
                }

                base.Dispose(disposing);
                Disposed = true;
            }
        }

        /// <summary>
        /// Empties both record lists but keeps them allocated, unlike Dispose, so the element can
        /// be read again; the base class then clears its own state.
        /// </summary>
        public override void Cleanup()
        {
            _hipData.Clear();
            _vipData.Clear();

            base.Cleanup();
        }

        #endregion Initialization, Disposal, Cleanup

        #region I/O

        /// <summary>
        /// Consumes tokens between DataStartToken and DataEndToken until EOF, or until a HIP or VIP
        /// block fails, then reports whether the parsed data can build the target. Unrecognized
        /// words and token kinds are flagged and stored as bad tokens but do not stop the loop, so
        /// one stray word does not discard the rest of the element.
        /// </summary>
        public override bool Read(FormatReader reader,
            BuildTargetType buildTarget)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            // Limits the tokenizer to this element's range; it is paired with Stop at EndOfTokens.
            tokenizer.Start(DataStartToken, DataEndToken);

            FormatToken token = null;
            FormatToken valNumToken = null;

            while (true)
            {
                token = tokenizer.NextWithinDepth();

                switch (token.Kind)
                {
                    case FormatTokenKind.Word:
                        {
                            // Keywords are compared in their invariant upper-case form, so
                            // 'hipdata' and 'HIPDATA' take the same path.
                            switch (token.RawValue.ToUpperInvariant())
                            {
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
                                    {
                                        // Attributes common to all string types are parsed by the
                                        // base class, which gets the upper-cased keyword to select
                                        // the attribute.
                                        ReadBaseToken(token, parser, token.RawValue.ToUpperInvariant());
                                    }
                                    break;
                                case "INTERVAL":
                                    {
                                        // Each scalar keyword hands off to the parser, which
                                        // returns the value token or null. On null the property
                                        // and its Read flag stay unchanged.
                                        valNumToken = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairInterval);
                                        if (valNumToken != null)
                                        {
                                            Interval = valNumToken.NumericalValue;
                                            ReadInterval = true;
                                        }
                                    }
                                    break;
                                case "DRAW_MODE":
                                    {
                                        valNumToken = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairDrawMode);
                                        if (valNumToken != null)
                                        {
                                            DrawMode = (int)valNumToken.NumericalValue;
                                            ReadDrawMode = true;
                                        }
                                    }
                                    break;
                                case "DIAMETER":
                                    {
                                        valNumToken = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairDiameter);
                                        if (valNumToken != null)
                                        {
                                            Diameter = valNumToken.NumericalValue;
                                            ReadDiameter = true;
                                        } 
                                    }
                                    break;
                                case "LENGTH":
                                    {
                                        valNumToken = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairLength);
                                        if (valNumToken != null)
                                        {
                                            Length = valNumToken.NumericalValue;
                                            ReadLength = true;
                                        } 
                                    }
                                    break;
                                case "SPIRAL_TYPE":
                                    {
                                        // ReadSpiralTypeName becomes true only for a recognized
                                        // spiral type, but SpiralTypeName is taken from the
                                        // keyword token's RawValue after the hand-off either way.
                                        SpiralType = parser.HandOffKeyValPairKeywordSpiralType(token);
                                        if( SpiralType != SpiralType.Unknown )
                                        {
                                            ReadSpiralTypeName = true;
                                        }
                                        SpiralTypeName = token.RawValue;
                                    }
                                    break;
                                case "HIPDATA":
                                    {
                                        // A failed block read marks the HIPDATA keyword token and
                                        // ends the whole read. Records parsed before the failure
                                        // stay in the list.
                                        if (!ReadHipData(reader, token))
                                        {
                                            token.IsUnexpected = true;
                                            token.ErrorCondition = String.Format(Localizer.GetString("TokErrFailedToReadStringData"), DataStartToken.Line, DataStartToken.Column);

                                            goto EndOfTokens;
                                        }
                                    }
                                    break;
                                case "VIPDATA":
                                    {
                                        // Same handling as HIPDATA: a failed VIP block marks the
                                        // keyword token and ends Read, keeping any VIP records
                                        // already added.
                                        if (!ReadVipData(reader, token))
                                        {
                                            token.IsUnexpected = true;
                                            token.ErrorCondition = String.Format(Localizer.GetString("TokErrFailedToReadStringData"), DataStartToken.Line, DataStartToken.Column);

                                            goto EndOfTokens;
                                        }
                                    }
                                    break;
                                default:
                                    {
                                        // Unknown words are recorded as bad tokens and skipped,
                                        // and reading continues with the next token.
                                        token.IsUnexpected = true;
                                        token.ErrorCondition = String.Format(Localizer.GetString("TokErrUnrecognizedWordInString"), token.RawValue, DataStartToken.Line, DataStartToken.Column);

                                        parser.StoreBadToken(token);
                                    }
                                    break;
                            }
                        }
                        break;
                    case FormatTokenKind.EOF:
                        {
                            // EOF is the normal end of the element's token range, and it is kept
                            // in the stored token list when storing is on.
                            if (parser.IsStoringTokens)
                            {
                                parser.Tokens.Add(token);
                            }
                            goto EndOfTokens;
                        }
                    default:
                        {
                            // Any non-word token at this level, such as a bare number outside a
                            // data block, is reported with its kind and skipped.
                            token.IsUnexpected = true;
                            token.ErrorCondition = String.Format(Localizer.GetString("TokErrUnrecognizedTokenInString"), token.Kind, token.RawValue, DataStartToken.Line, DataStartToken.Column);
                            parser.StoreBadToken(token);
                        }
                        break;
                }
            }
        EndOfTokens:
            tokenizer.Stop();
            // The result reflects build readiness, not just parse errors. For example, a file with
            // one valid HIP record reads cleanly yet returns false for the target that needs two.
            return CanBuild(buildTarget);

        }

        /// <summary>
        /// Parses one HIPDATA block of numbers grouped in threes (X, Y, radius). Each third number
        /// may be followed by SPIL1 and/or SPIL2 keyword-value pairs. The list is cleared first, so
        /// a second HIPDATA block replaces the first. Returns false when the block does not open
        /// with DataBlockStart, or when EOF, an unrecognized token or a bad SPIL value sets
        /// hasReadError. Reaching DataBlockEnd ends the block normally.
        /// </summary>
        private bool ReadHipData(FormatReader reader, FormatToken dataToken)
        {
            if (_hipData.Count > 0)
            {
                _hipData.Clear();
            }

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            // Peeks without consuming, so a missing block start leaves the stream untouched for
            // Read's error handling.
            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
            {
                return false;
            }

            // Retags the HIPDATA keyword as a block keyword and clears its text before storing it
            // ahead of the block start token.
            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordHipDataBlock;

            FormatToken blockStartToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blockStartToken);
            }

            FormatToken spil1Kwd = null;
            FormatToken spil2Kwd = null;
            FormatToken spil1Val = null;
            FormatToken spil2Val = null;
            bool hasReadError = false;

            // State for the triple in progress; valNumCount counts the numbers read since the last
            // record and goes back to 0 when a record is added.
            double coordX = 0;
            double coordZ = 0;
            int valNumCount = 0; //< 3: X, Z, R or 2: X, Z

            FormatToken token;

            while (true)
            {
                token = tokenizer.Next();
                switch (token.Kind)
                {
                    case FormatTokenKind.Number:
                        {
                            // A number that fails conversion ends the block at once through
                            // EarlyExit, after the parser has handled the bad token.
                            if (!token.ConvertToNumericalValue())
                            {
                                ErrorCondition = String.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringData"), token.RawValue, DataStartToken.Line, DataStartToken.Column);

                                parser.HandleUnexpectedToken(token);
                                goto EarlyExit;
                            }
                            // Worked example: '100 200 50 SPIL1 20 SPIL2 30' gives X=100, Y=200,
                            // radius 50, a used left length of 20 and a used right length of 30.
                            // '100 200 50' on its own gives a record with both Use flags false.
                            switch (valNumCount)
                            {
                                case 0:
                                    coordX = token.NumericalValue;
                                    valNumCount++;
                                    break;
                                case 1:
                                    coordZ = token.NumericalValue;
                                    valNumCount++;
                                    break;
                                case 2:
                                    {
                                        double radius = token.NumericalValue;

                                        // Advance through the spiral keywords until 

                                        // there aren't any more spiral keywords.
                                        FormatToken peekToken;
                                        bool isSpiralKeyword;
                                        // The scan stops at the first non-word, at a word that is
                                        // neither SPIL1 nor SPIL2, or once both keywords have been
                                        // seen. Either order is accepted, and a repeated SPIL1
                                        // before any SPIL2 is consumed again and overwrites the
                                        // earlier pair.
                                        do
                                        {
                                            // Peeks first so that a following number or other word
                                            // stays in the stream for the outer loop.
                                            peekToken = tokenizer.Peek();
                                            if (peekToken.Kind != FormatTokenKind.Word)
                                            {
                                                break;
                                            }
                                            isSpiralKeyword = true;
                                            switch (peekToken.RawValue.ToUpperInvariant())
                                            {
                                                case "SPIL1":
                                                    {
                                                        // Consumes the keyword and its value. The value must
                                                        // be a Number that converts, otherwise the block
                                                        // ends with hasReadError set.
                                                        spil1Kwd = tokenizer.Next();
                                                        spil1Val = tokenizer.Next();
                                                        if (spil1Val.Kind != FormatTokenKind.Number || !spil1Val.ConvertToNumericalValue())
                                                        {
                                                            hasReadError = true;
                                                            ErrorCondition = String.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringDataSpil1"), spil1Val.RawValue, DataStartToken.Line, DataStartToken.Column);
                                                            parser.HandleUnexpectedToken(spil1Val);
                                                            goto EarlyExit;
                                                        }
                                                    }
                                                    break;
                                                case "SPIL2":
                                                    {
                                                        spil2Kwd = tokenizer.Next();
                                                        spil2Val = tokenizer.Next();
                                                        if (spil2Val.Kind != FormatTokenKind.Number || !spil2Val.ConvertToNumericalValue())
                                                        {
                                                            hasReadError = true;
                                                            ErrorCondition = String.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringDataSpil2"), spil2Val.RawValue, DataStartToken.Line, DataStartToken.Column);
                                                            parser.HandleUnexpectedToken(spil2Val);
                                                            goto EarlyExit;
                                                        }
                                                    }
                                                    break;
                                                default:
                                                    // Any other word ends the spiral scan without being
                                                    // consumed; the outer loop then meets it and reports
                                                    // it as unrecognized.
                                                    isSpiralKeyword = false;
                                                    break;
                                            }
                                        }
                                        while (isSpiralKeyword && (spil1Kwd == null || spil2Kwd == null));

                                        double spil1Num = 0;
                                        double spil2Num = 0;
                                        bool useLeftLen = false;
                                        bool useRightLen = false;
                                        // The keyword's presence, not a nonzero value, sets the
                                        // Use flag, so 'SPIL1 0' records a used zero length. The
                                        // keyword token is retagged and its text cleared for the
                                        // stored token list.
                                        if (spil1Kwd != null)
                                        {
                                            useLeftLen = true;
                                            spil1Num = spil1Val.NumericalValue;
                                            spil1Val.SpecificKind = FormatTokenKind.KeyValPairValue;
                                            spil1Kwd.SpecificKind = FormatTokenKind.KeyValPairSpil1;
                                            spil1Kwd.RawValue = String.Empty;
                                        }
                                        if (spil2Kwd != null)
                                        {
                                            useRightLen = true;
                                            spil2Num = spil2Val.NumericalValue;
                                            spil2Val.SpecificKind = FormatTokenKind.KeyValPairValue;
                                            spil2Kwd.SpecificKind = FormatTokenKind.KeyValPairSpil2;
                                            spil2Kwd.RawValue = String.Empty;
                                        }

                                        // The second number of the triple becomes the Vec2D's Y
                                        // component.
                                        _hipData.Add(new StringPipeline.HipRecord(
                                            new Vec2D(coordX, coordZ), radius, spil1Num, useLeftLen, spil2Num, useRightLen));

                                        valNumCount = 0;

                                    }
                                    break;
                            }

                            // Tokens are stored as the number, then the SPIL1 pair, then the SPIL2
                            // pair, even when SPIL2 came first in the input. The pairs are
                            // non-null only after a third number, because they are reset after
                            // every number.
                            if (parser.IsStoringTokens)
                            {
                                token.SpecificKind = FormatTokenKind.Value;
                                parser.Tokens.Add(token);
                                if (spil1Kwd != null)
                                {
                                    parser.Tokens.Add(spil1Kwd);
                                    parser.Tokens.Add(spil1Val);
                                }
                                if (spil2Kwd != null)
                                {
                                    parser.Tokens.Add(spil2Kwd);
                                    parser.Tokens.Add(spil2Val);
                                }
                            }

                            // Reset SPIL keywords and values.
                            spil1Kwd = null;
                            spil2Kwd = null;
                            spil1Val = null;
                            spil2Val = null;
                        }
                        break;
                    case FormatTokenKind.EOF:
                        {
                            // EOF inside a block means the closing DataBlockEnd was never found.
                            hasReadError = true;
                            token.IsUnexpected = true;
                            ErrorCondition = token.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                            parser.StoreBadToken(token);
                            goto EarlyExit;
                        }
                    case FormatTokenKind.DataBlockEnd:
                        {
                            // Normal end of the block; no error has been flagged on the path that
                            // reaches here, so the method returns true.
                            if (parser.IsStoringTokens)
                            {
                                parser.Tokens.Add(token);
                            }
                            goto EarlyExit;
                        }
                    case FormatTokenKind.DataBlockStart:
                        {
                            // This shouldn't happen, but just in case ...
                            tokenizer.NextDataBlockEnd();
                        }
                        break;
                    default:
                        {
                            // Any other token kind aborts the block, for example a word after a
                            // radius that is neither SPIL1 nor SPIL2.
                            hasReadError = true;
                            token.IsUnexpected = true;
                            ErrorCondition = token.ErrorCondition = String.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"), token.Kind, token.RawValue, DataStartToken.Line, DataStartToken.Column);
                            parser.StoreBadToken(token);
                            goto EarlyExit;
                        }
                }
            }

        // Records added before an early exit are left in _hipData.
        EarlyExit:
            return (hasReadError == false);

        }

        /// <summary>
        /// Parses one VIPDATA block of numbers grouped in threes (chainage, Z, curve size). Each
        /// third number may be followed by PARABOLA or CIRCLE. Like ReadHipData, it clears its list
        /// first and requires a leading DataBlockStart. It returns false for a missing block start,
        /// EOF or an unrecognized token.
        /// </summary>
        private bool ReadVipData(FormatReader reader, FormatToken dataToken)
        {
            if (_vipData.Count > 0)
            {
                _vipData.Clear();
            }

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
            {
                return false;
            }

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordVipDataBlock;

            FormatToken blockStartToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blockStartToken);
            }

            // Holds the type keyword consumed after the current number so it can be stored next to
            // that number. It is reset at the start of every number.
            FormatToken typeToken = null;
            bool hasReadError = false;

            double chainage = 0;
            double z = 0;
            double hcl = 0;
            int valNumCount = 0; //< 3: Chainage, Z, HCL

            FormatToken token;

            while (true)
            {
                token = tokenizer.Next();
                switch (token.Kind)
                {
                    case FormatTokenKind.Number:
                        {
                            typeToken = null;
                            if (!token.ConvertToNumericalValue())
                            {
                                ErrorCondition = String.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringData"), token.RawValue, DataStartToken.Line, DataStartToken.Column);

                                parser.HandleUnexpectedToken(token);
                                goto EarlyExit;
                            }
                            switch (valNumCount)
                            {
                                case 0:
                                    chainage = token.NumericalValue;
                                    valNumCount++;
                                    break;
                                case 1:
                                    z = token.NumericalValue;
                                    valNumCount++;
                                    break;
                                case 2:
                                    {
                                        // Worked example: '0 10 60 CIRCLE' adds a circle VIP with
                                        // Radius 60. '0 10 60 PARABOLA', or '0 10 60' followed by
                                        // another number, adds a parabola with ParabolicLength 60.
                                        hcl = token.NumericalValue;

                                        // Check for optional VIP type keyword.
                                        FormatToken peekToken = tokenizer.Peek();

                                        if (peekToken.Kind == FormatTokenKind.Word)
                                        {
                                            // Both ToUpperInvariant and the ignoreCase argument
                                            // make this comparison case-insensitive.
                                            if (String.Compare(peekToken.RawValue.ToUpperInvariant(),
                                                "PARABOLA", true, CultureInfo.InvariantCulture) == 0)
                                            {
                                                // The keyword is consumed, retagged for the stored
                                                // token list and has its text cleared.
                                                typeToken = tokenizer.Next();
                                                typeToken.SpecificKind = FormatTokenKind.KeyValPairVipTypeParabola;
                                                typeToken.RawValue = String.Empty;

                                                _vipData.Add(new StringPipeline.VipRecord(
                                                    chainage, z, hcl));

                                                valNumCount = 0;
                                            }
                                            else if (String.Compare(peekToken.RawValue.ToUpperInvariant(),
                                                "CIRCLE", true, CultureInfo.InvariantCulture) == 0)
                                            {
                                                typeToken = tokenizer.Next();
                                                typeToken.SpecificKind = FormatTokenKind.KeyValPairVipTypeCircle;
                                                typeToken.RawValue = String.Empty;

                                                _vipData.Add(new StringPipeline.VipRecord(
                                                    chainage, z, hcl, AlignmentVipType.Circle));

                                                valNumCount = 0;
                                            }
                                        }
                                        else
                                        {
                                            // With no type keyword, the record takes the parabola
                                            // default.
                                            _vipData.Add(new StringPipeline.VipRecord(
                                                chainage, z, hcl));

                                            valNumCount = 0;
                                        }

                                    }
                                    break;
                            }

                            // The type keyword, if any, is stored directly after the number it
                            // followed.
                            if (parser.IsStoringTokens)
                            {
                                token.SpecificKind = FormatTokenKind.Value;
                                parser.Tokens.Add(token);
                                if( typeToken != null )
                                {
                                    parser.Tokens.Add(typeToken);
                                }
                            }
                        }
                        break;
                    case FormatTokenKind.EOF:
                        {
                            // EOF inside the block means DataBlockEnd was never reached.
                            hasReadError = true;
                            token.IsUnexpected = true;
                            ErrorCondition = token.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                            parser.StoreBadToken(token);
                            goto EarlyExit;
                        }
                    case FormatTokenKind.DataBlockEnd:
                        {
                            if (parser.IsStoringTokens)
                            {
                                parser.Tokens.Add(token);
                            }
                            goto EarlyExit;
                        }
                    case FormatTokenKind.DataBlockStart:
                        {
                            // This shouldn't happen, but just in case ...
                            tokenizer.NextDataBlockEnd();
                        }
                        break;
                    default:
                        {
                            // Any other token kind, such as an unexpected word, aborts the block
                            // with an error.
                            hasReadError = true;
                            token.IsUnexpected = true;
                            ErrorCondition = token.ErrorCondition = String.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"), token.Kind, token.RawValue, DataStartToken.Line, DataStartToken.Column);
                            parser.StoreBadToken(token);
                            goto EarlyExit;
                        }
                }
            }

        // Records added before an early exit are left in _vipData.
        EarlyExit:
            return (hasReadError == false);

        }

        /// <summary>
        /// Returns the HIP point with Z fixed at 0.0. The index goes straight to the list indexer,
        /// so it must lie in 0 to HipData.Count - 1.
        /// </summary>
        public override Vec3D GetCoordinate(int index)
        {
            return new Vec3D(_hipData[index].Coordinate.X, _hipData[index].Coordinate.Y, 0.0);
        }

        /// <summary>
        /// Returns a flat array containing an XYZ triple per HIP record,
        /// with Z set to a constant zero value, since alignments do not have Z coordinates.
        /// </summary>
        public override double[] GetCoordinateArray()
        {
            // Three slots per record. For example, two records give a six-element array [x0, y0,
            // 0, x1, y1, 0], and no records give an empty array.
            double[] values = new double[_hipData.Count * 3];
            int index = 0;
            for (int p = 0; p < _hipData.Count; p++)
            {
                values[index] = _hipData[p].Coordinate.X;
                values[index + 1] = _hipData[p].Coordinate.Y;
                values[index + 2] = 0;
                index += 3;
            }
            return values;
        }

        /// <summary>
        /// Returns a flat array containing an XYZ triple per HIP record,
        /// with Z set to a constant zero value, since alignments do not have Z coordinates.
        /// </summary>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            // Fills the same X, Y, 0 layout as the parameterless overload.
            double[] values = new double[_hipData.Count * 3];
            int index = 0;
            for (int p = 0; p < _hipData.Count; p++)
            {
                values[index] = _hipData[p].Coordinate.X;
                values[index + 1] = _hipData[p].Coordinate.Y;
                values[index + 2] = 0;
                index += 3;
            }
            return values;
        }

        /// <summary>
        /// Only the first listed target can succeed, and only with at least two HIP records; VIP
        /// records are not checked. Every other target returns false without setting
        /// ErrorCondition.
        /// </summary>
        public override bool CanBuild(BuildTargetType target)
        {
            switch (target)
            {
                case BuildTargetType.AutodeskCivil3D:
                    {
                        // Two points are the minimum. Fewer sets ErrorCondition, so the caller of
                        // Read can see why the build was refused.
                        if (_hipData.Count < 2)
                        {
                            ErrorCondition = Localizer.GetString("ElmErrStringFewerThanTwoRecords");

                            return false;
                        }
                        return true;
                    }
                case BuildTargetType.Dynamite:
                    {
                        return false;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        #endregion I/O

        #region Misc

        /// <summary>
        /// Appends this element's attributes and records to the base class text, one line per
        /// value, with each Read flag shown in parentheses.
        /// </summary>
        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.AsString());

            sb.AppendFormat("SpiralTypeName : {0} (read:{1})\n", SpiralTypeName, ReadSpiralTypeName);
            sb.AppendFormat("SpiralType : {0}\n", SpiralType);
            sb.AppendFormat("DrawMode : {0} (read:{1})\n", DrawMode, ReadDrawMode);
            sb.AppendFormat("Interval : {0} (read:{1})\n", Interval, ReadInterval);
            sb.AppendFormat("Diameter : {0} (read:{1})\n", Diameter, ReadDiameter);
            sb.AppendFormat("Length : {0} (read:{1})\n", Length, ReadLength);

            sb.Append("\nHIP:\n");
            for (int i = 0; i < _hipData.Count; ++i)
            {
                StringPipeline.HipRecord record = _hipData[i];
                // Only spiral lengths whose Use flag is set are printed; for example, a record
                // with only SPIL2 prints '3: 100, 200, 50, spil2:30'.
                if (record.UseLeftSpiralLength && record.UseRightSpiralLength)
                {
                    sb.AppendFormat("{0}: {1}, {2}, {3}, spil1:{4}, spil2:{5}\n",
                        i, record.Coordinate.X, record.Coordinate.Y, record.Radius,
                        record.LeftSpiralLength, record.RightSpiralLength);
                }
                else if (record.UseLeftSpiralLength)
                {
                    sb.AppendFormat("{0}: {1}, {2}, {3}, spil1:{4}\n",
                        i, record.Coordinate.X, record.Coordinate.Y, record.Radius,
                        record.LeftSpiralLength);
                }
                else if (record.UseRightSpiralLength)
                {
                    sb.AppendFormat("{0}: {1}, {2}, {3}, spil2:{4}\n",
                        i, record.Coordinate.X, record.Coordinate.Y, record.Radius,
                        record.RightSpiralLength);
                }
                else
                {
                    sb.AppendFormat("{0}: {1}, {2}, {3}\n", i, record.Coordinate.X,
                        record.Coordinate.Y, record.Radius);
                }
            }

            sb.Append("\nVIP:\n");
            for (int i = 0; i < _vipData.Count; ++i)
            {
                StringPipeline.VipRecord record = _vipData[i];
                // Circle VIPs print Radius and all others print ParabolicLength, matching the
                // field each constructor fills.
                if (record.VipType == AlignmentVipType.Circle)
                {
                    sb.AppendFormat("{0}: {1}, {2}, {3}, {4}\n", i,
                        record.Chainage, record.Z, record.Radius, record.VipType);
                }
                else
                {
                    sb.AppendFormat("{0}: {1}, {2}, {3}, {4}\n", i,
                        record.Chainage, record.Z, record.ParabolicLength, record.VipType);
                }
            }

            return sb.ToString();
        }

        #endregion
    }
}

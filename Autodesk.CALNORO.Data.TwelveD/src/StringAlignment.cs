/*
 * Holds one alignment element read from a string dataset. It keeps a list of horizontal
 * intersection points, each with an arc radius and optional left and right spiral lengths. It also
 * keeps a list of vertical intersection points, each given by chainage, level and a parabolic
 * length or circular radius. Read moves a tokenizer through the element's token range, passes
 * shared keywords to the base element and stores INTERVAL, DRAW_MODE and SPIRAL_TYPE values. It
 * hands HIPDATA and VIPDATA blocks to ReadHipData and ReadVipData, which rebuild the two lists
 * from numbers taken in groups of three. The geometry members and CanBuild then work from the HIP
 * list only, at zero elevation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry3D;

namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// An alignment element within a <see cref="StringDataset"/>.
    /// </summary>
    public class StringAlignment : StringElement
    {
        #region constants
        #endregion

        #region inner structures
        /// <summary>
        /// A HIP (horizontal intersection point) record.
        /// </summary>
        public struct HipRecord
        {
            /// <summary>
            /// (x, y) coordinate of the HIP.
            /// </summary>
            public Vec2D Coordinate;
            /// <summary>
            /// Radius of the arc centered about this HIP.
            /// </summary>
            public double Radius;
            /// <summary>
            /// Left spiral length.
            /// </summary>
            public double LeftSpiralLength;
            /// <summary>
            /// Use the left spiral length?
            /// </summary>
            public bool UseLeftSpiralLength;
            /// <summary>
            /// Right spiral length.
            /// </summary>
            public double RightSpiralLength;
            /// <summary>
            /// Use the right spiral length?
            /// </summary>
            public bool UseRightSpiralLength;

            /// <summary>
            /// Constructs a new HIP record.
            /// </summary>
            /// <param name="coordinate">(x, y) coordinate of the HIP.</param>
            /// <param name="radius">Radius of the arc centered about this HIP.</param>
            public HipRecord(Vec2D coordinate, double radius)
            {
                // A struct constructor has to assign every field before it returns, so the spiral
                // lengths are zeroed and both use flags cleared, which describes a HIP with no
                // spirals on either side.
                this.Coordinate = coordinate;
                this.Radius = radius;
                this.LeftSpiralLength = 0.0;
                this.RightSpiralLength = 0.0;
                this.UseLeftSpiralLength = false;
                this.UseRightSpiralLength = false;
            }

            /// <summary>
            /// Constructs a new HIP record.
            /// </summary>
            /// <param name="coordinate">(x, y) coordinate of the HIP.</param>
            /// <param name="radius">Radius of the arc centered about this HIP.</param>
            /// <param name="leftLength">Left spiral length.</param>
            /// <param name="useLeftLength">Whether to use the left spiral length.</param>
            /// <param name="rightLength">Right spiral length.</param>
            /// <param name="useRightLength">Whether to use the right spiral length.</param>
            public HipRecord(Vec2D coordinate, double radius, double leftLength, bool useLeftLength, double rightLength, bool useRightLength)
            {
                // Each spiral length travels with its own flag, so a given length of 0.0 stays
                // distinct from a length that was never supplied; ReadHipData sets a flag only
                // when the matching SPIL1 or SPIL2 keyword was found after the radius.
                this.Coordinate = coordinate;
                this.Radius = radius;
                this.LeftSpiralLength = leftLength;
                this.RightSpiralLength = rightLength;
                this.UseLeftSpiralLength = useLeftLength;
                this.UseRightSpiralLength = useRightLength;
            }
        }

        /// <summary>
        /// A VIP (vertical intersection point) record.
        /// </summary>
        public struct VipRecord
        {
            /// <summary>
            /// Chainage of the VIP on the parent alignment.
            /// </summary>
            public double Chainage;
            /// <summary>
            /// Z-value of the VIP.
            /// </summary>
            public double Z;
            /// <summary>
            /// Length of the parabolic section.
            /// </summary>
            public double ParabolicLength;
            /// <summary>
            /// Radius of the VIP
            /// </summary>
            public double Radius;
            /// <summary>
            /// Parabolic by default
            /// </summary>
            public AlignmentVipType VipType;

            /// <summary>
            /// Constructs a new VIP record.
            /// </summary>
            /// <param name="chainage">Chainage of the VIP on the parent alignment.</param>
            /// <param name="z">Z-value of the VIP.</param>
            /// <param name="parabolicLength">Length of the parabolic section.</param>
            public VipRecord(double chainage, double z, double parabolicLength)
            {
                // Used for parabolic VIPs: the third number of the group becomes ParabolicLength,
                // Radius is left at 0.0 and VipType is fixed to Parabola.
                this.Chainage = chainage;
                this.Z = z;
                this.ParabolicLength = parabolicLength;
                this.Radius = 0.0;
                this.VipType = AlignmentVipType.Parabola;
            }

            /// <summary>
            /// Constructs a new VIP record.
            /// </summary>
            /// <param name="chainage">Chainage of the VIP on the parent alignment.</param>
            /// <param name="z">Z-value of the VIP.</param>
            /// <param name="radius">Radius of the circular portion.</param>
            public VipRecord(double chainage, double z, double radius, AlignmentVipType vipType)
            {
                // ReadVipData uses this for CIRCLE VIPs, passing the third number of the group as
                // the radius; ParabolicLength is left at 0.0 and the type comes from the caller
                // rather than being fixed here.
                this.Chainage = chainage;
                this.Z = z;
                this.ParabolicLength = 0.0;
                this.Radius = radius;
                this.VipType = vipType;
            }
        }
        #endregion

        #region constructors
        /// <summary>
        /// Both constructors end in Initialize, so the HIP and VIP lists exist before Read, Cleanup
        /// or any geometry member touches them.
        /// </summary>
        public StringAlignment()
            : base()
        {
            this.Initialize();
        }

        /// <summary>
        /// The token range passed to the base here is what Read later gives to the tokenizer as
        /// this element's start and end.
        /// </summary>
        public StringAlignment(string name, FormatToken start, FormatToken end, double nullValue,
            BreaklineType breaklineType, string colorName, string styleName)
            : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
            this.Initialize();
        }

        private void Initialize()
        {
            // SpiralType starts as Unknown; Read marks the spiral type name as read only when the
            // SPIRAL_TYPE handoff returns something other than Unknown.
            this.SpiralType = SpiralType.Unknown;

            this._hipData = new List<HipRecord>();
            this._vipData = new List<VipRecord>();
        }
        #endregion

        #region disposal
        /// <summary>
        /// Guarded by Disposed, so a second call does nothing; the lists are released only on an
        /// explicit dispose, then the base is disposed before the flag is set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.Disposed)
            {
                if (disposing)
                {
                    this._hipData.Clear();
                    // After this both list fields are null, so HipData and VipData return null and
                    // Cleanup, Boundary2D and the coordinate methods throw if used on a disposed
                    // element.
                    this._hipData = null;

                    this._vipData.Clear();
                    this._vipData = null;
                }

                base.Dispose(disposing);

                this.Disposed = true;
            }
        }

        /// <summary>
        /// Unlike Dispose, this empties both lists but keeps them allocated, so the element can
        /// still be read or queried afterwards.
        /// </summary>
        public override void Cleanup()
        {
            this._hipData.Clear();
            this._vipData.Clear();
            base.Cleanup();
        }
        #endregion

        #region properties
        /// <summary>
        /// HipData hands out this same list rather than a copy, so adding or removing through the
        /// property changes what Boundary2D, CanBuild and the coordinate methods see.
        /// </summary>
        private List<HipRecord> _hipData;
        /// <summary>
        /// Gets the HIP data for this alignment.
        /// </summary>
        public IList<HipRecord> HipData
        {
            get { return this._hipData; }
        }

        /// <summary>
        /// Backing list for VipData, exposed by reference in the same way as the HIP list; only
        /// AsString and ReadVipData use it inside this class.
        /// </summary>
        private List<VipRecord> _vipData;
        /// <summary>
        /// Gets the VIP data for this alignment.
        /// </summary>
        public IList<VipRecord> VipData
        {
            get { return this._vipData; }
        }

        /// <summary>
        /// Whether or not a value was read for the spiral type name.
        /// </summary>
        /// <remarks>
        /// If this is false, then the value of <see cref="SpiralTypeName"/> is indeterminate and should be ignored.
        /// </remarks>
        public bool ReadSpiralTypeName { get; set; }

        /// <summary>
        /// The spiral type name.
        /// </summary>
        /// <remarks>
        /// <para>Note that this value is only valid if <see cref="ReadSpiralTypeName"/> is true.
        /// If this is the case and the value is an empty string, then this indicates a
        /// done-to-purpose sentinel value.</para>
        /// </remarks>
        public string SpiralTypeName { get; set; }

        /// <summary>
        /// Gets the spiral type for this alignment.
        /// </summary>
        public SpiralType SpiralType { get; set; }

        /// <summary>
        /// Gets whether or not a value was read for the draw mode.
        /// </summary>
        /// <remarks>
        /// If this is false, then the value of <see cref="DrawMode"/> is indeterminate and should be ignored.
        /// </remarks>
        public bool ReadDrawMode { get; set; }

        /// <summary>
        /// Gets the draw mode for this alignment.
        /// </summary>
        public int DrawMode { get; set; }

        /// <summary>
        /// Gets whether or not a value was read for the interval.
        /// </summary>
        /// <remarks>
        /// If this is false, then the value of <see cref="Interval"/> is indeterminate and should be ignored.
        /// </remarks>
        public bool ReadInterval { get; set; }

        /// <summary>
        /// Gets the interval for this alignment.
        /// </summary>
        public double Interval { get; set; }
        #endregion

        #region element interface
        /// <summary>
        /// The element type - <see cref="StringElementType.Alignment"/>.
        /// </summary>
        public override StringElementType ElementType
        {
            get { return StringElementType.Alignment; }
        }

        /// <summary>
        /// This element type is supported.
        /// </summary>
        public override bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the planar boundary of this alignment.
        /// </summary>
        public override Ignytion.Math.Geometry2D.Boundary Boundary2D
        {
            get
            {
                // With no HIPs there is no extent, so null is returned rather than an empty
                // boundary; callers have to handle that case.
                if (this._hipData.Count == 0)
                    return null;

                Ignytion.Math.Geometry2D.Boundary b = new Ignytion.Math.Geometry2D.Boundary();
                // Only the HIP points are applied, so arc radii and spiral lengths never widen the
                // box. For HIPs (0, 0) and (100, 50) the box spans x 0 to 100 and y 0 to 50.
                foreach (HipRecord hip in this._hipData)
                {
                    b.Apply(hip.Coordinate);
                }

                return b;
            }
        }

        /// <summary>
        /// Reads this element.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="buildTarget"></param>
        /// <returns></returns>
        public override bool Read(FormatReader reader, BuildTargetType buildTarget)
        {
            // Reads keyword after keyword from this element's token range until the tokenizer
            // reports EOF or a HIPDATA or VIPDATA block fails. Unknown words and tokens are
            // flagged and stored as bad tokens without stopping the loop. The result is CanBuild
            // for the requested target, not a parse status, so a cleanly parsed element can still
            // report false.
            FormatParser parser = reader.Parser;
            FormatTokenizer lexer = parser.Tokenizer;
            // Start limits the tokenizer to this element's range; the matching Stop after the loop
            // runs on both ways out, normal EOF and a failed data block.
            lexer.Start(this.DataStartToken, this.DataEndToken);

            FormatToken currentToken = null;
            FormatToken kvNumberToken = null;

            bool finished = false;

            // handle each element independently
            for (; ; )
            {
                // The EOF case is the normal way out of this loop; the only other exit is a failed
                // HIP or VIP block setting finished.
                currentToken = lexer.NextWithinDepth();
                switch (currentToken.Kind)
                {
                    case FormatTokenKind.EOF:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(currentToken);
                        finished = true;
                        break;

                    case FormatTokenKind.Word:
                        string tokenUpper = currentToken.RawValue.ToUpperInvariant();
                        switch (tokenUpper)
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
                                // Keywords common to every string element are passed with their
                                // upper-cased text to the base class reader.
                                this.ReadBaseToken(currentToken, parser, tokenUpper);
                                break;

                            case "INTERVAL":
                                // On a null result Interval and ReadInterval are left untouched,
                                // so ReadInterval is true only after a value was actually taken.
                                kvNumberToken = parser.HandOffKeyValPairKeywordNumber(currentToken, FormatTokenKind.KeyValPairInterval);
                                if (kvNumberToken != null)
                                {
                                    this.Interval = kvNumberToken.NumericalValue;
                                    this.ReadInterval = true;
                                }
                                break;

                            case "DRAW_MODE":
                                kvNumberToken = parser.HandOffKeyValPairKeywordNumber(currentToken, FormatTokenKind.KeyValPairDrawMode);
                                if (kvNumberToken != null)
                                {
                                    // The cast truncates toward zero, so a value of 2.7 gives
                                    // DrawMode 2.
                                    this.DrawMode = (int)kvNumberToken.NumericalValue;
                                    this.ReadDrawMode = true;
                                }
                                break;

                            case "SPIRAL_TYPE":
                                // The handoff result becomes SpiralType whatever it is, but
                                // ReadSpiralTypeName is set only for a result other than Unknown
                                // and never cleared here. SpiralTypeName is the keyword token's
                                // raw text read after the handoff, so it is whatever the handoff
                                // left in that token.
                                this.SpiralType = parser.HandOffKeyValPairKeywordSpiralType(currentToken);
                                if (this.SpiralType != SpiralType.Unknown)
                                    this.ReadSpiralTypeName = true;
                                this.SpiralTypeName = currentToken.RawValue;
                                break;

                            case "HIPDATA":
                                // A failed HIP block flags the keyword with the element's start
                                // position and ends the loop, so any keys after the block are not
                                // read.
                                if (!this.ReadHipData(reader, currentToken))
                                {
                                    currentToken.IsUnexpected = true;
                                    currentToken.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"), this.DataStartToken.Line, this.DataStartToken.Column);
                                    finished = true;
                                }
                                break;

                            case "VIPDATA":
                                // Failure is handled exactly as for HIPDATA, and the VIP list
                                // keeps whatever records were added before the failure.
                                if (!this.ReadVipData(reader, currentToken))
                                {
                                    currentToken.IsUnexpected = true;
                                    currentToken.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"), this.DataStartToken.Line, this.DataStartToken.Column);
                                    finished = true;
                                }
                                break;

                            default:
                                // Unrecognised words are recorded as bad tokens, but reading
                                // continues with the next token.
                                currentToken.IsUnexpected = true;
                                currentToken.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"), currentToken.RawValue, this.DataStartToken.Line, this.DataStartToken.Column);
                                parser.StoreBadToken(currentToken);
                                break;
                        }
                        break;

                    default:
                        // Any other token kind at this level, including numbers or data block
                        // tokens met outside a HIPDATA or VIPDATA block, is reported and skipped.
                        currentToken.IsUnexpected = true;
                        currentToken.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInString"), currentToken.Kind, currentToken.RawValue, this.DataStartToken.Line, this.DataStartToken.Column);
                        parser.StoreBadToken(currentToken);
                        break;
                }

                if (finished)
                    break;
            }

            lexer.Stop();

            // For the Civil 3D target this is false, with an error set, when fewer than two HIPs
            // were read; for every other target it is false.
            return this.CanBuild(buildTarget);
        }

        /// <summary>
        /// Parses one HIPDATA block after its keyword has been consumed. The next token must open a
        /// data block, or false is returned with nothing consumed and the list emptied. Numbers are
        /// then taken three at a time as x, y and radius, each group optionally followed by SPIL1
        /// and SPIL2 with a number. False comes back on EOF, a bad spiral value or any unexpected
        /// token, and true when the closing block token is reached.
        /// </summary>
        private bool ReadHipData(FormatReader reader, FormatToken dataToken)
        {
            // A repeated HIPDATA keyword discards the earlier HIPs, so only the last block's
            // records remain.
            if (this._hipData.Count > 0)
                this._hipData.Clear();

            FormatParser parser = reader.Parser;
            FormatTokenizer lexer = parser.Tokenizer;

            bool hadException = false;

            // explicitly look at the data block start token
            if (lexer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            // The keyword token is retagged as the HIP block keyword, and its raw text is cleared
            // before it is stored ahead of the block start token.
            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordHipDataBlock;

            FormatToken dataStart = lexer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(dataStart);
            }

            // Spiral keyword and value tokens are held from the peek loop until the storing step,
            // so they can be stored right after the radius they belong to.
            FormatToken spil1KeywordToken = null,
                        spil2KeywordToken = null;
            FormatToken spil1Token = null,
                        spil2Token = null;
            
            // parse the remaining data for easier processing later
            int subState = 0;
            // These carry over between number tokens; subState 0, 1 and 2 says whether the next
            // number fills x, y or r.
            double x = 0.0,
                   y = 0.0,
                   r = 0.0;
            FormatToken currentToken;

            while (true)
            {
                currentToken = lexer.Next();

                switch (currentToken.Kind)
                {
                    case FormatTokenKind.EOF:
                        {
                            // EOF before the closing token means the block was cut short; the same
                            // message goes on both the element and the token.
                            hadException = true;
                            currentToken.IsUnexpected = true;
                            string err = Localizer.GetString("TokErrUnexpectedEOF");
                            this.ErrorCondition = err;
                            currentToken.ErrorCondition = err;
                            parser.StoreBadToken(currentToken);
                        }
                        goto LOOP_EXIT_LABEL;


                    case FormatTokenKind.DataBlockEnd:
                        // The closing token ends the block normally, leaving hadException false.
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(currentToken);
                        goto LOOP_EXIT_LABEL;


                    case FormatTokenKind.DataBlockStart:
                        // A nested block is handed to NextDataBlockEnd, and no HIP record is built
                        // from anything inside it.
                        lexer.NextDataBlockEnd();
                        break;


                    case FormatTokenKind.Number:
                        {
                            // A number that cannot be converted ends the block with the error on
                            // the element, and the group being assembled is dropped.
                            if (!currentToken.ConvertToNumericalValue())
                            {
                                this.ErrorCondition = string.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringData"), currentToken.RawValue, this.DataStartToken.Line, this.DataStartToken.Column);
                                parser.HandleUnexpectedToken(currentToken);
                                goto LOOP_EXIT_LABEL;
                            }

                            switch (subState)
                            {
                                case 0:
                                    // x
                                    x = currentToken.NumericalValue;
                                    subState++;
                                    break;

                                case 1:
                                    // y
                                    y = currentToken.NumericalValue;
                                    subState++;
                                    break;

                                case 2:
                                    // r
                                    r = currentToken.NumericalValue;

                                    // peek the next token to see if we're at the spil keywords
                                    FormatToken peek;
                                    // After the radius, up to two words are peeked. A word other
                                    // than SPIL1 or SPIL2 ends the search unconsumed. A non-word
                                    // token leaves the do loop directly, since that break sits
                                    // outside the inner switch. The loop also stops once both
                                    // keywords are seen. For 100 200 50 SPIL1 30 SPIL2 40 the
                                    // record is (100, 200), radius 50, left 30, right 40, both
                                    // flags set.
                                    bool isSpilKeyword = true;
                                    do
                                    {
                                        peek = lexer.Peek();
                                        if (peek.Kind != FormatTokenKind.Word)
                                            break;

                                        switch (peek.RawValue.ToUpperInvariant())
                                        {
                                            case "SPIL1":
                                                // The keyword and its value are consumed together;
                                                // the value must be a number token that converts,
                                                // otherwise the whole block fails.
                                                spil1KeywordToken = lexer.Next();
                                                spil1Token = lexer.Next();
                                                if (spil1Token.Kind != FormatTokenKind.Number)
                                                {
                                                    hadException = true;
                                                    this.ErrorCondition = string.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringDataSpil1"), spil1Token.RawValue, this.DataStartToken.Line, this.DataStartToken.Column);
                                                    parser.HandleUnexpectedToken(spil1Token);
                                                    goto LOOP_EXIT_LABEL;
                                                }

                                                if (!spil1Token.ConvertToNumericalValue())
                                                {
                                                    hadException = true;
                                                    this.ErrorCondition = string.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringDataSpil1"), spil1Token.RawValue, this.DataStartToken.Line, this.DataStartToken.Column);
                                                    parser.HandleUnexpectedToken(spil1Token);
                                                    goto LOOP_EXIT_LABEL;
                                                }
                                                break;

                                            case "SPIL2":
                                                spil2KeywordToken = lexer.Next();
                                                spil2Token = lexer.Next();
                                                if (spil2Token.Kind != FormatTokenKind.Number)
                                                {
                                                    hadException = true;
                                                    this.ErrorCondition = string.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringDataSpil2"), spil2Token.RawValue, this.DataStartToken.Line, this.DataStartToken.Column);
                                                    parser.HandleUnexpectedToken(spil2Token);
                                                    goto LOOP_EXIT_LABEL;
                                                }

                                                if (!spil2Token.ConvertToNumericalValue())
                                                {
                                                    hadException = true;
                                                    this.ErrorCondition = string.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringDataSpil2"), spil2Token.RawValue, this.DataStartToken.Line, this.DataStartToken.Column);
                                                    parser.HandleUnexpectedToken(spil2Token);
                                                    goto LOOP_EXIT_LABEL;
                                                }
                                                break;

                                            default:
                                                isSpilKeyword = false;
                                                break;
                                        }
                                    } while (isSpilKeyword && (spil1KeywordToken == null || spil2KeywordToken == null));

                                    double spil1Val = 0.0,
                                           spil2Val = 0.0;
                                    bool useSpil1 = false,
                                         useSpil2 = false;

                                    // A missing keyword leaves its length at 0.0 and its flag
                                    // false; a present one also retags the keyword and value
                                    // tokens and clears the keyword's raw text.
                                    if (spil1KeywordToken != null)
                                    {
                                        useSpil1 = true;
                                        spil1Val = spil1Token.NumericalValue;

                                        spil1Token.SpecificKind = FormatTokenKind.KeyValPairValue;
                                        spil1KeywordToken.SpecificKind = FormatTokenKind.KeyValPairSpil1;
                                        spil1KeywordToken.RawValue = String.Empty;
                                    }

                                    if (spil2KeywordToken != null)
                                    {
                                        useSpil2 = true;
                                        spil2Val = spil2Token.NumericalValue;

                                        spil2Token.SpecificKind = FormatTokenKind.KeyValPairValue;
                                        spil2KeywordToken.SpecificKind = FormatTokenKind.KeyValPairSpil2;
                                        spil2KeywordToken.RawValue = String.Empty;
                                    }

                                    // construct a new alignment data record
                                    HipRecord hip = new HipRecord(new Vec2D(x, y), r, spil1Val, useSpil1, spil2Val, useSpil2);
                                    this._hipData.Add(hip);

                                    // go back to start position for the next set
                                    subState = 0;
                                    break;
                            }

                            // Each number is stored as a plain value; after the third number of a
                            // group the spiral keyword and value pairs follow it, so the stored
                            // sequence keeps source order.
                            if (parser.IsStoringTokens)
                            {
                                currentToken.SpecificKind = FormatTokenKind.Value;
                                parser.Tokens.Add(currentToken);

                                if (spil1KeywordToken != null)
                                {
                                    parser.Tokens.Add(spil1KeywordToken);
                                    parser.Tokens.Add(spil1Token);
                                }
                                if (spil2KeywordToken != null)
                                {
                                    parser.Tokens.Add(spil2KeywordToken);
                                    parser.Tokens.Add(spil2Token);
                                }
                            }

                            // Clearing after every number keeps a spiral pair from being stored
                            // again with the next group's numbers.
                            spil1KeywordToken = spil2KeywordToken = null;
                            spil1Token = spil2Token = null;
                        }
                        break;


                    default:
                        // Any other token, such as a word where a number is expected, fails the
                        // whole block; records already added stay in the list.
                        hadException = true;
                        currentToken.IsUnexpected = true;
                        string err2 = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"), currentToken.Kind, currentToken.RawValue, this.DataStartToken.Line, this.DataStartToken.Column);
                        this.ErrorCondition = err2;
                        currentToken.ErrorCondition = err2;
                        parser.StoreBadToken(currentToken);
                        goto LOOP_EXIT_LABEL;
                }
            }



            // "break" jump point
        LOOP_EXIT_LABEL: ;


            return !hadException;
        }
        
        /// <summary>
        /// Parses a VIPDATA block like ReadHipData: a data block must follow the keyword, and the
        /// list is replaced. Numbers are read as chainage, level and a third value. A following
        /// PARABOLA or CIRCLE word sets the type and is consumed; a non-word token means parabola.
        /// For 500 12.5 80 CIRCLE the record has chainage 500, Z 12.5 and radius 80. With a number
        /// after the 80 instead, it is a parabola of length 80.
        /// </summary>
        private bool ReadVipData(FormatReader reader, FormatToken dataToken)
        {
            if (this._vipData.Count > 0)
                this._vipData.Clear();

            FormatParser parser = reader.Parser;
            FormatTokenizer lexer = parser.Tokenizer;

            bool hadException = false;

            // explicitly look at the data block start token
            if (lexer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordVipDataBlock;

            FormatToken dataStart = lexer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(dataStart);
            }

            // parse the remaining data for easier processing later
            FormatToken parabolaToken = null;
            // subState picks chainage, z or the third value; the third value becomes a parabolic
            // length or a radius depending on the word after it.
            int subState = 0;
            double chainage = 0.0, z = 0.0, length = 0.0;
            FormatToken currentToken;

            while (true)
            {
                currentToken = lexer.Next();

                switch (currentToken.Kind)
                {
                    case FormatTokenKind.EOF:
                        {
                            hadException = true;
                            currentToken.IsUnexpected = true;
                            // EOF inside the block is reported on both the element and the token
                            // before the block fails.
                            this.ErrorCondition = currentToken.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                            parser.StoreBadToken(currentToken);
                        }
                        goto LOOP_EXIT_LABEL;


                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(currentToken);
                        goto LOOP_EXIT_LABEL;


                    case FormatTokenKind.DataBlockStart:
                        // Nested blocks are passed to NextDataBlockEnd and never produce a VIP
                        // record.
                        lexer.NextDataBlockEnd();
                        break;


                    case FormatTokenKind.Number:
                        {
                            if (!currentToken.ConvertToNumericalValue())
                            {
                                this.ErrorCondition = string.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringData"), currentToken.RawValue, this.DataStartToken.Line, this.DataStartToken.Column);
                                parser.HandleUnexpectedToken(currentToken);
                                goto LOOP_EXIT_LABEL;
                            }

                            // Reset for every number, so a type word is stored only directly after
                            // the third number of the group that consumed it.
                            parabolaToken = null;

                            switch (subState)
                            {
                                case 0:
                                    // chainage
                                    chainage = currentToken.NumericalValue;
                                    subState++;
                                    break;

                                case 1:
                                    // z
                                    z = currentToken.NumericalValue;
                                    subState++;
                                    break;

                                case 2:
                                    // length
                                    length = currentToken.NumericalValue;

                                    // Only peeked; the word is consumed only when it matches one
                                    // of the two type names.
                                    FormatToken peek = lexer.Peek();

                                    if (peek.Kind == FormatTokenKind.Word)
                                    {
                                        // The text is upper-cased and the compare also ignores
                                        // case, so any spelling of PARABOLA or CIRCLE matches.
                                        if (string.Compare(peek.RawValue.ToUpperInvariant(), "PARABOLA",
                                                true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                                        {
                                            // this is an "Parabola" parabola
                                            parabolaToken = lexer.Next();
                                            parabolaToken.SpecificKind = FormatTokenKind.KeyValPairVipTypeParabola;
                                            parabolaToken.RawValue = String.Empty;

                                            // construct a new alignment data record
                                            VipRecord vip = new VipRecord(chainage, z, length);
                                            this._vipData.Add(vip);

                                            // go back to start position for the next set
                                            subState = 0;

                                        }
                                        else if (string.Compare(peek.RawValue.ToUpperInvariant(), "CIRCLE",
                                                true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                                        {
                                            // this is an "Circle" vip
                                            parabolaToken = lexer.Next();
                                            // For CIRCLE the third number is passed as the radius,
                                            // so the record's ParabolicLength stays 0.0.
                                            parabolaToken.SpecificKind = FormatTokenKind.KeyValPairVipTypeCircle;
                                            parabolaToken.RawValue = String.Empty;

                                            // construct a new alignment data record
                                            VipRecord vip = new VipRecord(chainage, z, length, AlignmentVipType.Circle);
                                            this._vipData.Add(vip);

                                            // go back to start position for the next set
                                            subState = 0;
                                        }
                                    }
                                    else
                                    {
                                        // construct a new alignment data record
                                        VipRecord vip = new VipRecord(chainage, z, length);
                                        // With no word after the third number, as at the end of
                                        // the block or before the next group, the VIP defaults to
                                        // a parabola.
                                        this._vipData.Add(vip);

                                        // go back to start position for the next set
                                        subState = 0;
                                    }
                                        
                                    break;
                            }
                            
                            // Each number is stored as a value token, then the type word that
                            // followed the third number, matching source order.
                            if (parser.IsStoringTokens)
                            {
                                currentToken.SpecificKind = FormatTokenKind.Value;
                                parser.Tokens.Add(currentToken);

                                if (parabolaToken != null)
                                {
                                    parser.Tokens.Add(parabolaToken);
                                }
                            }
                        }
                        break;

                    
                    default:
                        // Any other token fails the block, including a word after the third number
                        // that is neither type name, since it is left unconsumed and read here;
                        // VIPs already added are kept.
                        hadException = true;
                        currentToken.IsUnexpected = true;
                        this.ErrorCondition = currentToken.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"), currentToken.Kind, currentToken.RawValue, this.DataStartToken.Line, this.DataStartToken.Column);
                        parser.StoreBadToken(currentToken);
                        goto LOOP_EXIT_LABEL;
                }
            }

            // "break" jump point
        LOOP_EXIT_LABEL: ;

            return !hadException;
        }
        #endregion

        #region methods
        /// <summary>
        /// Gets the (x, y, z) coordinate of a particular alignment HIP.<br /><br />
        /// Note that this does not use the constant default Z-value as with other elements
        /// since alignments only operate in 2D space.
        /// </summary>
        /// <param name="index">Index of the HIP in the store.</param>
        /// <returns>A triple for the HIP.</returns>
        public override Vec3D GetCoordinate(int index)
        {
            // The index goes straight to the list, so a value outside 0 to HipData.Count - 1
            // throws ArgumentOutOfRangeException.
            return new Vec3D(this._hipData[index].Coordinate.X, this._hipData[index].Coordinate.Y, 0.0);
        }

        /// <summary>
        /// Gets all coordinate in a packed array.
        /// Note that Z-coordinates will be set to 0.0.
        /// </summary>
        /// <returns>The array of tuples.</returns>
        public override double[] GetCoordinateArray()
        {
            // Three slots per HIP in x, y, z order; two HIPs give six values, and every z slot is
            // 0.0.
            double[] array = new double[this._hipData.Count * 3];

            int i = 0, j = 0;
            while (i < this._hipData.Count)
            {
                array[j] = this._hipData[i].Coordinate.X;
                array[j + 1] = this._hipData[i].Coordinate.Y;
                array[j + 2] = 0.0;

                i++;
                j += 3;
            }

            return array;
        }

        /// <summary>
        /// Gets all coordinate in a packed array.
        /// Note that Z-coordinates will be set to 0.0
        /// and the <c>defaultZ</c> argument will be ignored.
        /// </summary>
        /// <param name="defaultZ">The default elevation to use where needed.</param>
        /// <returns>The array of tuples.</returns>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            // Same packing as the overload above; defaultZ is not read.
            double[] array = new double[this._hipData.Count * 3];

            int i = 0, j = 0;
            while (i < this._hipData.Count)
            {
                array[j] = this._hipData[i].Coordinate.X;
                array[j + 1] = this._hipData[i].Coordinate.Y;
                array[j + 2] = 0.0;

                i++;
                j += 3;
            }

            return array;
        }

        public override bool CanBuild(BuildTargetType target)
        {
            // Only the Civil 3D target can succeed, and only with at least two HIPs; fewer sets an
            // error. Dynamite and any other target return false without setting an error.
            switch (target)
            {
                case BuildTargetType.AutodeskCivil3D:
                    if (this._hipData.Count < 2)
                    {
                        this.ErrorCondition = Localizer.GetString("ElmErrStringFewerThanTwoRecords");
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                case BuildTargetType.Dynamite:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Appends the spiral, draw mode and interval values with their read flags, then one line
        /// per HIP and one per VIP.
        /// </summary>
        public override string AsString()
        {
            StringBuilder str = new StringBuilder();

            str.Append(base.AsString());

            str.AppendFormat("SpiralTypeName : {0} (read:{1})\n", this.SpiralTypeName, this.ReadSpiralTypeName);

            str.AppendFormat("SpiralType : {0}\n", this.SpiralType);

            str.AppendFormat("DrawMode : {0} (read:{1})\n", this.DrawMode, this.ReadDrawMode);

            str.AppendFormat("Interval : {0} (read:{1})\n", this.Interval, this.ReadInterval);

            str.Append("\nHIP:\n");
            for (int i = 0; i < this._hipData.Count; i++)
            {
                HipRecord record = this._hipData[i];
                // The spiral lengths printed follow the use flags, so a length whose flag is false
                // is left out even if it is non-zero.
                if (record.UseLeftSpiralLength && record.UseRightSpiralLength)
                    str.AppendFormat("{0}: {1}, {2}, {3}, spil1:{4}, spil2:{5}\n", i, record.Coordinate.X, record.Coordinate.Y, record.Radius, record.LeftSpiralLength, record.RightSpiralLength);
                else if (record.UseLeftSpiralLength)
                    str.AppendFormat("{0}: {1}, {2}, {3}, spil1:{4}\n", i, record.Coordinate.X, record.Coordinate.Y, record.Radius, record.LeftSpiralLength);
                else if (record.UseRightSpiralLength)
                    str.AppendFormat("{0}: {1}, {2}, {3}, spil2:{4}\n", i, record.Coordinate.X, record.Coordinate.Y, record.Radius, record.RightSpiralLength);
                else
                    str.AppendFormat("{0}: {1}, {2}, {3}\n", i, record.Coordinate.X, record.Coordinate.Y, record.Radius);
            }

            str.Append("\nVIP:\n");
            for (int i = 0; i < this._vipData.Count; i++)
            {
                VipRecord record = this._vipData[i];
                // A circular VIP shows its Radius in the fourth column and a parabolic one its
                // ParabolicLength, so that column's meaning depends on the type printed after it.
                if (record.VipType == AlignmentVipType.Circle)
                    str.AppendFormat("{0}: {1}, {2}, {3}, {4}\n", i, record.Chainage, record.Z, record.Radius, record.VipType);
                else
                    str.AppendFormat("{0}: {1}, {2}, {3}, {4}\n", i, record.Chainage, record.Z, record.ParabolicLength, record.VipType);
            }

            return str.ToString();
        }
        #endregion
    }
}

/*
 * Parses one super-alignment string element from a token stream and decides whether it holds
 * enough data to be built. Read walks the element's top-level keywords, stores scalar settings on
 * the class, and hands HORIZONTAL_DATA and VERTICAL_DATA to nested readers. Those readers descend
 * further into interval, point, geometry, text and colour blocks, and they fill the shared
 * _horizontalData and _verticalData objects. Every nested reader uses the same scheme: require a
 * block start, optionally record the keyword and block tokens in the parser's token list, then
 * loop to the block end while flagging unexpected tokens. Read ends by calling CanBuild, which
 * validates the collected data for the requested build target and leaves an ErrorCondition message
 * when it fails.
 */
using Ignytion.Math.Interface;
using System;
using System.Collections.Generic;
using System.Text;

namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// Holds the settings and the two data blocks of one super-alignment. Most scalar values come
    /// paired with a Read flag that turns true only when the key's value was parsed successfully.
    /// This separates an absent key from one that is present but equal to the default, such as
    /// false or 0.0. The flags are what CanBuild and AsString consult, so a reader that sets a
    /// value without setting its flag makes the value invisible to validation.
    /// </summary>
    public class StringSuperAlignment : StringElement
    {
        #region HorizontalData
        /// <summary>
        /// Owns the plan data: 2D points, geometry entries, text and colour lists, attributes and
        /// interval settings. It is created in Initialize and cleaned by Cleanup and at the start
        /// of ReadHorizontalData. Only Dispose(true) sets it to null, and after that every accessor
        /// that reads it throws.
        /// </summary>
        private AlignmentGeoHorData _horizontalData;
        /// <summary>
        /// The getter returns the live object rather than a copy, so a caller holding it sees any
        /// later re-read. After Dispose it returns null.
        /// </summary>
        public AlignmentGeoHorData HorizontalData { get { return _horizontalData; } }
        #endregion HorizontalData
        #region VerticalData
        /// <summary>
        /// Holds the profile data and follows the same life cycle as _horizontalData. CanBuild
        /// validates it only while it is non-null, and it is non-null from construction until
        /// Dispose.
        /// </summary>
        private AlignmentGeoVerData _verticalData;
        public AlignmentGeoVerData VerticalData { get { return _verticalData; } }
        #endregion VerticalData

        #region SpiralTypeName
        /// <summary>
        /// Set only when SPIRAL_TYPE resolves to something other than SpiralType.Unknown.
        /// SpiralTypeName is stored either way, so a name can be present while this flag stays
        /// false.
        /// </summary>
        public bool ReadSpiralTypeName { get; set; }
        public string SpiralTypeName { get; set; }
        /// <summary>
        /// Starts as SpiralType.Unknown from Initialize. It is overwritten by whatever the parser
        /// returns for SPIRAL_TYPE, including Unknown itself.
        /// </summary>
        public SpiralType SpiralType { get; set; }
        #endregion SpiralTypeName
        #region Closed
        /// <summary>
        /// True once a CLOSED key/value pair has been accepted by the parser. When the key is
        /// absent, Closed keeps its default of false and this flag stays false.
        /// </summary>
        public bool ReadClosed { get; set; }
        /// <summary>
        /// Backs IsClosed, so an element with no CLOSED entry, or with a malformed one, counts as
        /// open.
        /// </summary>
        public bool Closed { get; set; }
        #endregion Closed
        #region ValidHorizontal
        /// <summary>
        /// CanBuild requires both ReadValidHorizontal and ValidHorizontal to be true for its
        /// supported target. A missing key and an explicit false produce different error messages,
        /// which is why the flag is kept separately.
        /// </summary>
        public bool ReadValidHorizontal { get; set; }
        public bool ValidHorizontal { get; set; }
        #endregion ValidHorizontal
        #region ValidVertical
        /// <summary>
        /// Within this class the vertical validity is only recorded and printed by AsString.
        /// CanBuild does not consult it or its flag.
        /// </summary>
        public bool ReadValidVertical { get; set; }
        public bool ValidVertical { get; set; }
        #endregion ValidVertical
        #region SyncVertical
        /// <summary>
        /// Recorded and printed like ValidVertical. No validation in this class depends on it.
        /// </summary>
        public bool ReadSyncVertical { get; set; }
        public bool SyncVertical { get; set; }
        #endregion SyncVertical
        #region LabelStyleName
        /// <summary>
        /// Has no read flag. It stays null unless a LABEL_STYLE pair is accepted, and it keeps the
        /// token's raw text.
        /// </summary>
        public string LabelStyleName { get; set; }
        #endregion LabelStyleName
        #region DesignRules
        /// <summary>
        /// Has no read flag. It stays null unless a DESIGN_RULES pair is accepted, and then holds
        /// the raw token text without interpretation.
        /// </summary>
        public string DesignRules { get; set; }
        #endregion DesignRules
        #region DesignSpeed
        /// <summary>
        /// The flag separates an explicit design speed of 0 from an absent DESIGN_SPEED key, since
        /// DesignSpeed is 0.0 in both cases.
        /// </summary>
        public bool ReadDesignSpeed { get; set; }
        public double DesignSpeed { get; set; }
        #endregion DesignSpeed
        #region StartChainage
        /// <summary>
        /// The flag separates an explicit START_CHAINAGE of 0 from a missing one. The value is
        /// stored as parsed, with no range check.
        /// </summary>
        public bool ReadStartChainage { get; set; }
        public double StartChainage { get; set; }
        #endregion StartChainage

        /// <summary>
        /// Default constructor
        /// </summary>
        public StringSuperAlignment()
        {
            // Sets the spiral default and creates both data blocks. From construction on, Read,
            // Cleanup and the coordinate accessors can rely on non-null sub-objects.
            Initialize();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public StringSuperAlignment(
            string name,
            FormatToken start,
            FormatToken end,
            double nullValue,
            BreaklineType breaklineType,
            string colorName,
            string styleName) :
            base(
                name,
                start,
                end,
                nullValue,
                breaklineType,
                colorName,
                styleName)
        {
            // Runs after the base constructor has stored the name, boundary tokens, null value,
            // breakline type, colour and style. This gives the instance the same initial
            // sub-objects as the default constructor.
            Initialize();
        }
        /// <summary>
        /// Shared by both constructors. It assigns fresh data objects rather than cleaning existing
        /// ones, so calling it on a populated instance would drop the old objects instead of
        /// clearing them.
        /// </summary>
        private void Initialize()
        {
            // Unknown is the sentinel that Read compares against when deciding whether to set
            // ReadSpiralTypeName.
            SpiralType = SpiralType.Unknown;
            _horizontalData = new AlignmentGeoHorData();
            _verticalData = new AlignmentGeoVerData();
        }

        /// <summary>
        /// Identifies this element kind to code that dispatches on StringElementType.
        /// </summary>
        public override StringElementType ElementType { get { return StringElementType.SuperAlignment; } }
        /// <summary>
        /// Always reports support. Whether a particular instance can actually be built is decided
        /// per target by CanBuild.
        /// </summary>
        public override bool IsSupported { get { return true; } }
        /// <summary>
        /// Maps the base class's closed query onto the parsed CLOSED value, which remains false
        /// when the key was missing.
        /// </summary>
        public override bool IsClosed { get { return Closed; } }

        /// <summary>
        /// Follows the dispose pattern guarded by Disposed, so calls after the first do nothing.
        /// Both data objects are cleaned before their references are dropped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                // Managed sub-objects are cleaned and released only on an explicit Dispose. When
                // disposing is false they are left alone, and only the base class's release and
                // the flag update run.
                if (disposing)
                {
                    _horizontalData.Cleanup();
                    // Nulling the field lets the data be collected. The HorizontalData property
                    // returns null from then on.
                    _horizontalData = null;
                    _verticalData.Cleanup();
                    _verticalData = null;
                }

                // The base class releases its own state after this class's members. The flag is
                // set last, so the guard above blocks re-entry only once both levels have
                // finished.
                base.Dispose(disposing);
                Disposed = true;
            }
        }
        /// <summary>
        /// Empties both data blocks through their own Cleanup while keeping the objects, so the
        /// element can be read again. The scalar settings and Read flags on this class are not
        /// touched, and values from an earlier read of those remain.
        /// </summary>
        public override void Cleanup()
        {
            _horizontalData.Cleanup();
            _verticalData.Cleanup();
        }

        /// <summary>
        /// Parses the element body bounded by DataStartToken and DataEndToken, then returns whether
        /// the result can be built for buildTarget. Unknown words and stray tokens are stored as
        /// bad tokens and reading continues. Only a failed HORIZONTAL_DATA or VERTICAL_DATA block
        /// stops the loop early. The return value comes solely from CanBuild, so the outcome
        /// depends on the fields CanBuild checks rather than on how many bad tokens were recorded.
        /// </summary>
        public override bool Read(
            FormatReader reader,
            BuildTargetType buildTarget)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            // Restricts the tokenizer to this element's range. The matching Stop after the
            // ExitLoop label must run on every exit, which is why every way out of the loop jumps
            // there instead of returning directly.
            tokenizer.Start(DataStartToken, DataEndToken);

            FormatToken tok = null;
            FormatToken kwToken = null;
            string kwValue = null;

            while (true)
            {
                // This loop draws tokens with NextWithinDepth, while every nested reader below
                // draws with Next and watches for DataBlockEnd itself.
                tok = tokenizer.NextWithinDepth();
                switch (tok.Kind)
                {
                    // At this level EOF ends the loop without any error. In the nested readers the
                    // same token is reported as an unexpected end. When the parser keeps a token
                    // list, the EOF token is appended before leaving.
                    case FormatTokenKind.EOF:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.Word:
                        // Keywords are matched case-insensitively by upper-casing with the
                        // invariant culture. For example, "closed" and "Closed" both reach the
                        // CLOSED case, and the match does not vary with the current culture.
                        kwValue = tok.RawValue.ToUpperInvariant();
                        switch (kwValue)
                        {
                            // These keys are handled by the base class's ReadBaseToken, which
                            // receives the token together with the already upper-cased keyword.
                            // Adding a key here routes it to the base class instead of to this
                            // class's cases.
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
                                ReadBaseToken(tok, parser, kwValue);
                                break;
                            // These blocks are recognised but skipped through the parser's
                            // ignored-block hand-off. None of their content reaches this element,
                            // and they raise no error.
                            case "HORIZONTAL_PARTS":
                            case "VERTICAL_PARTS":
                            case "DESIGN_PARAMETERS":
                            case "GEOMETRY_MODIFIERS":
                            case "ADDITIONAL_GEOMETRY":
                                parser.HandOffIgnoredBlock();
                                break;
                            // Every key/value case follows the same rule: the hand-off returns the
                            // value token or null. Only a non-null result updates the property and
                            // sets its Read flag, so a malformed pair leaves both untouched rather
                            // than half-set.
                            case "CLOSED":
                                if ((kwToken = parser.HandOffKeyValPairKeywordComplexBoolean(
                                    tok, FormatTokenKind.KeyValPairClosed)) != null)
                                {
                                    Closed = kwToken.BooleanValue;
                                    ReadClosed = true;
                                }
                                break;
                            case "VALID_HORIZONTAL":
                                if ((kwToken = parser.HandOffKeyValPairKeywordComplexBoolean(
                                    tok, FormatTokenKind.KeyValPairValidHorizontal)) != null)
                                {
                                    ValidHorizontal = kwToken.BooleanValue;
                                    ReadValidHorizontal = true;
                                }
                                break;
                            case "VALID_VERTICAL":
                                if ((kwToken = parser.HandOffKeyValPairKeywordComplexBoolean(
                                    tok, FormatTokenKind.KeyValPairValidVertical)) != null)
                                {
                                    ValidVertical = kwToken.BooleanValue;
                                    ReadValidVertical = true;
                                }
                                break;
                            case "SYNC_VERTICAL":
                                if ((kwToken = parser.HandOffKeyValPairKeywordComplexBoolean(
                                    tok, FormatTokenKind.KeyValPairSyncVertical)) != null)
                                {
                                    SyncVertical = kwToken.BooleanValue;
                                    ReadSyncVertical = true;
                                }
                                break;
                            // Numeric pairs go through the number hand-off and copy NumericalValue
                            // as a double, with no range check. For example, DESIGN_SPEED 80 sets
                            // DesignSpeed to 80.0 and ReadDesignSpeed to true.
                            case "DESIGN_SPEED":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairDesignSpeed)) != null)
                                {
                                    DesignSpeed = kwToken.NumericalValue;
                                    ReadDesignSpeed = true;
                                }
                                break;
                            case "START_CHAINAGE":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairStartChainage)) != null)
                                {
                                    StartChainage = kwToken.NumericalValue;
                                    ReadStartChainage = true;
                                }
                                break;
                            // String pairs keep the accepted token's RawValue as written. With no
                            // read flag, a null value means the key was absent or rejected.
                            case "DESIGN_RULES":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairDesignRules)) != null)
                                {
                                    DesignRules = kwToken.RawValue;
                                }
                                break;
                            case "LABEL_STYLE":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairLabelStyle)) != null)
                                {
                                    LabelStyleName = kwToken.RawValue;
                                }
                                break;
                            // The spiral-type hand-off returns an enum directly rather than a
                            // token, and an Unknown result leaves ReadSpiralTypeName false.
                            // SpiralTypeName is then copied from tok.RawValue, the keyword token,
                            // after the hand-off has run.
                            case "SPIRAL_TYPE":
                                SpiralType = parser.HandOffKeyValPairKeywordSpiralType(tok);
                                if (SpiralType != SpiralType.Unknown)
                                    ReadSpiralTypeName = true;
                                SpiralTypeName = tok.RawValue;
                                break;

                            // If the horizontal block fails, the HORIZONTAL_DATA token is marked
                            // unexpected with a message giving the element's starting line and
                            // column, not the token's own position. The rest of the element is
                            // then abandoned. Whatever the block had already stored is kept and
                            // still goes through CanBuild.
                            case "HORIZONTAL_DATA":
                                if (!ReadHorizontalData(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            // Handled like HORIZONTAL_DATA, with the same positioning of the error
                            // message. Here it is the vertical block whose failure ends the
                            // element early.
                            case "VERTICAL_DATA":
                                if (!ReadVerticalData(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            // An unknown keyword is reported but is not fatal: the token is stored
                            // as bad and reading resumes. Any value written after the unknown word
                            // is not skipped. It is examined on the next pass like any other
                            // token, so a numeric value then lands in the non-word case below.
                            default:
                                tok.IsUnexpected = true;
                                tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    tok.RawValue,
                                    DataStartToken.Line,
                                    DataStartToken.Column);
                                parser.StoreBadToken(tok);
                                break;
                        }
                        break;
                    // Any non-word token at this level, such as a bare number or quoted string, is
                    // recorded as bad without stopping the read. Its kind and raw text are
                    // included in the message.
                    default:
                        tok.IsUnexpected = true;
                        tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInString"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        break;
                }
            }

            // This is the single exit point. It releases the tokenizer bounds set by Start and
            // then hands the verdict to CanBuild.
            ExitLoop:
            tokenizer.Stop();
            return CanBuild(buildTarget);
        }

        /// <summary>
        /// Reads the HORIZONTAL_DATA block into _horizontalData. It returns false when the keyword
        /// is not followed by a block start, or when the block ends on EOF or on a token kind it
        /// does not accept. Unknown words inside the block are reported and skipped. Nested
        /// sub-blocks are delegated to the interval, point, geometry, text and colour readers,
        /// which all write into this same _horizontalData instance.
        /// </summary>
        private bool ReadHorizontalData(
            FormatReader reader,
            FormatToken dataToken)
        {
            // Cleanup is called on the existing horizontal data before anything is checked. Its
            // effect therefore applies even when the keyword is then rejected for lacking a block
            // start.
            _horizontalData.Cleanup();

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            // The keyword must be followed immediately by a block start. Peek leaves that token in
            // place, so a false return consumes nothing beyond the keyword the caller already
            // read.
            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            // Once the block start is confirmed, the keyword token is re-tagged as a
            // horizontal-data block keyword and its raw text is cleared. Any later code that reads
            // this token's RawValue will find null.
            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordHorizontalDataBlock;

            // Consumes the block start that Peek confirmed.
            FormatToken blkToken = tokenizer.Next();
            // When the parser keeps a token list, the keyword and block start are appended first.
            // The list then stays in source order with the value tokens and block end that follow.
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            FormatToken kwToken = null;

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                // The loop ends only on DataBlockEnd, EOF, an unaccepted token kind, or a failed
                // sub-block. Each of these leaves through ExitLoop.
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    // Running out of input inside the block is an error. The message is stored
                    // both on the token and on this element's ErrorCondition, the token is kept as
                    // bad, and the block reports failure.
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    // This is the normal end of the block. The closing token is recorded and
                    // badData stays false.
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    // A nested block that opens without a recognised keyword is passed to the
                    // tokenizer's NextDataBlockEnd, and reading resumes after it. Its content
                    // never reaches the data object and raises no error.
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Word:
                        string keywordValue = tok.RawValue.ToUpperInvariant();
                        switch (keywordValue)
                        {
                            // Attributes replace the block's container only when the parser
                            // returns a non-empty one. A null or empty result leaves any earlier
                            // container in place.
                            case "ATTRIBUTES":
                                NamedAttributeContainer attrContainer = parser.HandOffNamedAttributes(tok, DataStartToken);
                                if (attrContainer != null && !attrContainer.IsEmpty)
                                    _horizontalData.AttributeContainer = attrContainer;
                                break;
                            // Recognised but skipped. The parser consumes each block without
                            // storing anything on _horizontalData.
                            case "VERTEX_UID_DATA":
                            case "SYMBOL_VALUE":
                            case "SEGMENT_ANNOTATE_DATA":
                            case "VERTEX_ANNOTATE_DATA":
                                parser.HandOffIgnoredBlock();
                                break;
                            // The scalar cases mirror Read. String pairs copy RawValue, number
                            // pairs copy NumericalValue and set the matching Read flag, and
                            // nothing changes when the hand-off returns null.
                            case "TIME_CREATED":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairTimeCreated)) != null)
                                {
                                    _horizontalData.TimeCreated = kwToken.RawValue;
                                }
                                break;
                            case "TIME_UPDATED":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairTimeUpdated)) != null)
                                {
                                    _horizontalData.TimeUpdated = kwToken.RawValue;
                                }
                                break;
                            case "ID":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairId)) != null)
                                {
                                    _horizontalData.Id = kwToken.RawValue;
                                }
                                break;
                            case "NAME":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairName)) != null)
                                {
                                    _horizontalData.Name = kwToken.RawValue;
                                }
                                break;
                            case "COLOUR":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairColour)) != null)
                                {
                                    _horizontalData.ColorName = kwToken.RawValue;
                                }
                                break;
                            case "STYLE":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairStyle)) != null)
                                {
                                    _horizontalData.StyleName = kwToken.RawValue;
                                }
                                break;
                            // Breakline takes whatever the breakline hand-off returns, with no
                            // null check and no read flag.
                            case "BREAKLINE":
                                _horizontalData.Breakline = parser.HandOffKeyValPairKeywordBreakline(tok);
                                break;
                            case "CLOSED":
                                if ((kwToken = parser.HandOffKeyValPairKeywordComplexBoolean(
                                    tok, FormatTokenKind.KeyValPairClosed)) != null)
                                {
                                    _horizontalData.Closed = kwToken.BooleanValue;
                                    _horizontalData.ReadClosed = true;
                                }
                                break;
                            // This CHAINAGE belongs to the horizontal block and is separate from
                            // the element-level CHAINAGE that Read passes to the base class.
                            case "CHAINAGE":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairChainage)) != null)
                                {
                                    _horizontalData.Chainage = kwToken.NumericalValue;
                                    _horizontalData.ReadChainage = true;
                                }
                                break;
                            case "WEIGHT":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairWeight)) != null)
                                {
                                    _horizontalData.Weight = kwToken.NumericalValue;
                                    _horizontalData.ReadWeight = true;
                                }
                                break;
                            case "DIAMETER_VALUE":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairDiameterValue)) != null)
                                {
                                    _horizontalData.Diameter = kwToken.NumericalValue;
                                    _horizontalData.ReadDiameter = true;
                                }
                                break;
                            // Each nested block has its own reader. A false result marks this
                            // keyword unexpected, with the element's start position, and ends the
                            // horizontal block early.
                            case "INTERVAL":
                                if (!ReadHorizontalIntervalData(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            case "DATA_2D":
                                if (!ReadHorizontalPointData(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            case "GEOMETRY_DATA":
                                if (!ReadHorizontalGeometry(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            // The text and colour readers receive the horizontal block's own lists
                            // and fill them in place. The same methods serve the vertical block
                            // when given its lists.
                            case "VERTEX_TEXT_DATA":
                                if (!ReadVertexTextData(reader, tok, _horizontalData.VertexTextData))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            case "SEGMENT_TEXT_DATA":
                                if (!ReadSegmentTextData(reader, tok, _horizontalData.SegmentTextData))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            case "COLOUR_DATA":
                                if (!ReadColorData(reader, tok, _horizontalData.ColorData))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            // Unknown words inside HORIZONTAL_DATA are reported without ending the
                            // block, as at the top level.
                            default:
                                tok.IsUnexpected = true;
                                tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    tok.RawValue,
                                    DataStartToken.Line,
                                    DataStartToken.Column);
                                parser.StoreBadToken(tok);
                                break;
                        }
                        break;
                    // Any other token kind here, such as a stray number, ends the block as bad
                    // data. This is stricter than the top level, where such tokens are only
                    // recorded.
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            // Returns true only when badData was never set.
            ExitLoop:
            return !badData;
        }
        /// <summary>
        /// Vertical counterpart of ReadHorizontalData for VERTICAL_DATA. It accepts the same
        /// keywords with the same error handling, but every value goes to _verticalData. DATA_2D,
        /// INTERVAL and GEOMETRY_DATA are routed to the vertical point, interval and geometry
        /// readers, so GEOMETRY_DATA here accepts PARABOLA instead of SPIRAL.
        /// </summary>
        private bool ReadVerticalData(
            FormatReader reader,
            FormatToken dataToken)
        {
            // As in the horizontal reader, Cleanup runs before the block-start check and applies
            // even if the keyword is rejected.
            _verticalData.Cleanup();

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            // Tagged with the vertical-data block kind so the stored token list can tell the two
            // blocks apart.
            dataToken.SpecificKind = FormatTokenKind.KeywordVerticalDataBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            FormatToken kwToken = null;

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Word:
                        string keywordValue = tok.RawValue.ToUpperInvariant();
                        switch (keywordValue)
                        {
                            // Same attribute rule as the horizontal block, applied to the vertical
                            // block's own container.
                            case "ATTRIBUTES":
                                NamedAttributeContainer attrContainer = parser.HandOffNamedAttributes(tok, DataStartToken);
                                if (attrContainer != null && !attrContainer.IsEmpty)
                                    _verticalData.AttributeContainer = attrContainer;
                                break;
                            case "VERTEX_UID_DATA":
                            case "SYMBOL_VALUE":
                            case "SEGMENT_ANNOTATE_DATA":
                            case "VERTEX_ANNOTATE_DATA":
                                parser.HandOffIgnoredBlock();
                                break;
                            case "TIME_CREATED":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairTimeCreated)) != null)
                                {
                                    _verticalData.TimeCreated = kwToken.RawValue;
                                }
                                break;
                            case "TIME_UPDATED":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairTimeUpdated)) != null)
                                {
                                    _verticalData.TimeUpdated = kwToken.RawValue;
                                }
                                break;
                            case "ID":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairId)) != null)
                                {
                                    _verticalData.Id = kwToken.RawValue;
                                }
                                break;
                            case "NAME":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairName)) != null)
                                {
                                    _verticalData.Name = kwToken.RawValue;
                                }
                                break;
                            case "COLOUR":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairColour)) != null)
                                {
                                    _verticalData.ColorName = kwToken.RawValue;
                                }
                                break;
                            case "STYLE":
                                if ((kwToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                    tok, FormatTokenKind.KeyValPairStyle)) != null)
                                {
                                    _verticalData.StyleName = kwToken.RawValue;
                                }
                                break;
                            case "BREAKLINE":
                                _verticalData.Breakline = parser.HandOffKeyValPairKeywordBreakline(tok);
                                break;
                            case "CLOSED":
                                if ((kwToken = parser.HandOffKeyValPairKeywordComplexBoolean(
                                    tok, FormatTokenKind.KeyValPairClosed)) != null)
                                {
                                    _verticalData.Closed = kwToken.BooleanValue;
                                    _verticalData.ReadClosed = true;
                                }
                                break;
                            // The vertical block's CHAINAGE and WEIGHT are kept on _verticalData
                            // with their own Read flags, independent of the horizontal values.
                            case "CHAINAGE":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairChainage)) != null)
                                {
                                    _verticalData.Chainage = kwToken.NumericalValue;
                                    _verticalData.ReadChainage = true;
                                }
                                break;
                            case "WEIGHT":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairWeight)) != null)
                                {
                                    _verticalData.Weight = kwToken.NumericalValue;
                                    _verticalData.ReadWeight = true;
                                }
                                break;
                            case "DIAMETER_VALUE":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairDiameterValue)) != null)
                                {
                                    _verticalData.Diameter = kwToken.NumericalValue;
                                    _verticalData.ReadDiameter = true;
                                }
                                break;
                            // INTERVAL here fills the vertical interval settings through
                            // ReadVerticalIntervalData.
                            case "INTERVAL":
                                if (!ReadVerticalIntervalData(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            case "DATA_2D":
                                if (!ReadVerticalPointData(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            // Vertical geometry entries are counted by CanBuild against the
                            // vertical points read under DATA_2D in this block.
                            case "GEOMETRY_DATA":
                                if (!ReadVerticalGeometry(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            case "VERTEX_TEXT_DATA":
                                if (!ReadVertexTextData(reader, tok, _verticalData.VertexTextData))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            case "SEGMENT_TEXT_DATA":
                                if (!ReadSegmentTextData(reader, tok, _verticalData.SegmentTextData))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            case "COLOUR_DATA":
                                if (!ReadColorData(reader, tok, _verticalData.ColorData))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            default:
                                tok.IsUnexpected = true;
                                tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    tok.RawValue,
                                    DataStartToken.Line,
                                    DataStartToken.Column);
                                parser.StoreBadToken(tok);
                                break;
                        }
                        break;
                    // As in the horizontal block, any non-word token kind ends the vertical block
                    // as bad data.
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            ExitLoop:
            return !badData;
        }
        /// <summary>
        /// Reads the INTERVAL block nested in HORIZONTAL_DATA. Only CHORD_ARC and DISTANCE are
        /// understood, and each is stored with its Read flag on _horizontalData. Unlike the point
        /// and text readers, it clears nothing first, so a value from an earlier INTERVAL block
        /// persists unless the new block sets it again.
        /// </summary>
        private bool ReadHorizontalIntervalData(
            FormatReader reader,
            FormatToken dataToken)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            // Both interval readers tag the keyword with the same KeywordIntervalDataBlock kind.
            // In the stored token list only the surrounding block tells horizontal from vertical.
            dataToken.SpecificKind = FormatTokenKind.KeywordIntervalDataBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            FormatToken kwToken = null;

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Word:
                        string keywordValue = tok.RawValue.ToUpperInvariant();
                        switch (keywordValue)
                        {
                            // Both interval values are stored as doubles with no range check. For
                            // example, CHORD_ARC 0.5 sets IntervalChordArc to 0.5 and its flag to
                            // true.
                            case "CHORD_ARC":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairChordArc)) != null)
                                {
                                    _horizontalData.IntervalChordArc = kwToken.NumericalValue;
                                    _horizontalData.ReadIntervalChordArc = true;
                                }
                                break;
                            case "DISTANCE":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairDistance)) != null)
                                {
                                    _horizontalData.IntervalDistance = kwToken.NumericalValue;
                                    _horizontalData.ReadIntervalDistance = true;
                                }
                                break;
                            // Unknown words inside the interval block are reported and skipped.
                            default:
                                tok.IsUnexpected = true;
                                tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    tok.RawValue,
                                    DataStartToken.Line,
                                    DataStartToken.Column);
                                parser.StoreBadToken(tok);
                                break;
                        }
                        break;
                    // Any other token kind, such as a bare number without a keyword, ends the
                    // interval block as bad data.
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            ExitLoop:
            return !badData;
        }
        /// <summary>
        /// Same logic as ReadHorizontalIntervalData, with CHORD_ARC and DISTANCE written to
        /// _verticalData and its Read flags.
        /// </summary>
        private bool ReadVerticalIntervalData(
            FormatReader reader,
            FormatToken dataToken)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordIntervalDataBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            FormatToken kwToken = null;

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Word:
                        string keywordValue = tok.RawValue.ToUpperInvariant();
                        switch (keywordValue)
                        {
                            case "CHORD_ARC":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairChordArc)) != null)
                                {
                                    _verticalData.IntervalChordArc = kwToken.NumericalValue;
                                    _verticalData.ReadIntervalChordArc = true;
                                }
                                break;
                            case "DISTANCE":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairDistance)) != null)
                                {
                                    _verticalData.IntervalDistance = kwToken.NumericalValue;
                                    _verticalData.ReadIntervalDistance = true;
                                }
                                break;
                            default:
                                tok.IsUnexpected = true;
                                tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    tok.RawValue,
                                    DataStartToken.Line,
                                    DataStartToken.Column);
                                parser.StoreBadToken(tok);
                                break;
                        }
                        break;
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            ExitLoop:
            return !badData;
        }
        /// <summary>
        /// Reads DATA_2D as a flat run of numbers taken in pairs. Each first number is held as x,
        /// and the second completes a point appended to _horizontalData.Data. For input 10 20 30 40
        /// the list becomes (10,20), (30,40). Only numbers, nested blocks and the block end are
        /// accepted.
        /// </summary>
        private bool ReadHorizontalPointData(
            FormatReader reader,
            FormatToken dataToken)
        {
            // Existing points are discarded first, so the block replaces the list rather than
            // extending it. This happens before the block-start check, so a rejected keyword still
            // empties the list.
            if (_horizontalData.Data.Count != 0)
                _horizontalData.Data.Clear();

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordDataBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            bool badData = false;
            // x carries the first coordinate of a pair across loop passes until its partner
            // arrives.
            double x = 0.0;
            // readState is 0 while waiting for an x and 1 while waiting for a y. An odd count
            // leaves the last x unused, so 10 20 30 yields only (10,20).
            int readState = 0;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    // Words and strings are not accepted inside a point block. They fall through
                    // to the default case and end the block as bad data.
                    case FormatTokenKind.Number:
                        // A number token whose text cannot be converted is handed to the parser's
                        // unexpected-token handling. Its message is stored on this element, and
                        // the loop ends without adding a point.
                        if (!tok.ConvertToNumericalValue())
                        {
                            ErrorCondition = string.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringData"),
                                tok.RawValue,
                                DataStartToken.Line,
                                DataStartToken.Column);
                            parser.HandleUnexpectedToken(tok);
                            goto ExitLoop;
                        }
                        switch (readState)
                        {
                            case 0:
                                x = tok.NumericalValue;
                                ++readState;
                                break;
                            case 1:
                                // The point is appended only once y is known, so Data always holds
                                // complete pairs.
                                _horizontalData.Data.Add(new Ignytion.Math.Core.Vec2D(x, tok.NumericalValue));
                                readState = 0;
                                break;
                        }
                        // Each accepted number is re-tagged as a plain value and appended to the
                        // stored token list after it has been used for the point. The list keeps
                        // one entry per number, not per point.
                        if (parser.IsStoringTokens)
                        {
                            tok.SpecificKind = FormatTokenKind.Value;
                            parser.Tokens.Add(tok);
                        }
                        break;
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            ExitLoop:
            return !badData;
        }
        /// <summary>
        /// Same pairing as ReadHorizontalPointData, with the points going to _verticalData.Data.
        /// CanBuild later requires as many vertical geometry entries as these points.
        /// </summary>
        private bool ReadVerticalPointData(
            FormatReader reader,
            FormatToken dataToken)
        {
            // Emptied before the block-start check, just like the horizontal point list.
            if (_verticalData.Data.Count != 0)
                _verticalData.Data.Clear();

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordDataBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            bool badData = false;
            double x = 0.0;
            int readState = 0;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Number:
                        if (!tok.ConvertToNumericalValue())
                        {
                            ErrorCondition = string.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringData"),
                                tok.RawValue,
                                DataStartToken.Line,
                                DataStartToken.Column);
                            parser.HandleUnexpectedToken(tok);
                            goto ExitLoop;
                        }
                        switch (readState)
                        {
                            case 0:
                                x = tok.NumericalValue;
                                ++readState;
                                break;
                            case 1:
                                // For input 0 100 50 102 the vertical list becomes (0,100),
                                // (50,102). Pairs are stored exactly as read, without sorting or
                                // deduplication.
                                _verticalData.Data.Add(new Ignytion.Math.Core.Vec2D(x, tok.NumericalValue));
                                readState = 0;
                                break;
                        }
                        if (parser.IsStoringTokens)
                        {
                            tok.SpecificKind = FormatTokenKind.Value;
                            parser.Tokens.Add(tok);
                        }
                        break;
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            ExitLoop:
            return !badData;
        }

        /// <summary>
        /// Reads GEOMETRY_DATA for the horizontal block. Each STRAIGHT, ARC or SPIRAL sub-block
        /// becomes one entry appended to _horizontalData.Geometry in source order. The list is not
        /// cleared here, so entries accumulate across GEOMETRY_DATA blocks. CanBuild expects the
        /// final count to equal the number of horizontal points: three points need three entries.
        /// </summary>
        private bool ReadHorizontalGeometry(
            FormatReader reader,
            FormatToken dataToken)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            // Both geometry readers use the same KeywordGeometryDataBlock tag for their keyword.
            dataToken.SpecificKind = FormatTokenKind.KeywordGeometryDataBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Word:
                        string keywordValue = tok.RawValue.ToUpperInvariant();
                        switch (keywordValue)
                        {
                            // Each geometry keyword must be followed by its own block. The
                            // sub-reader appends the entry itself, so this loop only routes
                            // keywords and handles failures.
                            case "STRAIGHT":
                                if (!ReadHorizontalGeometryStraight(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            case "ARC":
                                if (!ReadHorizontalGeometryArc(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            case "SPIRAL":
                                if (!ReadHorizontalGeometrySpiral(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            // An unknown word in the geometry list is reported and skipped, and
                            // adds no entry. Any block that follows it is then passed over by the
                            // DataBlockStart case above.
                            default:
                                tok.IsUnexpected = true;
                                tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    tok.RawValue,
                                    DataStartToken.Line,
                                    DataStartToken.Column);
                                parser.StoreBadToken(tok);
                                break;
                        }
                        break;
                    // Any other token kind ends the geometry block as bad data.
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            ExitLoop:
            return !badData;
        }
        /// <summary>
        /// Reads a STRAIGHT block, which carries no values, so any token other than a nested block
        /// or the block end is an error. Once the block start has been confirmed, one
        /// AlignmentGeoHorStraight is appended at the exit, whether the block ended normally or
        /// not.
        /// </summary>
        private bool ReadHorizontalGeometryStraight(
            FormatReader reader,
            FormatToken dataToken)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            // Returning here, before the ExitLoop label, is the only path on which no straight
            // entry is appended.
            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordGeometryDataStraightBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    // Because a straight takes no keywords, even a word token ends the block as
                    // bad data.
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            // The entry is added after the label, so it is appended on the normal, EOF and
            // bad-token exits alike.
            ExitLoop:
            _horizontalData.Geometry.Add(new AlignmentGeoHorStraight());
            return !badData;
        }
        /// <summary>
        /// Reads an ARC block into a new AlignmentGeoHorArc, accepting RADIUS and MAJOR. The arc is
        /// appended at the exit once the block start has been confirmed. A value that was never
        /// read leaves its flag false, which CanBuild then rejects.
        /// </summary>
        private bool ReadHorizontalGeometryArc(
            FormatReader reader,
            FormatToken dataToken)
        {
            // Created up front so that every exit after the block start appends this same object,
            // including a partly filled one.
            AlignmentGeoHorArc geoArc = new AlignmentGeoHorArc();

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordGeometryDataArcBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            FormatToken kwToken = null;

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Word:
                        string keywordValue = tok.RawValue.ToUpperInvariant();
                        switch (keywordValue)
                        {
                            case "RADIUS":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairRadius)) != null)
                                {
                                    // RADIUS is stored as a double with no sign or range check.
                                    geoArc.Radius = kwToken.NumericalValue;
                                    geoArc.ReadRadius = true;
                                }
                                break;
                            case "MAJOR":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairMajor)) != null)
                                {
                                    // MAJOR is parsed as a number and truncated toward zero by the
                                    // int cast, so 1.9 becomes 1 and -0.5 becomes 0.
                                    geoArc.Major = (int)kwToken.NumericalValue;
                                    geoArc.ReadMajor = true;
                                }
                                break;
                            // Unknown words inside an arc are reported and skipped. The arc is
                            // still appended at the exit.
                            default:
                                tok.IsUnexpected = true;
                                tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    tok.RawValue,
                                    DataStartToken.Line,
                                    DataStartToken.Column);
                                parser.StoreBadToken(tok);
                                break;
                        }
                        break;
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            // The arc joins the geometry list even when reading stopped early. Its flags record
            // which values arrived.
            ExitLoop:
            _horizontalData.Geometry.Add(geoArc);
            return !badData;
        }
        /// <summary>
        /// Reads a SPIRAL block into an AlignmentGeoHorSpiral: a spiral TYPE plus the numeric L1,
        /// L2, R1, R2, A1, A2 and LEADING values, each with its own Read flag. CanBuild requires
        /// all seven numeric flags for its supported target, but not the type.
        /// </summary>
        private bool ReadHorizontalGeometrySpiral(
            FormatReader reader,
            FormatToken dataToken)
        {
            // Built before the block-start check and appended only on paths that pass it.
            AlignmentGeoHorSpiral geoSpiral = new AlignmentGeoHorSpiral();

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordGeometryDataSpiralBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            FormatToken kwToken = null;

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Word:
                        string keywordValue = tok.RawValue.ToUpperInvariant();
                        switch (keywordValue)
                        {
                            // As with the element-level SPIRAL_TYPE, an Unknown result leaves
                            // ReadSpiralTypeName false, while the name is copied from the keyword
                            // token either way.
                            case "TYPE":
                                geoSpiral.SpiralType = parser.HandOffKeyValPairKeywordSpiralType(tok);
                                if (geoSpiral.SpiralType != SpiralType.Unknown)
                                    geoSpiral.ReadSpiralTypeName = true;
                                geoSpiral.SpiralTypeName = tok.RawValue;
                                break;
                            // L1, L2, R1, R2, A1 and A2 are stored as doubles with no range or
                            // consistency check between them.
                            case "L1":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairL1)) != null)
                                {
                                    geoSpiral.L1 = kwToken.NumericalValue;
                                    geoSpiral.ReadL1 = true;
                                }
                                break;
                            case "L2":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairL2)) != null)
                                {
                                    geoSpiral.L2 = kwToken.NumericalValue;
                                    geoSpiral.ReadL2 = true;
                                }
                                break;
                            case "R1":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairR1)) != null)
                                {
                                    geoSpiral.R1 = kwToken.NumericalValue;
                                    geoSpiral.ReadR1 = true;
                                }
                                break;
                            case "R2":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairR2)) != null)
                                {
                                    geoSpiral.R2 = kwToken.NumericalValue;
                                    geoSpiral.ReadR2 = true;
                                }
                                break;
                            case "A1":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairA1)) != null)
                                {
                                    geoSpiral.A1 = kwToken.NumericalValue;
                                    geoSpiral.ReadA1 = true;
                                }
                                break;
                            case "A2":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairA2)) != null)
                                {
                                    geoSpiral.A2 = kwToken.NumericalValue;
                                    geoSpiral.ReadA2 = true;
                                }
                                break;
                            case "LEADING":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairLeading)) != null)
                                {
                                    // LEADING is truncated to int like MAJOR, so 1.7 becomes 1.
                                    geoSpiral.Leading = (int)kwToken.NumericalValue;
                                    geoSpiral.ReadLeading = true;
                                }
                                break;
                            default:
                                tok.IsUnexpected = true;
                                tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    tok.RawValue,
                                    DataStartToken.Line,
                                    DataStartToken.Column);
                                parser.StoreBadToken(tok);
                                break;
                        }
                        break;
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            // The spiral is appended even when reading stopped early. A block missing values
            // reaches CanBuild with false flags rather than disappearing from the count.
            ExitLoop:
            _horizontalData.Geometry.Add(geoSpiral);
            return !badData;
        }
        
        /// <summary>
        /// Vertical counterpart of ReadHorizontalGeometry. STRAIGHT, ARC and PARABOLA sub-blocks
        /// each append one entry to _verticalData.Geometry. SPIRAL is not a vertical keyword and is
        /// reported as unrecognised here. As in the horizontal reader, entries accumulate across
        /// blocks and are not cleared.
        /// </summary>
        private bool ReadVerticalGeometry(
            FormatReader reader,
            FormatToken dataToken)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordGeometryDataBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Word:
                        string keywordValue = tok.RawValue.ToUpperInvariant();
                        switch (keywordValue)
                        {
                            case "STRAIGHT":
                                if (!ReadVerticalGeometryStraight(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            case "ARC":
                                if (!ReadVerticalGeometryArc(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            // PARABOLA is accepted only in the vertical geometry block.
                            case "PARABOLA":
                                if (!ReadVerticalGeometryParabola(reader, tok))
                                {
                                    tok.IsUnexpected = true;
                                    tok.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                                        DataStartToken.Line, DataStartToken.Column);
                                    goto ExitLoop;
                                }
                                break;
                            default:
                                tok.IsUnexpected = true;
                                tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    tok.RawValue,
                                    DataStartToken.Line,
                                    DataStartToken.Column);
                                parser.StoreBadToken(tok);
                                break;
                        }
                        break;
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            ExitLoop:
            return !badData;
        }
        /// <summary>
        /// Same structure as the horizontal straight reader, appending an AlignmentGeoVerStraight.
        /// CanBuild accepts it without any value checks.
        /// </summary>
        private bool ReadVerticalGeometryStraight(
            FormatReader reader,
            FormatToken dataToken)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordGeometryDataStraightBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            // Appended on every exit after the block start, as with the horizontal straight.
            ExitLoop:
            _verticalData.Geometry.Add(new AlignmentGeoVerStraight());
            return !badData;
        }
        /// <summary>
        /// Same RADIUS and MAJOR handling as the horizontal arc, producing an AlignmentGeoVerArc.
        /// CanBuild checks it against the same two flags.
        /// </summary>
        private bool ReadVerticalGeometryArc(
            FormatReader reader,
            FormatToken dataToken)
        {
            AlignmentGeoVerArc geoArc = new AlignmentGeoVerArc();

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordGeometryDataArcBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            FormatToken kwToken = null;

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Word:
                        string keywordValue = tok.RawValue.ToUpperInvariant();
                        switch (keywordValue)
                        {
                            case "RADIUS":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairRadius)) != null)
                                {
                                    geoArc.Radius = kwToken.NumericalValue;
                                    geoArc.ReadRadius = true;
                                }
                                break;
                            case "MAJOR":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairMajor)) != null)
                                {
                                    // Truncated to int in the same way as the horizontal MAJOR
                                    // value.
                                    geoArc.Major = (int)kwToken.NumericalValue;
                                    geoArc.ReadMajor = true;
                                }
                                break;
                            default:
                                tok.IsUnexpected = true;
                                tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    tok.RawValue,
                                    DataStartToken.Line,
                                    DataStartToken.Column);
                                parser.StoreBadToken(tok);
                                break;
                        }
                        break;
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            ExitLoop:
            _verticalData.Geometry.Add(geoArc);
            return !badData;
        }
        /// <summary>
        /// Reads a PARABOLA block holding HEIGHT and CHAINAGE, and CanBuild requires both flags.
        /// Because the keyword is matched inside this reader's own loop, CHAINAGE here sets the
        /// parabola's value and does not touch the vertical block's CHAINAGE.
        /// </summary>
        private bool ReadVerticalGeometryParabola(
            FormatReader reader,
            FormatToken dataToken)
        {
            // Created before the block-start check and appended only on paths after it.
            AlignmentGeoVerParabola geoParabola = new AlignmentGeoVerParabola();

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordGeometryDataParabolaBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            FormatToken kwToken = null;

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Word:
                        string keywordValue = tok.RawValue.ToUpperInvariant();
                        switch (keywordValue)
                        {
                            // HEIGHT is stored as a double with its flag, with no range check.
                            case "HEIGHT":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairHeight)) != null)
                                {
                                    geoParabola.Height = kwToken.NumericalValue;
                                    geoParabola.ReadHeight = true;
                                }
                                break;
                            case "CHAINAGE":
                                if ((kwToken = parser.HandOffKeyValPairKeywordNumber(
                                    tok, FormatTokenKind.KeyValPairChainage)) != null)
                                {
                                    geoParabola.Chainage = kwToken.NumericalValue;
                                    geoParabola.ReadChainage = true;
                                }
                                break;
                            default:
                                tok.IsUnexpected = true;
                                tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    tok.RawValue,
                                    DataStartToken.Line,
                                    DataStartToken.Column);
                                parser.StoreBadToken(tok);
                                break;
                        }
                        break;
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            // The parabola is appended on every exit after the block start, keeping partly read
            // entries visible to CanBuild.
            ExitLoop:
            _verticalData.Geometry.Add(geoParabola);
            return !badData;
        }

        /// <summary>
        /// Collects every word, number or quoted-string token in the block as raw text into the
        /// given list, in source order. The list belongs to the caller's data block, which lets one
        /// method fill either the horizontal or the vertical vertex text. Any other token kind ends
        /// the block as bad data.
        /// </summary>
        private bool ReadVertexTextData(
            FormatReader reader,
            FormatToken dataToken,
            IList<string> collection)
        {
            // Emptied before the block-start check, so a rejected keyword still leaves the list
            // empty.
            if (collection.Count != 0)
                collection.Clear();

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            // Vertex and segment text blocks both tag their keyword as KeywordPointDataBlock. The
            // colour block uses its own kind.
            dataToken.SpecificKind = FormatTokenKind.KeywordPointDataBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Word:
                    case FormatTokenKind.Number:
                    case FormatTokenKind.QuotedString:
                        // A token of one of these kinds that is still not string-convertible goes
                        // to the parser's unexpected-token handling with its own message, and the
                        // block ends.
                        if (!tok.IsKindStringConvertible)
                        {
                            parser.HandleUnexpectedToken(tok, Localizer.GetString("TokErrNotStringConvertible"));
                            goto ExitLoop;
                        }
                        // RawValue is kept as written, so numbers are stored as their text rather
                        // than converted. For example, 12.50 stays "12.50".
                        collection.Add(tok.RawValue);
                        break;
                    // Any other token kind ends the text block as bad data, with the message
                    // copied to ErrorCondition.
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            ExitLoop:
            return !badData;
        }
        /// <summary>
        /// Same algorithm as ReadVertexTextData, applied to SEGMENT_TEXT_DATA and the segment text
        /// list passed in. Values are kept as raw text in source order.
        /// </summary>
        private bool ReadSegmentTextData(
            FormatReader reader,
            FormatToken dataToken,
            IList<string> collection)
        {
            if (collection.Count != 0)
                collection.Clear();

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordPointDataBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Word:
                    case FormatTokenKind.Number:
                    case FormatTokenKind.QuotedString:
                        if (!tok.IsKindStringConvertible)
                        {
                            parser.HandleUnexpectedToken(tok, Localizer.GetString("TokErrNotStringConvertible"));
                            goto ExitLoop;
                        }
                        collection.Add(tok.RawValue);
                        break;
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            ExitLoop:
            return !badData;
        }
        /// <summary>
        /// Same token collection as the text readers, filling the colour list with raw text values.
        /// The keyword is tagged as a colour-data block instead of a point-data block.
        /// </summary>
        private bool ReadColorData(
            FormatReader reader,
            FormatToken dataToken,
            IList<string> collection)
        {
            if (collection.Count != 0)
                collection.Clear();

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordColorDataBlock;

            FormatToken blkToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(blkToken);
            }

            bool badData = false;
            FormatToken tok = null;

            while (true)
            {
                tok = tokenizer.Next();
                switch (tok.Kind)
                {
                    case FormatTokenKind.EOF:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(tok);
                        goto ExitLoop;
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;
                    case FormatTokenKind.Word:
                    case FormatTokenKind.Number:
                    case FormatTokenKind.QuotedString:
                        if (!tok.IsKindStringConvertible)
                        {
                            parser.HandleUnexpectedToken(tok, Localizer.GetString("TokErrNotStringConvertible"));
                            goto ExitLoop;
                        }
                        // Colour entries are stored as raw strings and are not resolved to colours
                        // here.
                        collection.Add(tok.RawValue);
                        break;
                    default:
                        badData = true;
                        tok.IsUnexpected = true;
                        ErrorCondition = tok.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            tok.Kind,
                            tok.RawValue,
                            DataStartToken.Line,
                            DataStartToken.Column);
                        parser.StoreBadToken(tok);
                        goto ExitLoop;
                }
            }

            ExitLoop:
            return !badData;
        }

        /// <summary>
        /// Returns the horizontal point at index raised to 3D, with Z fixed at 0.0. The vertical
        /// data plays no part. index must lie between 0 and Data.Count - 1.
        /// </summary>
        public override Ignytion.Math.Core.Vec3D GetCoordinate(int index)
        {
            return new Ignytion.Math.Core.Vec3D(_horizontalData.Data[index].X, _horizontalData.Data[index].Y, 0.0);
        }
        /// <summary>
        /// Flattens the horizontal points into x, y, z triples with z = 0.0. For points (1,2) and
        /// (3,4) the result is {1, 2, 0, 3, 4, 0}, and with no points it is an empty array.
        /// </summary>
        public override double[] GetCoordinateArray()
        {
            // Three slots per point, so the length is always a multiple of three.
            double[] coordinateArray = new double[(_horizontalData.Data.Count * 3)];
            int i = 0;
            int newCoordIndex = 0;

            for (; i < _horizontalData.Data.Count; ++i)
            {
                coordinateArray[newCoordIndex] = _horizontalData.Data[i].X;
                coordinateArray[newCoordIndex + 1] = _horizontalData.Data[i].Y;
                coordinateArray[newCoordIndex + 2] = 0.0;
                // newCoordIndex equals i * 3 at the start of every pass, so point i occupies slots
                // 3i to 3i + 2.
                newCoordIndex += 3;
            }

            return coordinateArray;
        }
        /// <summary>
        /// Uses the same layout as the parameterless overload, with each Z slot written as defaultZ.
        /// </summary>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            double[] coordinateArray = new double[(_horizontalData.Data.Count * 3)];
            int i = 0;
            int newCoordIndex = 0;

            for (; i < _horizontalData.Data.Count; ++i)
            {
                coordinateArray[newCoordIndex] = _horizontalData.Data[i].X;
                coordinateArray[newCoordIndex + 1] = _horizontalData.Data[i].Y;
                // With defaultZ = 5 and points (1,2), (3,4) the array is {1, 2, 5, 3, 4, 5}.
                coordinateArray[newCoordIndex + 2] = defaultZ;
                newCoordIndex += 3;
            }

            return coordinateArray;
        }

        /// <summary>
        /// Checks the collected data against one build target and returns false as soon as a rule
        /// fails, with ErrorCondition describing that first failure. Only one target can pass.
        /// Every other value returns false without setting a message. Because the checks run in
        /// order, an element that is both marked invalid and short of points reports only the
        /// validity error.
        /// </summary>
        public override bool CanBuild(BuildTargetType target)
        {
            switch (target)
            {
                case BuildTargetType.AutodeskCivil3D:
                    // A missing VALID_HORIZONTAL key and an explicit false are reported with
                    // different messages.
                    if (!ReadValidHorizontal)
                    {
                        ErrorCondition = Localizer.GetString("ElmErrStringHorizontalInvalidMissing");
                        return false;
                    }
                    if (!ValidHorizontal)
                    {
                        ErrorCondition = Localizer.GetString("ElmErrStringHorizontalInvalid");
                        return false;
                    }

                    // At least two horizontal points are required, so one point or none fails
                    // here.
                    if (_horizontalData.Data.Count < 2)
                    {
                        ErrorCondition = Localizer.GetString("ElmErrStringFewerThanTwoRecords");
                        return false;
                    }
                    // Each horizontal point needs exactly one geometry entry. With 4 points and 3
                    // entries read from GEOMETRY_DATA, the element is rejected.
                    if (_horizontalData.Data.Count != _horizontalData.Geometry.Count)
                    {
                        ErrorCondition = Localizer.GetString("ElmErrStringMismatchHorGeometryRecords");
                        return false;
                    }

                    // Straights pass without checks. Arcs and spirals must have every required
                    // value flagged as read, and an Unknown type fails outright.
                    foreach (AlignmentGeoHor item in _horizontalData.Geometry)
                    {
                        switch (item.HorizontalType)
                        {
                            case AlignmentGeoHorType.Arc:
                                // The as cast relies on HorizontalType matching the concrete class
                                // of the entry.
                                AlignmentGeoHorArc geoArc = item as AlignmentGeoHorArc;
                                if (!geoArc.ReadMajor || !geoArc.ReadRadius)
                                {
                                    ErrorCondition = Localizer.GetString("ElmErrStringHorGeometryArcMissingData");
                                    return false;
                                }
                                break;
                            case AlignmentGeoHorType.Spiral:
                                AlignmentGeoHorSpiral geoSpiral = item as AlignmentGeoHorSpiral;
                                // All seven numeric spiral values are required. The spiral type
                                // and its name are not checked.
                                if (!geoSpiral.ReadA1 ||
                                    !geoSpiral.ReadA2 ||
                                    !geoSpiral.ReadL1 ||
                                    !geoSpiral.ReadL2 ||
                                    !geoSpiral.ReadR1 ||
                                    !geoSpiral.ReadR2 ||
                                    !geoSpiral.ReadLeading)
                                {
                                    ErrorCondition = Localizer.GetString("ElmErrStringHorGeometrySpiralMissingData");
                                    return false;
                                }
                                break;
                            case AlignmentGeoHorType.Unknown:
                                ErrorCondition = Localizer.GetString("ElmErrStringContainsUnknownHorGeometryType");
                                return false;
                        }
                    }

                    // The vertical block is checked only while the field is non-null. With no
                    // vertical points and no vertical geometry, both counts are zero and the check
                    // passes, so an alignment without vertical data can still be built.
                    if (_verticalData != null)
                    {
                        if (_verticalData.Data.Count != _verticalData.Geometry.Count)
                        {
                            ErrorCondition = Localizer.GetString("ElmErrStringMismatchVerGeometryRecords");
                            return false;
                        }

                        // Vertical straights pass without checks. Arcs need radius and major,
                        // parabolas need chainage and height, and an Unknown type fails.
                        foreach (AlignmentGeoVer item in _verticalData.Geometry)
                        {
                            switch (item.VerticalType)
                            {
                                case AlignmentGeoVerType.Arc:
                                    AlignmentGeoVerArc geoArc = item as AlignmentGeoVerArc;
                                    if (!geoArc.ReadMajor || !geoArc.ReadRadius)
                                    {
                                        ErrorCondition = Localizer.GetString("ElmErrStringVerGeometryArcMissingData");
                                        return false;
                                    }
                                    break;
                                case AlignmentGeoVerType.Parabola:
                                    AlignmentGeoVerParabola geoParabola = item as AlignmentGeoVerParabola;
                                    // A parabola needs both its chainage and its height to have
                                    // been read.
                                    if (!geoParabola.ReadChainage || !geoParabola.ReadHeight)
                                    {
                                        ErrorCondition = Localizer.GetString("ElmErrStringHorGeometryParabolaMissingData");
                                        return false;
                                    }
                                    break;
                                case AlignmentGeoVerType.Unknown:
                                    ErrorCondition = Localizer.GetString("ElmErrStringContainsUnknownVerGeometryType");
                                    return false;
                            }
                        }
                    }

                    return true;
                // This target is named but always rejected, and no ErrorCondition is set for it.
                case BuildTargetType.Dynamite:
                    return false;
                default:
                    return false;
            }
        }

        #region Class-Specific Methods
        /// <summary>
        /// Builds a multi-line text dump: the base element's text, then each setting on its own
        /// line with its Read flag where one exists, then the horizontal and vertical blocks under
        /// their own headings. Lines end with a bare \n regardless of platform. Values are
        /// formatted with the current culture through AppendFormat.
        /// </summary>
        public override string AsString()
        {
            StringBuilder strBldr = new StringBuilder();

            strBldr.Append(base.AsString());
            strBldr.AppendFormat("SpiralTypeName : {0} (read:{1})\n", SpiralTypeName, ReadSpiralTypeName);
            strBldr.AppendFormat("SpiralType : {0}\n", SpiralType);
            strBldr.AppendFormat("Closed : {0} (read:{1})\n", Closed, ReadClosed);
            strBldr.AppendFormat("ValidHorizontal : {0} (read:{1})\n", ValidHorizontal, ReadValidHorizontal);
            strBldr.AppendFormat("ValidVertical : {0} (read:{1})\n", ValidVertical, ReadValidVertical);
            strBldr.AppendFormat("SyncVertical : {0} (read:{1})\n", SyncVertical, ReadSyncVertical);
            strBldr.AppendFormat("LabelStyleName : {0}\n", LabelStyleName);
            strBldr.AppendFormat("DesignRules : {0}\n", DesignRules);
            strBldr.AppendFormat("DesignSpeed : {0} (read:{1})\n", DesignSpeed, ReadDesignSpeed);
            strBldr.AppendFormat("StartChainage : {0} (read:{1})\n", StartChainage, ReadStartChainage);
            strBldr.Append("\nHorizontal Data:\n");
            // Delegates the block contents to each data object's own AsString, so this method
            // prints only the block headings.
            strBldr.Append(_horizontalData.AsString());
            strBldr.Append("\nVertical Data:\n");
            strBldr.Append(_verticalData.AsString());

            return strBldr.ToString();
        }
        #endregion Class-Specific Methods
    }
}

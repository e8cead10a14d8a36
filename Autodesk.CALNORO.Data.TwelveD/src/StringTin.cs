/*
 * Holds a TIN element read from a text block: 3D points, triangle faces stored as zero-based point
 * indices, optional per-face colour strings, and an INPUT block of options and model names. Read
 * limits the tokenizer to the element's start and end tokens, passes shared keywords to
 * ReadBaseToken and hands each block keyword to a reader that requires "{" next and consumes
 * through the matching "}", adding tokens to the parser's list when it is storing them. A failed
 * block stops reading early, and the result always comes from CanBuild, which needs at least three
 * points, at least one face, and either no colours or one colour per face. Coordinates are
 * exported as flat XYZ arrays, optionally replacing null elevations.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.TwelveD
{
    public class StringTin : StringElement
    {
        /// <summary>
        /// Each face holds zero-based indices; the TRIANGLES reader subtracts 1 from the file
        /// values.
        /// </summary>
        private List<FaceRecord> _faces;
        private List<Vec3D> _points;
        /// <summary>
        /// One colour string per face when present; CanBuild rejects any other non-zero count.
        /// </summary>
        private List<string> _colors;
        /// <summary>
        /// Filled from a MODELS block nested inside INPUT.
        /// </summary>
        private List<string> _modelNames;

        public IList<FaceRecord> Faces
        {
            get { return _faces; }
        }

        public IList<Vec3D> Points
        {
            get { return _points; }
        }

        public IList<string> Colors
        {
            get { return _colors; }
        }

        /// <summary>
        /// Set only after an INPUT block has been read without a failure being reported.
        /// </summary>
        public bool UseInputData { get; set; }

        /// <summary>
        /// Each Read flag turns true only when its key was parsed inside INPUT, which tells an
        /// explicit false apart from a key that never appeared.
        /// </summary>
        public bool ReadPreserveStrings { get; set; }

        public bool PreserveStrings { get; set; }

        public bool ReadRemoveBubbles { get; set; }

        public bool RemoveBubbles { get; set; }

        public bool ReadWeedTin { get; set; }

        public bool WeedTin { get; set; }

        public bool ReadTriangleData { get; set; }

        public bool TriangleData { get; set; }

        public bool ReadSortTin { get; set; }

        public bool SortTin { get; set; }

        public bool ReadCellMethod { get; set; }

        public bool CellMethod { get; set; }

        public bool ReadViewName { get; set; }

        public string ViewName { get; set; }

        public IList<string> ModelNames
        {
            get { return _modelNames; }
        }

        public override StringElementType ElementType
        {
            get { return StringElementType.Tin; }
        }

        public override bool IsSupported
        {
            // Unlike other element types, a TIN never counts as unsupported in model validation.
            get { return true; } // always true for tins
        }

        public override Boundary Boundary2D
        {
            get
            {
                // No points gives null instead of an empty boundary.
                if (_points.Count == 0)
                {
                    return null;
                }

                // Rebuilt from every point on each get; nothing is cached.
                var boundary = new Boundary();
                foreach (var point in _points)
                {
                    boundary.Apply(point);
                }
                return boundary;
            }
        }

        public StringTin()
        {
            Initialize();
        }

        /// <summary>
        /// The base constructor stores the shared settings, including the null elevation that
        /// GetCoordinateArray(double) compares against.
        /// </summary>
        public StringTin(string name, FormatToken start, FormatToken end, double nullValue, BreaklineType breaklineType, string colorName, string styleName)
            : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
            Initialize();
        }

        private void Initialize()
        {
            _faces = new List<FaceRecord>();
            _points = new List<Vec3D>();
            _colors = new List<string>();
            _modelNames = new List<string>();
        }

        protected override void Dispose(bool disposing)
        {
            // The Disposed flag makes a second call do nothing; the lists are released before
            // base.Dispose runs and the flag is set last.
            if (!Disposed)
            {
                if (disposing)
                {
                    _faces.Clear();
                    _faces = null;

                    _points.Clear();
                    _points = null;

                    _modelNames.Clear();
                    _modelNames = null;
                }
                base.Dispose(disposing);
                Disposed = true;
            }
        }

        public override void Cleanup()
        {
            // Unlike Dispose, this empties the lists but keeps them allocated, so the element can
            // still be used or read again.
            _faces.Clear();
            _points.Clear();
            _colors.Clear();
            _modelNames.Clear();
            base.Cleanup();
        }

        // This is a busy routine since 3dd data differs a lot from 3dm data with regards to the
        // ordering of the data fields - we use a fairly free-form approach to parse the groups
        // of tokens: "POINTS {...}", "TRIANGLES {...}", "COLOURS {...}", etc.. where the ordering
        // is not guaranteed
        public override bool Read(FormatReader reader, BuildTargetType buildTarget)
        {
            var parser = reader.Parser;
            var tokenizer = parser.Tokenizer;

            // Limits the tokens the loop sees to those between this element's start and end
            // tokens.
            tokenizer.Start(DataStartToken, DataEndToken);

            FormatToken token = null;

            while (true)
            {
                token = tokenizer.NextWithinDepth();

                var kind = token.Kind;
                // At this level, EOF marks the end of the element's token range and is the normal
                // way out of the loop.
                if (kind == FormatTokenKind.EOF)
                {
                    if (parser.IsStoringTokens)
                    {
                        parser.Tokens.Add(token);
                    }
                    break;
                }
                else if (kind == FormatTokenKind.Word)
                {
                    var rawValue = token.RawValue.ToUpperInvariant();
                    switch (rawValue)
                    {
                        // Shared element keywords go to the base class with the upper-cased text;
                        // a block keyword below reuses its own reader.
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
                            ReadBaseToken(token, parser, rawValue);
                            break;

                        case "POINTS":
                            // A failed POINTS block marks the keyword token and reports the
                            // element's start position, not the token's own, then stops reading;
                            // CanBuild still judges whatever was read.
                            if (!ReadPoints(reader, token))
                            {
                                token.IsUnexpected = true;
                                token.ErrorCondition = string.Format(
                                    Localizer.GetString("TokErrFailedToReadStringData"),
                                    DataStartToken.Line,
                                    DataStartToken.Column
                                );
                                goto StopReading;
                            }
                            break;

                        case "TRIANGLES":
                            if (!ReadTriangles(reader, token))
                            {
                                token.IsUnexpected = true;
                                token.ErrorCondition = string.Format(
                                    Localizer.GetString("TokErrFailedToReadStringData"),
                                    DataStartToken.Line,
                                    DataStartToken.Column
                                );
                                goto StopReading;
                            }
                            break;

                        case "COLOURS":
                            if (!ReadColors(reader, token))
                            {
                                token.IsUnexpected = true;
                                token.ErrorCondition = string.Format(
                                    Localizer.GetString("TokErrFailedToReadStringData"),
                                    DataStartToken.Line,
                                    DataStartToken.Column
                                );
                                goto StopReading;
                            }
                            break;

                        case "INPUT":
                            if (!ReadInput(reader, token))
                            {
                                token.IsUnexpected = true;
                                token.ErrorCondition = string.Format(
                                    Localizer.GetString("TokErrFailedToReadStringData"),
                                    DataStartToken.Line, 
                                    DataStartToken.Column
                                );
                                goto StopReading;
                            }
                            // Set only when ReadInput reports success.
                            UseInputData = true;
                            break;

                        default:
                            // An unknown word is recorded as a bad token, but reading goes on with
                            // the next token.
                            token.IsUnexpected = true;
                            token.ErrorCondition = string.Format(
                                Localizer.GetString("TokErrUnrecognizedWordInString"),
                                token.RawValue, DataStartToken.Line, DataStartToken.Column
                            );
                            parser.StoreBadToken(token);
                            break;
                    }
                }
                else
                {
                    // Any top-level token that is not a word, such as a stray number or brace, is
                    // recorded as bad, and reading goes on.
                    token.IsUnexpected = true;

                    token.ErrorCondition = string.Format(
                        Localizer.GetString("TokErrUnrecognizedTokenInString"),
                        token.Kind, token.RawValue, DataStartToken.Line, DataStartToken.Column
                    );

                    parser.StoreBadToken(token);
                }
            }

        // Both the EOF break and every failed block jump land here, so the tokenizer is stopped
        // before the result is computed.
        StopReading:

            tokenizer.Stop();

            // Bad tokens recorded along the way do not affect the result; only the data gathered
            // decides whether the element can be built.
            return CanBuild(buildTarget);
        }

        private bool ReadPoints(FormatReader reader, FormatToken dataToken)
        {
            // A repeated POINTS block replaces the earlier points instead of adding to them.
            if (_points.Count != 0)
            {
                _points.Clear();
            }

            var parser = reader.Parser;
            var tokenizer = parser.Tokenizer;

            // Peek leaves the token unread, so on failure the caller sees the stream where this
            // method found it.
            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
            {
                return false;
            }

            // The keyword token is retagged as a points-block keyword and its raw text dropped
            // before it is added to the token list with the opening brace.
            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordPointsBlock;
            var dataStartToken = tokenizer.Next();

            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(dataStartToken);
            }

            bool badParse = false;
            double x = 0.0, y = 0.0;
            var tuple = 0;

            FormatToken token;
            while (true)
            {
                token = tokenizer.Next();

                var kind = token.Kind;
                if (kind == FormatTokenKind.EOF)
                {
                    // EOF inside the block means the closing brace is missing; the error goes to
                    // both the token and this element.
                    badParse = true;
                    token.IsUnexpected = true;
                    ErrorCondition = token.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                    parser.StoreBadToken(token);
                    break;
                }
                else if (kind == FormatTokenKind.DataBlockEnd)
                {
                    if (parser.IsStoringTokens)
                    {
                        parser.Tokens.Add(token);
                    }
                    break;
                }
                else if (kind == FormatTokenKind.DataBlockStart)
                {
                    // jump to end of block and continue processing from there..
                    tokenizer.NextDataBlockEnd();
                }
                else if (kind == FormatTokenKind.Number)
                {
                    // On a conversion failure, the parser handles the token and the loop ends with
                    // badParse still false, so the method returns true with the points gathered so
                    // far.
                    if (!token.ConvertToNumericalValue()) // cannot convert to number
                    {
                        ErrorCondition = string.Format(
                            Localizer.GetString("TokErrCorruptNumericalValueInStringData"),
                            token.RawValue, DataStartToken.Line, DataStartToken.Column
                        );
                        parser.HandleUnexpectedToken(token);
                        break;
                    }
                    else
                    {
                        // Numbers are taken three at a time as X, Y, Z: "1 2 3 4 5 6 7" gives
                        // points (1,2,3) and (4,5,6), and the trailing 7 is dropped without an
                        // error.
                        switch (tuple)
                        {
                            case 0:
                                {
                                    x = token.NumericalValue;
                                    ++tuple;
                                    break;
                                }
                            case 1:
                                {
                                    y = token.NumericalValue;
                                    ++tuple;
                                    break;
                                }
                            case 2:
                                {
                                    _points.Add(new Vec3D(x, y, token.NumericalValue));
                                    tuple = 0;
                                    break;
                                }
                        }

                        if (parser.IsStoringTokens)
                        {
                            token.SpecificKind = FormatTokenKind.Value;
                            parser.Tokens.Add(token);
                        }
                    }
                }
                else
                {
                    // Words, strings and other non-numeric tokens inside the block fail the whole
                    // read.
                    badParse = true;
                    token.IsUnexpected = true;

                    ErrorCondition = token.ErrorCondition = string.Format(
                        Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                        token.Kind, token.RawValue, DataStartToken.Line, DataStartToken.Column
                    );

                    parser.StoreBadToken(token);
                    break;
                }
            }

            var ret = !badParse;

            return ret;
        }

        private bool ReadTriangles(FormatReader reader, FormatToken dataToken)
        {
            // A repeated TRIANGLES block replaces the earlier faces.
            if (_faces.Count != 0)
            {
                _faces.Clear();
            }

            var parser = reader.Parser;
            var tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
            {
                return false;
            }

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordTrianglesBlock;
            var dataStartToken = tokenizer.Next();

            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(dataStartToken);
            }

            bool badParse = false;
            // a and b hold the first two corners until the third number completes a face.
            int a = 0, b = 0;
            var tuple = 0;

            FormatToken token;
            while (true)
            {
                token = tokenizer.Next();

                var kind = token.Kind;
                if (kind == FormatTokenKind.EOF)
                {
                    badParse = true;
                    token.IsUnexpected = true;
                    ErrorCondition = token.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                    parser.StoreBadToken(token);
                    break;
                }
                else if (kind == FormatTokenKind.DataBlockEnd)
                {
                    if (parser.IsStoringTokens)
                    {
                        parser.Tokens.Add(token);
                    }
                    break;
                }
                else if (kind == FormatTokenKind.DataBlockStart)
                {
                    // jump to end of block and continue processing from there..
                    tokenizer.NextDataBlockEnd();
                }
                else if (kind == FormatTokenKind.Number)
                {
                    if (!token.ConvertToNumericalValue()) // cannot convert to number
                    {
                        ErrorCondition = string.Format(
                            Localizer.GetString("TokErrCorruptNumericalValueInStringData"),
                            token.RawValue, DataStartToken.Line, DataStartToken.Column
                        );
                        parser.HandleUnexpectedToken(token);
                        break;
                    }
                    else
                    {
                        switch (tuple)
                        {
                            case 0:
                                {
                                    // File indices count from 1 and are stored from 0, and the int
                                    // cast truncates, so "3 1 2" becomes FaceRecord(2, 0, 1).
                                    // Indices are not checked against the point count.
                                    a = (int)token.NumericalValue - 1;
                                    ++tuple;
                                    break;
                                }
                            case 1:
                                {
                                    b = (int)token.NumericalValue - 1;
                                    ++tuple;
                                    break;
                                }
                            case 2:
                                {
                                    // As with points, a final group of one or two numbers never
                                    // makes a face.
                                    _faces.Add(new FaceRecord(a, b, (int)token.NumericalValue - 1));
                                    tuple = 0;
                                    break;
                                }
                        }

                        if (parser.IsStoringTokens)
                        {
                            token.SpecificKind = FormatTokenKind.Value;
                            parser.Tokens.Add(token);
                        }
                    }
                }
                else
                {
                    badParse = true;
                    token.IsUnexpected = true;

                    ErrorCondition = token.ErrorCondition = string.Format(
                       Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                        token.Kind, token.RawValue, DataStartToken.Line, DataStartToken.Column
                    );

                    parser.StoreBadToken(token);
                    break;
                }
            }

            var ret = !badParse;

            return ret;
        }

        private bool ReadColors(FormatReader reader, FormatToken dataToken)
        {
            // A repeated COLOURS block replaces the earlier colours.
            if (_colors.Count != 0)
            {
                _colors.Clear();
            }

            var parser = reader.Parser;
            var tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
            {
                return false;
            }

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordColorsBlock;
            var dataStartToken = tokenizer.Next();

            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(dataStartToken);
            }

            bool badParse = false;

            FormatToken token;
            while (true)
            {
                token = tokenizer.Next();

                var kind = token.Kind;
                if (kind == FormatTokenKind.EOF)
                {
                    badParse = true;
                    token.IsUnexpected = true;
                    ErrorCondition = token.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                    parser.StoreBadToken(token);
                    break;
                }
                else if (kind == FormatTokenKind.DataBlockEnd)
                {
                    if (parser.IsStoringTokens)
                    {
                        parser.Tokens.Add(token);
                    }
                    break;
                }
                else if (kind == FormatTokenKind.DataBlockStart)
                {
                    // jump to end of block and continue processing from there..
                    tokenizer.NextDataBlockEnd();
                }
                else if (kind == FormatTokenKind.Word ||
                         kind == FormatTokenKind.Number ||
                         kind == FormatTokenKind.QuotedString)
                {
                    // A token that cannot be taken as a string is handed to the parser and ends
                    // the loop without setting badParse, so the colours read so far stand and the
                    // method returns true.
                    if (!token.IsKindStringConvertible)
                    {
                        ErrorCondition = string.Format(
                            Localizer.GetString("TokErrCorruptColorValueInStringData"),
                            token.RawValue, DataStartToken.Line, DataStartToken.Column
                        );

                        parser.HandleUnexpectedToken(token);
                        break;
                    }
                    else
                    {
                        _colors.Add(token.RawValue);

                        if (parser.IsStoringTokens)
                        {
                            token.SpecificKind = FormatTokenKind.Value;
                            parser.Tokens.Add(token);
                        }
                    }
                }
                else
                {
                    badParse = true;
                    token.IsUnexpected = true;

                    ErrorCondition = token.ErrorCondition = string.Format(
                       Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                        token.Kind, token.RawValue, DataStartToken.Line, DataStartToken.Column
                    );

                    parser.StoreBadToken(token);
                    break;
                }
            }

            var ret = !badParse;

            return ret;
        }

        private bool ReadInput(FormatReader reader, FormatToken dataToken)
        {
            // Model names are cleared here and again by ReadModels, so only the last MODELS block
            // survives.
            if (_modelNames.Count != 0)
            {
                _modelNames.Clear();
            }

            var parser = reader.Parser;
            var tokenizer = parser.Tokenizer;

            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
            {
                return false;
            }

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordInputBlock;
            var dataStartToken = tokenizer.Next();

            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(dataStartToken);
            }

            bool badParse = false;
            // Holds the result of the latest key-value hand-off; null means the parser did not
            // produce a value.
            FormatToken keyValToken = null;

            FormatToken token;
            while (true)
            {
                token = tokenizer.Next();

                var kind = token.Kind;
                if (kind == FormatTokenKind.EOF)
                {
                    badParse = true;
                    token.IsUnexpected = true;
                    ErrorCondition = token.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                    parser.StoreBadToken(token);
                    break;
                }
                else if (kind == FormatTokenKind.DataBlockEnd)
                {
                    if (parser.IsStoringTokens)
                    {
                        parser.Tokens.Add(token);
                    }
                    break;
                }
                else if (kind == FormatTokenKind.DataBlockStart)
                {
                    // jump to end of block and continue processing from there..
                    tokenizer.NextDataBlockEnd();
                }
                else if (kind == FormatTokenKind.Word)
                {
                    // Words not listed here match no case and are skipped without being recorded
                    // as errors.
                    switch (token.RawValue.ToUpperInvariant())
                    {
                        case "PRESERVE_STRINGS":
                            // When the hand-off returns null, both the option and its Read flag
                            // keep their earlier values.
                            keyValToken = parser.HandOffKeyValPairKeywordComplexBoolean(
                                token, FormatTokenKind.KeyValPairPreserveStrings
                            );
                            if (keyValToken != null)
                            {
                                PreserveStrings = keyValToken.BooleanValue;
                                ReadPreserveStrings = true;
                            }
                            break;

                        case "REMOVE_BUBBLES":
                            keyValToken = parser.HandOffKeyValPairKeywordComplexBoolean(
                                token, FormatTokenKind.KeyValPairRemoveBubbles
                            );
                            if (keyValToken != null)
                            {
                                RemoveBubbles = keyValToken.BooleanValue;
                                ReadRemoveBubbles = true;
                            }
                            break;

                        case "WEED_TIN":
                            keyValToken = parser.HandOffKeyValPairKeywordComplexBoolean(
                                token, FormatTokenKind.KeyValPairWeedTin
                            );
                            if (keyValToken != null)
                            {
                                WeedTin = keyValToken.BooleanValue;
                                ReadWeedTin = true;
                            }
                            break;

                        case "TRIANGLE_DATA":
                            keyValToken = parser.HandOffKeyValPairKeywordComplexBoolean(
                                token, FormatTokenKind.KeyValPairTriangleData
                            );
                            if (keyValToken != null)
                            {
                                TriangleData = keyValToken.BooleanValue;
                                ReadTriangleData = true;
                            }
                            break;

                        case "SORT_TIN":
                            keyValToken = parser.HandOffKeyValPairKeywordComplexBoolean(
                                token, FormatTokenKind.KeyValPairSortTin
                            );
                            if (keyValToken != null)
                            {
                                SortTin = keyValToken.BooleanValue;
                                ReadSortTin = true;
                            }
                            break;

                        case "CELL_METHOD":
                            keyValToken = parser.HandOffKeyValPairKeywordComplexBoolean(
                                token, FormatTokenKind.KeyValPairCellMethod
                            );
                            if (keyValToken != null)
                            {
                                CellMethod = keyValToken.BooleanValue;
                                ReadCellMethod = true;
                            }
                            break;

                        case "VIEW_NAME":
                            // The view name goes through a hand-off that accepts any
                            // string-convertible value, rather than a boolean one, and keeps the
                            // token's raw text.
                            keyValToken = parser.HandOffKeyValPairKeywordStringConvertible(
                                token, FormatTokenKind.KeyValPairViewName
                            );
                            if (keyValToken != null)
                            {
                                ViewName = keyValToken.RawValue;
                                ReadViewName = true;
                            }
                            break;

                        case "MODELS":
                            // A failed MODELS block jumps past the loop with badParse still false,
                            // so ReadInput still returns true and Read then sets UseInputData.
                            if (!ReadModels(reader, token))
                            {
                                token.IsUnexpected = true;
                                token.ErrorCondition = string.Format(
                                    Localizer.GetString("TokErrFailedToReadStringData"),
                                    DataStartToken.Line,
                                    DataStartToken.Column
                                );
                                goto StopReading;
                            }
                            break;
                    }
                }
                else
                {
                    badParse = true;
                    token.IsUnexpected = true;

                    ErrorCondition = token.ErrorCondition = string.Format(
                       Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                        token.Kind, token.RawValue, DataStartToken.Line, DataStartToken.Column
                    );

                    parser.StoreBadToken(token);
                    break;
                }
            }

        // Only the non-word-token and EOF paths set badParse; every other exit counts as success.
        StopReading:

            var ret = !badParse;

            return ret;
        }

        private bool ReadModels(FormatReader reader, FormatToken dataToken)
        {
            if (_modelNames.Count != 0)
            {
                _modelNames.Clear();
            }

            var parser = reader.Parser;
            var tokenizer = parser.Tokenizer;

            // MODELS needs its own "{" after the keyword, or nothing is consumed and the method
            // returns false.
            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
            {
                return false;
            }

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordModelsBlock;
            var dataStartToken = tokenizer.Next();

            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(dataStartToken);
            }

            bool badParse = false;

            FormatToken token;
            while (true)
            {
                token = tokenizer.Next();

                var kind = token.Kind;
                if (kind == FormatTokenKind.EOF)
                {
                    badParse = true;
                    token.IsUnexpected = true;
                    ErrorCondition = token.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                    parser.StoreBadToken(token);
                    break;
                }
                else if (kind == FormatTokenKind.DataBlockEnd)
                {
                    if (parser.IsStoringTokens)
                    {
                        parser.Tokens.Add(token);
                    }
                    break;
                }
                else if (kind == FormatTokenKind.DataBlockStart)
                {
                    // jump to end of block and continue processing from there..
                    tokenizer.NextDataBlockEnd();
                }
                else if (kind == FormatTokenKind.Word ||
                         kind == FormatTokenKind.QuotedString)
                {
                    // Each word or quoted string becomes one model name, in file order.
                    _modelNames.Add(token.RawValue);

                    if (parser.IsStoringTokens)
                    {
                        token.SpecificKind = FormatTokenKind.Value;
                        parser.Tokens.Add(token);
                    }
                }
                else
                {
                    // Numbers and other token kinds are not accepted as model names and fail the
                    // block.
                    badParse = true;
                    token.IsUnexpected = true;

                    ErrorCondition = token.ErrorCondition = string.Format(
                       Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                        token.Kind, token.RawValue, DataStartToken.Line, DataStartToken.Column
                    );

                    parser.StoreBadToken(token);
                    break;
                }
            }

            var ret = !badParse;

            return ret;
        }

        public override Vec3D GetCoordinate(int index)
        {
            // There is no bounds check here; the list indexer throws for an out-of-range index.
            return _points[index];
        }

        public override double[] GetCoordinateArray()
        {
            // The array is flat, with three slots per point: two points give [x0, y0, z0, x1, y1,
            // z1], and j advances by 3 to stay at 3 × i.
            var arr = new double[_points.Count * 3];

            for (int i = 0, j = 0; i < _points.Count; i++)
            {
                arr[j] = _points[i].X;
                arr[j + 1] = _points[i].Y;
                arr[j + 2] = _points[i].Z;
                j += 3;
            }
            return arr;
        }

        public override double[] GetCoordinateArray(double defaultZ)
        {
            var arr = new double[_points.Count * 3];

            for (int i = 0, j = 0; i < _points.Count; i++)
            {
                var z = _points[i].Z;

                // Only an elevation exactly equal to the element's NullValue is replaced: with
                // NullValue -999 and defaultZ 0, the point (5, 6, -999) is written as 5, 6, 0.
                if (z == NullValue)
                {
                    z = defaultZ;
                }

                arr[j] = _points[i].X;
                arr[j + 1] = _points[i].Y;
                arr[j + 2] = z;
                j += 3;
            }
            return arr;
        }

        public override bool CanBuild(BuildTargetType target)
        {
            // The checks run in order and the first failure sets ErrorCondition; the build target
            // is not consulted. Three points, one face and no colours pass, while two colours for
            // one face fail.
            if (_points.Count < 3)
            {
                ErrorCondition = Localizer.GetString("ElmErrStringFewerThanThreeRecords");
                return false;
            }

            if (_faces.Count == 0)
            {
                ErrorCondition = Localizer.GetString("ElmErrTinHasNoFaces");
                return false;
            }

            // Colours are optional, but when present there must be exactly one per face.
            if (_colors.Count != 0 && _colors.Count != _faces.Count)
            {
                ErrorCondition = Localizer.GetString("ElmErrTinColorFaceCountMismatch");
                return false;
            }

            return true;
        }

        // this is used for debugging purposes - not really meant for end-user consumption
        public override string AsString()
        {
            // Extends the base debug dump with the INPUT options, their Read flags, model names,
            // points and faces.
            var builder = new StringBuilder();
            builder.Append(base.AsString());

            builder.AppendFormat("UseInputData : {0}\n", UseInputData);
            builder.AppendFormat("PreserveStrings : {0} (read:{1})\n", PreserveStrings, ReadPreserveStrings);
            builder.AppendFormat("RemoveBubbles : {0} (read:{1})\n", RemoveBubbles, ReadRemoveBubbles);
            builder.AppendFormat("WeedTin : {0} (read:{1})\n", WeedTin, ReadWeedTin);
            builder.AppendFormat("TriangleData : {0} (read:{1})\n", TriangleData, ReadTriangleData);
            builder.AppendFormat("SortTin : {0} (read:{1})\n", SortTin, ReadSortTin);
            builder.AppendFormat("CellMethod : {0} (read:{1})\n", CellMethod, ReadCellMethod);
            builder.AppendFormat("ViewName : {0} (read:{1})\n", ViewName, ReadViewName);

            if (_modelNames.Count != 0)
            {
                builder.Append("\nModels:\n");

                for (int i = 0; i < _modelNames.Count; i++)
                {
                    builder.AppendFormat("{0}: {1}\n", i, _modelNames[i]);
                }
            }

            builder.Append("\nPoints:\n");
            for (int i = 0; i < _points.Count; i++)
            {
                var pt = _points[i];
                builder.AppendFormat("{0}: {1}, {2}, {3}\n", i, pt.X, pt.Y, pt.Z);
            }

            builder.Append("\nFaces:\n");
            // Colours are printed beside faces only when there is one per face; otherwise the
            // faces are listed alone.
            if (_colors.Count != 0 && _colors.Count == _faces.Count)
            {
                for (int i = 0; i < _faces.Count; i++)
                {
                    var f = _faces[i];
                    builder.AppendFormat(
                        "{0}: {1}, {2}, {3}, Color:[{4}]\n", 
                        i, f.IndexA, f.IndexB, f.IndexC, _colors[i]
                    );
                }
            }
            else
            {
                for (int i = 0; i < _faces.Count; i++)
                {
                    var f = _faces[i];
                    builder.AppendFormat("{0}: {1}, {2}, {3}\n", i, f.IndexA, f.IndexB, f.IndexC);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// One triangle given as three zero-based indices into Points.
        /// </summary>
        public struct FaceRecord
        {
            public int IndexA;
            public int IndexB;
            public int IndexC;

            public FaceRecord(int a, int b, int c)
            {
                IndexA = a;
                IndexB = b;
                IndexC = c;
            }
        }
    }
}

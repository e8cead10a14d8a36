using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;
using System;
using System.Collections.Generic;
using System.Text;

namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// Represents a super string (composite polyline) as defined in a 12d's String model. Its
    /// vertices come from a DATA_2D block (plan positions sharing the elevation Z) or a DATA_3D
    /// block; CLOSED adds the segment from the last vertex back to the first, and the segment
    /// visibility flags hide single segments. Every other per-vertex or per-segment block is
    /// skipped.
    /// </summary>
    public class StringSuper : StringElement
    {
        #region Member attributes

        /// <summary>
        /// Vertices in file order; DATA_2D vertices carry Z as their elevation.
        /// </summary>
        private List<Vec3D> _records;

        /// <summary>
        /// One flag per segment from SEGMENT_VISIBLE_DATA; empty when the file gives none.
        /// </summary>
        private List<bool> _segmentVisibility;

        /// <summary>
        /// Dimension of the last data block read: 2 for DATA_2D, 3 for DATA_3D.
        /// </summary>
        private int _readDimension;

        #endregion // Member attributes

        #region Public properties

        public bool ReadZ { get; set; }

        /// <summary>
        /// Elevation of the DATA_2D vertices.
        /// </summary>
        public double Z { get; set; }

        public bool ReadClosed { get; set; }

        public bool Closed { get; set; }

        /// <summary>
        /// Visibility of the segments that SEGMENT_VISIBLE_DATA leaves out (SEGMENT_VISIBLE_VALUE);
        /// visible when not given.
        /// </summary>
        public bool SegmentVisibleValue { get; set; }

        public IList<Vec3D> Records
        {
            get { return _records; }
        }

        public IList<bool> SegmentVisibility
        {
            get { return _segmentVisibility; }
        }

        /// <summary>
        /// Number of segments: one less than the vertices, plus the closing one when Closed.
        /// </summary>
        public int SegmentCount
        {
            get
            {
                if (_records.Count < 2)
                    return 0;

                return Closed ? _records.Count : _records.Count - 1;
            }
        }

        /// <summary>
        /// The vertex runs joined by visible segments, in file order. With every segment visible
        /// this is one run holding all vertices (the closing segment is implied by Closed); a
        /// hidden segment splits the string, and on a closed string the run that crosses the
        /// first vertex is joined across it. A vertex touching no visible segment is left out.
        /// </summary>
        public IList<IList<Vec3D>> VisibleSegments
        {
            get
            {
                var paths = new List<IList<Vec3D>>();
                int segmentCount = SegmentCount;
                if (segmentCount == 0)
                    return paths;

                int firstHidden = -1;
                for (int i = 0; i < segmentCount; i++)
                {
                    if (!IsSegmentVisible(i))
                    {
                        firstHidden = i;
                        break;
                    }
                }

                if (firstHidden == -1)
                {
                    paths.Add(new List<Vec3D>(_records));
                    return paths;
                }

                // Start after a hidden segment so that, on a closed string, no run is cut at the
                // first vertex.
                int start = Closed ? firstHidden + 1 : 0;
                List<Vec3D> path = null;
                for (int n = 0; n < segmentCount; n++)
                {
                    int segment = (start + n) % segmentCount;
                    if (IsSegmentVisible(segment))
                    {
                        if (path == null)
                        {
                            path = new List<Vec3D> { _records[segment] };
                            paths.Add(path);
                        }

                        path.Add(_records[(segment + 1) % _records.Count]);
                    }
                    else
                    {
                        path = null;
                    }
                }

                return paths;
            }
        }

        public override StringElementType ElementType
        {
            get { return StringElementType.Super; }
        }

        public override bool IsSupported
        {
            get { return true; }
        }

        public override bool IsClosed
        {
            get { return Closed; }
        }

        public override int RecordCount
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// Null when there are no records; otherwise a box grown over every vertex.
        /// </summary>
        public override Boundary Boundary2D
        {
            get
            {
                if (_records.Count == 0)
                    return null;

                Boundary bounds = new Boundary();
                foreach (Vec3D record in _records)
                {
                    bounds.Apply(record);
                }

                return bounds;
            }
        }

        #endregion // Public properties

        #region Construction, destruction, and cleanup

        public StringSuper() : base()
        {
            Initialize();
        }

        public StringSuper(string name, FormatToken start, FormatToken end, double nullValue, BreaklineType breaklineType,
            string colorName, string styleName) : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
            Initialize();
        }

        private void Initialize()
        {
            _records = new List<Vec3D>();
            _segmentVisibility = new List<bool>();
            SegmentVisibleValue = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    _records.Clear();
                    _records = null;
                    _segmentVisibility.Clear();
                    _segmentVisibility = null;
                }

                base.Dispose(disposing);
            }

            Disposed = true;
        }

        public override void Cleanup()
        {
            _records.Clear();
            _segmentVisibility.Clear();

            base.Cleanup();
        }

        #endregion // Construction, destruction, and cleanup

        #region Reading

        /// <summary>
        /// Reads the tokens between DataStartToken and DataEndToken, then reports whether the
        /// result can be built for buildTarget.
        /// </summary>
        public override bool Read(FormatReader reader, BuildTargetType buildTarget)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            // Tokenize within the string block.
            tokenizer.Start(DataStartToken, DataEndToken);

            // Record the 12d default string element value.
            Z = parser.DefaultZValue;

            FormatToken token = null;
            FormatToken newToken = null;

            bool reading = true;
            while (reading)
            {
                token = tokenizer.NextWithinDepth();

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

                    case FormatTokenKind.Word:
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

                            case "Z":
                                newToken = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairZ);
                                if (newToken != null)
                                {
                                    Z = newToken.NumericalValue;
                                    ReadZ = true;
                                }
                                break;

                            case "CLOSED":
                                newToken = parser.HandOffKeyValPairKeywordComplexBoolean(token, FormatTokenKind.KeyValPairClosed);
                                if (newToken != null)
                                {
                                    Closed = newToken.BooleanValue;
                                    ReadClosed = true;
                                }
                                break;

                            case "SEGMENT_VISIBLE_VALUE":
                                newToken = parser.HandOffKeyValPairKeywordComplexBoolean(token, FormatTokenKind.KeyValPairSegmentVisibleValue);
                                if (newToken != null)
                                {
                                    SegmentVisibleValue = newToken.BooleanValue;
                                }
                                break;

                            // Values that are read and not kept.
                            case "VERTEX_VISIBLE_VALUE":
                                parser.HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairVertexVisibleValue);
                                break;
                            case "VERTEX_TINABLE_VALUE":
                                parser.HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairVertexTinableValue);
                                break;
                            case "SEGMENT_TINABLE_VALUE":
                                parser.HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairSegmentTinableValue);
                                break;
                            case "VERTEX_TEXT_VALUE":
                                parser.HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairVertexTextValue);
                                break;
                            case "SEGMENT_TEXT_VALUE":
                                parser.HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairSegmentTextValue);
                                break;
                            case "DIAMETER_VALUE":
                                parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairDiameterValue);
                                break;

                            // Blocks that we don't support and ignore.
                            case "INTERVAL":
                            case "SYMBOL_VALUE":
                            case "VERTEX_ANNOTATE_VALUE":
                            case "SEGMENT_ANNOTATE_VALUE":
                            case "CULVERT_VALUE":
                            case "EXTRUDE":
                            case "PROPERTIES":
                            case "RADIUS_DATA":
                            case "MAJOR_DATA":
                            case "DIAMETER_DATA":
                            case "CULVERT_DATA":
                            case "POINT_DATA":
                            case "COLOUR_DATA":
                            case "SYMBOL_DATA":
                            case "VERTEX_UID_DATA":
                            case "VERTEX_TEXT_DATA":
                            case "SEGMENT_TEXT_DATA":
                            case "VERTEX_ANNOTATE_DATA":
                            case "SEGMENT_ANNOTATE_DATA":
                            case "VERTEX_ATTRIBUTE_DATA":
                            case "SEGMENT_ATTRIBUTE_DATA":
                            case "VERTEX_TINABLE_DATA":
                            case "SEGMENT_TINABLE_DATA":
                            case "VERTEX_VISIBLE_DATA":
                                parser.HandOffIgnoredBlock();
                                break;

                            // Data blocks; a failed one stops reading the rest of the element.
                            case "DATA_2D":
                                reading = ReadData(reader, token, 2) || FailedData(token);
                                break;
                            case "DATA_3D":
                                reading = ReadData(reader, token, 3) || FailedData(token);
                                break;
                            case "SEGMENT_VISIBLE_DATA":
                                reading = ReadSegmentVisibility(reader, token) || FailedData(token);
                                break;

                            default:
                                token.IsUnexpected = true;
                                token.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    token.RawValue, DataStartToken.Line, DataStartToken.Column);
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

            // DATA_2D vertices take the elevation, whether Z came before or after the block.
            if (_readDimension == 2)
            {
                for (int i = 0; i < _records.Count; i++)
                {
                    _records[i] = new Vec3D(_records[i].X, _records[i].Y, Z);
                }
            }

            return CanBuild(buildTarget);
        }

        /// <summary>
        /// Marks the keyword of a data block that could not be read; always false.
        /// </summary>
        private bool FailedData(FormatToken token)
        {
            token.IsUnexpected = true;
            token.ErrorCondition = string.Format(Localizer.GetString("TokErrFailedToReadStringData"),
                DataStartToken.Line, DataStartToken.Column);
            return false;
        }

        /// <summary>
        /// Reads numbers in groups of dimension (x y, or x y z) until the block end, replacing any
        /// vertices read before. Returns false when no block start follows, or on EOF or a bad
        /// token; an unfinished group at the end is dropped.
        /// </summary>
        private bool ReadData(FormatReader reader, FormatToken dataToken, int dimension)
        {
            _records.Clear();
            _readDimension = dimension;

            double[] values = new double[3];
            int state = 0;

            return ReadNumberBlock(reader, dataToken, token =>
            {
                if (!token.ConvertToNumericalValue())
                {
                    ErrorCondition = string.Format(Localizer.GetString("TokErrCorruptNumericalValueInStringData"),
                        token.RawValue, DataStartToken.Line, DataStartToken.Column);
                    return false;
                }

                values[state++] = token.NumericalValue;
                if (state == dimension)
                {
                    _records.Add(new Vec3D(values[0], values[1], values[2]));
                    state = 0;
                }
                return true;
            });
        }

        /// <summary>
        /// Reads one 0/1 flag per segment, replacing the flags read before.
        /// </summary>
        private bool ReadSegmentVisibility(FormatReader reader, FormatToken dataToken)
        {
            _segmentVisibility.Clear();

            return ReadNumberBlock(reader, dataToken, token =>
            {
                if (!token.ConvertToBooleanValue())
                {
                    ErrorCondition = Localizer.GetString("TokErrCorruptBooleanValueInStringData");
                    return false;
                }

                _segmentVisibility.Add(token.BooleanValue);
                return true;
            });
        }

        /// <summary>
        /// Reads the block after dataToken, handing every number token to store in order; store
        /// converts it and returns false when it cannot. Returns false when no block start
        /// follows, or on EOF, a token that is not a number or one that store refuses.
        /// </summary>
        private bool ReadNumberBlock(FormatReader reader, FormatToken dataToken, Func<FormatToken, bool> store)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;

            // Verify that the data block start exists. If it is absent, we are not at the data block.
            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
            {
                return false;
            }

            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordDataBlock;
            FormatToken openToken = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(openToken);
            }

            bool hasReadError = false;
            FormatToken token;

            bool reading = true;
            while (reading)
            {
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

                    // Nested blocks are skipped.
                    case FormatTokenKind.DataBlockStart:
                        tokenizer.NextDataBlockEnd();
                        break;

                    case FormatTokenKind.Number:
                        if (!store(token))
                        {
                            hasReadError = true;
                            parser.HandleUnexpectedToken(token, ErrorCondition);
                            reading = false;
                            break;
                        }

                        if (parser.IsStoringTokens)
                        {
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
            return _records[index];
        }

        /// <summary>
        /// The flag of SEGMENT_VISIBLE_DATA for the segment; SegmentVisibleValue when the file
        /// gives no flag for it.
        /// </summary>
        private bool IsSegmentVisible(int index)
        {
            return index < _segmentVisibility.Count ? _segmentVisibility[index] : SegmentVisibleValue;
        }

        #endregion // Coordinate getters

        #region String methods

        /// <summary>
        /// Also sets ErrorCondition to the reason when the string cannot be built; a target not
        /// listed here always gives false.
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
                    // Point breaklines need no segment.
                    if (Breakline == BreaklineType.Point)
                        return true;
                    break;

                case BuildTargetType.Dynamite:
                    break;

                default:
                    return false;
            }

            // Fewer than 2 records; a minimum of 2 records is a line element.
            if (_records.Count < 2)
            {
                ErrorCondition = Localizer.GetString("ElmErrStringFewerThanTwoRecords");
                return false;
            }

            // Closing two points gives the same segment twice.
            if (Closed && _records.Count == 2)
            {
                ErrorCondition = Localizer.GetString("ElmErrStringClosedTwoPoints");
                return false;
            }

            // Segment flags, when given, must cover every segment.
            if (_segmentVisibility.Count != 0 && _segmentVisibility.Count != SegmentCount)
            {
                ErrorCondition = Localizer.GetString("ElmErrStringHasSegmentVisibleDataMismatch");
                return false;
            }

            if (VisibleSegments.Count == 0)
            {
                ErrorCondition = Localizer.GetString("ElmErrStringHasNoVisibleSegments");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds the elevation, closed flag, segment flags and one line per record.
        /// </summary>
        public override string AsString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(base.AsString());
            builder.AppendFormat("Z : {0} (read:{1})\n", Z, ReadZ);
            builder.AppendFormat("Closed : {0} (read:{1})\n", Closed, ReadClosed);
            builder.AppendFormat("SegmentVisibleValue : {0}\n", SegmentVisibleValue);
            builder.AppendFormat("SegmentVisibility : {0}\n", string.Join(" ", _segmentVisibility.ConvertAll(flag => flag ? "1" : "0").ToArray()));
            builder.Append("\nRecords:\n");
            for (int i = 0; i < _records.Count; i++)
            {
                Vec3D record = _records[i];
                builder.AppendFormat("{0}: {1}, {2}, {3}\n", i, record.X, record.Y, record.Z);
            }

            return builder.ToString();
        }

        #endregion // String methods
    }
}

/*
 * Holds one arc element read from a string dataset: its centre, start point, end point, radius and
 * an optional interval. Read walks the element's token range, passes common keywords to the base
 * element and collects centre, start and end keys into local values. Each Z defaults to the
 * parser's default Z value. Center, Start and End are assigned only when all six X and Y keys and
 * RADIUS were found; otherwise an error is set and false returned. Boundary2D then boxes those
 * points together with the full circle of radius |Radius|.
 */
using System;
using System.Linq;
using System.Text;
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// Build support does not depend on the data or the target: CanBuild is always true, and
    /// missing data shows up only in Read's result.
    /// </summary>
    public class StringArc : StringElement
    {
        /// <summary>
        /// These three points are set only by a Read that finds every required key; a failed Read
        /// leaves them as they were.
        /// </summary>
        public Vec3D Center { get; set; }
        public Vec3D Start { get; set; }
        public Vec3D End { get; set; }

        /// <summary>
        /// ReadRadius is set together with Radius when the RADIUS key yields a number, and is not
        /// reset at the start of Read.
        /// </summary>
        public bool ReadRadius { get; set; }
        public double Radius { get; set; }
        public bool ReadInterval { get; set; }
        public double Interval { get; set; }

        public override StringElementType ElementType
        {
            get { return StringElementType.Arc; }
        }

        public override bool IsSupported
        {
            get { return true; }
        }

        public override Ignytion.Math.Geometry2D.Boundary Boundary2D
        {
            get
            {
                Ignytion.Math.Geometry2D.Boundary b = new Ignytion.Math.Geometry2D.Boundary();
                // The boundary covers the centre, start and end, and the full circle's box so
                // that the arc's sweep is always contained.
                b.Apply(Center);
                b.Apply(Start);
                b.Apply(End);
                // Math.Abs gives the same box for a negative Radius; a centre at (10, 20) with
                // Radius -5 adds the corners (5, 15) and (15, 25).
                double r = System.Math.Abs(Radius);
                b.Apply(new Vec3D(Center.X - r, Center.Y - r, Center.Z));
                b.Apply(new Vec3D(Center.X + r, Center.Y + r, Center.Z));
                return b;
            }
        }

        public StringArc()
            : base()
        {
            this.Initialize();
        }

        public StringArc(
            string name,
            FormatToken start, FormatToken end,
            double nullValue,
            BreaklineType breaklineType,
            string colorName, string styleName)
            : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
            this.Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// The arc owns no lists of its own, so disposal only forwards to the base and sets the
        /// flag once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.Disposed)
            {
                base.Dispose(disposing);

                this.Disposed = true;
            }
        }

        public override void Cleanup()
        {
            base.Cleanup();
        }

        /// <summary>
        /// Unlike the alignment reader, this loop also ends at a block end token and skips nested
        /// blocks. Unknown words and token kinds are stored as bad tokens without stopping the
        /// read. The result reflects only whether the required keys were found; buildTarget is not
        /// used.
        /// </summary>
        public override bool Read(FormatReader reader, BuildTargetType buildTarget)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer lexer = parser.Tokenizer;
            lexer.Start(this.DataStartToken, this.DataEndToken);

            FormatToken currentToken = null;
            FormatToken kvNumberToken = null;

            // Z values start at the parser's default Z, so a missing ZCENTRE, ZSTART or ZEND is
            // not an error; with default Z 0 and XSTART 5, YSTART 6, Start becomes (5, 6, 0).
            double cX = 0.0,
                   cY = 0.0,
                   cZ = parser.DefaultZValue,
                   sX = 0.0,
                   sY = 0.0,
                   sZ = parser.DefaultZValue,
                   eX = 0.0,
                   eY = 0.0,
                   eZ = parser.DefaultZValue;

            // One flag per required key; the Z keys have none because they always have a default.
            bool gotCx = false,
                 gotCy = false,
                 gotSx = false,
                 gotSy = false,
                 gotEx = false,
                 gotEy = false,
                 gotRadius = false;

            // handle each token independently
            for (; ; )
            {
                currentToken = lexer.NextWithinDepth();
                switch (currentToken.Kind)
                {
                    case FormatTokenKind.EOF:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(currentToken);
                        goto LOOP_EXIT_LABEL;

                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(currentToken);
                        goto LOOP_EXIT_LABEL;

                    case FormatTokenKind.DataBlockStart:
                        // Nested blocks are passed to NextDataBlockEnd and none of their content
                        // is read as arc data.
                        lexer.NextDataBlockEnd();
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
                                this.ReadBaseToken(currentToken, parser, tokenUpper);
                                break;

                            case "INTERVAL":
                                kvNumberToken = parser.HandOffKeyValPairKeywordNumber(currentToken, FormatTokenKind.KeyValPairInterval);
                                if (kvNumberToken != null)
                                {
                                    this.Interval = kvNumberToken.NumericalValue;
                                    this.ReadInterval = true;
                                }
                                break;

                            case "RADIUS":
                                kvNumberToken = parser.HandOffKeyValPairKeywordNumber(currentToken, FormatTokenKind.KeyValPairRadius);
                                if (kvNumberToken != null)
                                {
                                    this.Radius = kvNumberToken.NumericalValue;
                                    // Radius is written to the element right away, so it keeps the
                                    // new value even if the read later fails for a missing
                                    // coordinate.
                                    gotRadius = this.ReadRadius = true;
                                }
                                break;

                            case "XCENTRE":
                                kvNumberToken = parser.HandOffKeyValPairKeywordNumber(currentToken, FormatTokenKind.KeyValPairCenterX);
                                if (kvNumberToken != null)
                                {
                                    cX = kvNumberToken.NumericalValue;
                                    gotCx = true;
                                }
                                break;

                            case "YCENTRE":
                                kvNumberToken = parser.HandOffKeyValPairKeywordNumber(currentToken, FormatTokenKind.KeyValPairCenterY);
                                if (kvNumberToken != null)
                                {
                                    cY = kvNumberToken.NumericalValue;
                                    gotCy = true;
                                }
                                break;

                            case "ZCENTRE":
                                kvNumberToken = parser.HandOffKeyValPairKeywordNumber(currentToken, FormatTokenKind.KeyValPairCenterZ);
                                // A Z key that yields no number leaves the default in place rather
                                // than failing the read.
                                if (kvNumberToken != null)
                                    cZ = kvNumberToken.NumericalValue;
                                break;

                            case "XSTART":
                                kvNumberToken = parser.HandOffKeyValPairKeywordNumber(currentToken, FormatTokenKind.KeyValPairStartX);
                                if (kvNumberToken != null)
                                {
                                    sX = kvNumberToken.NumericalValue;
                                    gotSx = true;
                                }
                                break;

                            case "YSTART":
                                kvNumberToken = parser.HandOffKeyValPairKeywordNumber(currentToken, FormatTokenKind.KeyValPairStartY);
                                if (kvNumberToken != null)
                                {
                                    sY = kvNumberToken.NumericalValue;
                                    gotSy = true;
                                }
                                break;

                            case "ZSTART":
                                kvNumberToken = parser.HandOffKeyValPairKeywordNumber(currentToken, FormatTokenKind.KeyValPairStartZ);
                                if (kvNumberToken != null)
                                    sZ = kvNumberToken.NumericalValue;
                                break;

                            case "XEND":
                                kvNumberToken = parser.HandOffKeyValPairKeywordNumber(currentToken, FormatTokenKind.KeyValPairEndX);
                                if (kvNumberToken != null)
                                {
                                    eX = kvNumberToken.NumericalValue;
                                    gotEx = true;
                                }
                                break;

                            case "YEND":
                                kvNumberToken = parser.HandOffKeyValPairKeywordNumber(currentToken, FormatTokenKind.KeyValPairEndY);
                                if (kvNumberToken != null)
                                {
                                    eY = kvNumberToken.NumericalValue;
                                    gotEy = true;
                                }
                                break;

                            case "ZEND":
                                kvNumberToken = parser.HandOffKeyValPairKeywordNumber(currentToken, FormatTokenKind.KeyValPairEndZ);
                                if (kvNumberToken != null)
                                    eZ = kvNumberToken.NumericalValue;
                                break;


                            default:
                                currentToken.IsUnexpected = true;
                                currentToken.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedWordInString"), currentToken.RawValue, this.DataStartToken.Line, this.DataStartToken.Column);
                                parser.StoreBadToken(currentToken);
                                break;
                        }
                        break;

                    default:
                        currentToken.IsUnexpected = true;
                        currentToken.ErrorCondition = string.Format(Localizer.GetString("TokErrUnrecognizedTokenInString"), currentToken.Kind, currentToken.RawValue, this.DataStartToken.Line, this.DataStartToken.Column);
                        parser.StoreBadToken(currentToken);
                        break;
                }
            }

        LOOP_EXIT_LABEL: ;

            lexer.Stop();

            // Missing any one of the six X and Y values or the radius fails the read; a repeated
            // key simply overwrites its earlier value.
            if (!gotCx || !gotCy || !gotSx || !gotSy || !gotEx || !gotEy || !gotRadius)
            {
                this.ErrorCondition = Localizer.GetString("ElmErrArcHasMissingData");
                return false;
            }

            // The points are built only here, after every required value has been checked.
            this.Start = new Vec3D(sX, sY, sZ);
            this.End = new Vec3D(eX, eY, eZ);
            this.Center = new Vec3D(cX, cY, cZ);

            return true;
        }

        /// <summary>
        /// True for every target, with no check of the read data.
        /// </summary>
        public override bool CanBuild(BuildTargetType target)
        {
            return true;
        }

        /// <summary>
        /// Prints the points as they are stored, so after a failed first Read they hold whatever
        /// values they had before it.
        /// </summary>
        public override string AsString()
        {
            StringBuilder str = new StringBuilder();

            str.Append(base.AsString());

            str.AppendFormat("Radius : {0} (read:{1})\n", this.Radius, this.ReadRadius);

            str.AppendFormat("Interval : {0} (read:{1})\n", this.Interval, this.ReadInterval);

            str.AppendFormat("Center : {0}, {1}, {2}\n", this.Center.X, this.Center.Y, this.Center.Z);

            str.AppendFormat("Start : {0}, {1}, {2}\n", this.Start.X, this.Start.Y, this.Start.Z);
            
            str.AppendFormat("End : {0}, {1}, {2}\n", this.End.X, this.End.Y, this.End.Z);
            
            return str.ToString();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;
using Ignytion.Math.Graphics;

namespace Autodesk.CALNORO.Data.TwelveD
{
#region - 12d model / string objects

    //----------------------------- 12d - String3D ------------------------------------------
    /// <summary>
    /// Represents the STRING3D element type in a 12D FormatFile StringList.
    /// </summary>
    public class String3D : StringElement
    {

        #region - Internal Fields -
        /// <summary>
        /// Points in file order, with one entry per X,Y,Z triplet of the DATA block; a closed
        /// string repeats its first point as the last entry.
        /// </summary>
        private List<Vec3D> _records;
        #endregion

        #region - Public Properties -
        /// <summary>
        /// A read-only collection representing all the data records in the STRING3D element.
        /// </summary>
        public IList<Vec3D> Records
        {
            get { return this._records; }
        }
        #endregion

        #region - Overridden Public Properties -
        /// <summary>
        /// Identifies the type of this StringElement; immutable.
        /// </summary>
        public override StringElementType ElementType
        {
            get { return StringElementType.String3D; }
        }

        /// <summary>
        /// True if this string element is supported by Dynamite.
        /// </summary>
        public override bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// True if the String3D StringElement is formed into a closed polyline.
        /// </summary>
        public override bool IsClosed
        {
            get
            {
                // Fewer than two points can never close, which also keeps the index of the last
                // entry valid for the comparison below.
                if (this._records.Count < 2)
                    return false;
            
                // All three coordinates must match exactly; a last point that differs from the
                // first only in Z leaves the string open. String4D compares X and Y only.
                if (this._records[0].X == this._records[this.Records.Count-1].X &&
                    this._records[0].Y == this._records[this.Records.Count-1].Y &&
                   this._records[0].Z == this._records[this.Records.Count - 1].Z)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The number of data records.
        /// </summary>
        public override int RecordCount
        {
            get { return this._records.Count; }
        }

        /// <summary>
        /// Returns the UR XY Coordinates and LL XY Coordinates of the element.
        /// </summary>
        public override Boundary Boundary2D
        {
            get
            {
                // An empty string has no extent, so callers get null rather than an empty
                // boundary.
                if (this._records.Count == 0)
                {
                    return null;
                }
                else
                {
                    Boundary bounds = new Boundary();
                    foreach (Vec3D coord in this._records)
                        bounds.Apply(coord);
                    return bounds;
                }
            }
        }
        #endregion

        #region - Constructors -

        public String3D()
            : base()
        {
            this.Initialize();
        }

        public String3D(
            string name,
            FormatToken start,
            FormatToken end,
            double nullValue,
            BreaklineType breaklineType,
            string colorName,
            string styleName)
            : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
            this.Initialize();
        }

        #endregion

        #region - Initializers -

        /// <summary>
        /// Sets initial values of inherited and new properties.
        /// </summary>
        private void Initialize()
        {
            this._records = new List<Vec3D>();
        }

        #endregion

        #region - Destructor and Dispose -

        /// <summary>
        /// After disposal the record list is null, so every member that reads it throws; Cleanup
        /// empties the list but keeps it usable.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.Disposed)
            {
                if (disposing)
                {
                    // Runs only for explicit disposal; the list is managed memory and is left
                    // alone on the finalizer path.
                    this._records.Clear();
                    this._records = null;
                }

                base.Dispose(disposing);

                // Set after base disposal so a second call does nothing.
                this.Disposed = true;
            }
        }

        #endregion

        #region - Cleanup

        public override void Cleanup()
        {
            this._records.Clear();
            base.Cleanup();
        }

        #endregion

        #region - I/O

        /// <summary>
        /// Reads the element's keywords and data block and reports whether the element
        /// can be built for the given target.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="buildTarget"></param>
        public override bool Read(FormatReader reader, BuildTargetType buildTarget)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;
            // start tokenizer for a 3-depth string element block
            tokenizer.Start(this.DataStartToken, this.DataEndToken);

            FormatToken token = null;
            while (true)
            {
                token = tokenizer.NextWithinDepth();

                switch (token.Kind)
                {
                    case FormatTokenKind.EOF:
                        // Reaching EOF here means the whole element was consumed, so the token is
                        // kept as a normal token and not reported.
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(token);
                        goto out_of_loop;

                    case FormatTokenKind.Word:
                        string keyword = token.RawValue.ToUpperInvariant();
                        switch (keyword)
                        {
                            case "NAME":            // String name
                            case "MODEL":           // Model name
                            case "TIME_CREATED":    // Time the element was first created
                            case "TIME_UPDATED":    // Time the element was last updated
                            case "CHAINAGE":
                            case "WEIGHT":          // Line weight value
                            case "COLOUR":          // Line weight color name
                            case "STYLE":           // Line weight style name
                            case "ID":
                            case "FUNCTION_ID":
                            case "BREAKLINE":       // Breakline identifer value
                            case "DRAWABLES":
                            case "ATTRIBUTES":      // Size of attributes list (items up to the opening ')' or '{') 
                                // Shared StringElement keywords are handled by the base class, so
                                // the same list in String4D must stay in step.
                                this.ReadBaseToken(token, parser, keyword);
                                continue;

                            // Data block item
                            case "DATA":
                                // A DATA keyword whose block cannot be read ends the whole
                                // element; keywords after it are not read.
                                if (this.ReadData(reader, token))
                                    continue;

                                token.IsUnexpected = true;
                                token.ErrorCondition = string.Format(
                                    Localizer.GetString("TokErrFailedToReadStringData"),
                                    this.DataStartToken.Line,
                                    this.DataStartToken.Column);
                                goto out_of_loop;

                            default:
                                token.IsUnexpected = true;
                                token.ErrorCondition = string.Format(
                                    Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    token.RawValue,
                                    this.DataStartToken.Line,
                                    this.DataStartToken.Column);
                                // Unknown keywords are reported but reading carries on, so one odd
                                // keyword does not discard the points.
                                parser.StoreBadToken(token);
                                continue;
                        }

                    default:
                        token.IsUnexpected = true;
                        token.ErrorCondition = string.Format(
                            Localizer.GetString("TokErrUnrecognizedTokenInString"),
                            token.Kind,
                            token.RawValue,
                            this.DataStartToken.Line,
                            this.DataStartToken.Column);
                        parser.StoreBadToken(token);
                        continue;
                }
            }
        out_of_loop:
            tokenizer.Stop();

            // Build checks run even after a failed DATA read, so the result reflects whatever
            // points were stored before the failure.
            return this.CanBuild(buildTarget);
        }

        /// <summary>
        /// Fills the record list from one DATA block and returns false on a missing '{', EOF, or a
        /// token that is not a number. Numbers are taken in groups of three as X, Y, Z.
        /// </summary>
        private bool ReadData(FormatReader reader, FormatToken dataToken)
        {
            // just in case we have 2 DATA sections in the element, readstringdata will be 
            //  called twice, and we have to make sure our data is correct so we clear first
            if (this._records.Count != 0)
                this._records.Clear();

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;
            // datablock must follow DATA keyword immediately
            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            // The keyword token is recast as the DATA block marker so a stored token stream shows
            // it as a block keyword rather than a plain word.
            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordDataBlock;
            FormatToken dataBlockStart = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(dataBlockStart);
            }

            // reading string data is very strict. If we don't encounter only 
            // the right kind of things in the right amounts, we bail out 
            // entirely, tossing this string element

            bool hadError = false;
            // Partial X and Y are kept across loop passes until the third number of the triplet
            // arrives.
            double wX = 0.0;
            double wY = 0.0;
            int comboCount = 0;
            FormatToken token;
            while (true)
            {
                token = tokenizer.Next();

                switch (token.Kind)
                {
                    case FormatTokenKind.EOF:
                        hadError = true;
                        token.IsUnexpected = true;
                        this.ErrorCondition = token.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                        parser.StoreBadToken(token);
                        goto out_of_loop;

                    case FormatTokenKind.DataBlockStart:
                        {
                            // keyword 'DATA' preceeds the datablock... we had to peek for that earlier
                            // so we just eat the '{' and the contents up to '}'
                            tokenizer.NextDataBlockEnd();
                            continue;
                        }

                    case FormatTokenKind.DataBlockEnd:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(token);
                        // A closing '}' with one or two numbers still pending drops them without
                        // error; for example 7 numbers give 2 points and the 7th is discarded.
                        goto out_of_loop;

                    case FormatTokenKind.Number:
                        {
                            // A number that fails conversion stops the read but leaves hadError
                            // false, so ReadData still returns true and the points read so far
                            // stand.
                            if (!token.ConvertToNumericalValue())
                            {
                                this.ErrorCondition = string.Format(
                                    Localizer.GetString("TokErrCorruptNumericalValueInStringData"),
                                    token.RawValue,
                                    this.DataStartToken.Line,
                                    this.DataStartToken.Column);
                                parser.HandleUnexpectedToken(token);
                                goto out_of_loop;
                            }
                            
                            // Only the third number creates a record; for example 1, 2, 3, 4, 5, 6
                            // gives (1,2,3) and (4,5,6).
                            switch(comboCount)
                            {
                            case 0:
                                wX = token.NumericalValue;
                                ++comboCount;
                                break;
                            case 1:
                                wY = token.NumericalValue;
                                ++comboCount;
                                break;
                            case 2:
                                this._records.Add(new Vec3D(wX, wY, token.NumericalValue));
                                comboCount = 0;
                                break;
                            }

                            if (parser.IsStoringTokens)
                            {
                                token.SpecificKind = FormatTokenKind.Value;
                                parser.Tokens.Add(token);
                            }
                        }
                        continue;
                    

                    // Any other token, such as a word, stops the read with failure; the points
                    // added before it remain in the list.
                    default:
                        hadError = true;
                        this.ErrorCondition = string.Format(
                            Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                            token.Kind,
                            token.RawValue,
                            this.DataStartToken.Line,
                            this.DataStartToken.Column);
                        token.IsUnexpected = true;
                        token.ErrorCondition = this.ErrorCondition;
                        parser.StoreBadToken(token);
                        goto out_of_loop;
                }
            }

        out_of_loop:
            return !hadError;
        }


        #endregion

        #region - Value Access -

        /// <summary>
        /// Provides access to the X,Y from the data record at the specified index.
        /// </summary>
        public override Vec3D GetCoordinate(int index)
        {
            return this._records[index];
        }

        /// <summary>
        /// Provides absolute value access to the X,Y from the data record at the specified index.
        /// </summary>
        public override Vec3D GetAbsCoordinate(int index)
        {
            // Only X and Y are made absolute; Z keeps its sign, because it is a height and not a
            // plan coordinate.
            return new Vec3D(
                Math.Abs(this._records[index].X),
                Math.Abs(this._records[index].Y),
                this._records[index].Z);
        }

        /// <summary>
        /// Provides absolute value access to the X,Y from the data record at the specified index,
        /// substituting the given defaultZ for the Z coordinate when the Z value for that record
        /// is the NULL value
        /// </summary>
        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = this._records[index].Z;
            // The null test is exact equality with the element's NullValue, so a Z differing from
            // it by rounding is passed through unchanged.
            if (z == this.NullValue) z = defaultZ;

            return new Vec3D(
                Math.Abs(this._records[index].X),
                Math.Abs(this._records[index].Y),
                z);
        }

        /// <summary>
        /// Provides value access to all record data in the string element's X,Y,Z data
        /// as a three-part array, all nicely in order within that array. If the
        /// string is closed, omits the last record (that would be a duplicate).
        /// </summary>
        /// <remarks>
        /// Client application is responsible for doing something with Z == NULL or handling an array that is not multiple of 3
        /// </remarks>
        public override double[] GetCoordinateArray()
        {
            // A closed string drops its repeated last point; for example 5 records with the last
            // equal to the first give 4 points and a 12-element array.
            int count = this._records.Count;
            if (this.IsClosed)
                --count;
            // A string of fewer than two records is never closed, so count is never below zero and
            // an empty string gives an empty array.
            double[] ret = new double[count * 3];
            int i = 0;
            int j = 0;
            for (; i < count; ++i)
            {
                ret[j] = this._records[i].X;
                ret[j + 1] = this._records[i].Y;
                ret[j + 2] = this._records[i].Z;

                j += 3;
            }

            return ret;
        }

        /// <summary>
        /// Provides value access to all record data in the string element's X,Y,Z data
        /// as a three-part array, all nicely in order within that array. If the
        /// string is closed, omits the last record (that would be a duplicate).
        /// <para />
        /// Certain data semantics (Delaunay TINs) require Z values specifically; in that case,
        /// the string can substitute the given default Z for any data record that contains NULL Z.
        /// </summary>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            int count = this._records.Count;
            if (this.IsClosed)
                --count;
            double[] ret = new double[count * 3];
            int i = 0;
            int j = 0;
            for (; i < count; ++i)
            {
                double z = this._records[i].Z;
                // Substitution happens per point, so a string can mix real heights and defaultZ.
                if (z == this.NullValue) z = defaultZ;

                ret[j] = this._records[i].X;
                ret[j + 1] = this._records[i].Y;
                ret[j + 2] = z;

                j += 3;
            }

            return ret;
        }


        /// <summary>
        /// Provides absolute value access to the X,Y,Z of all records as a single array
        /// of 3*n record count in X1,Y1,Z1,X2,Y2,Z2,X3,Y3,Z3,etc order.
        /// </summary>
        public override double[] GetAbsCoordinateArray()
        {
            int count = this._records.Count;
            if (this.IsClosed)
                --count;
            double[] ret = new double[count * 3];
            int i = 0;
            int j = 0;
            for (; i < count; ++i)
            {
                ret[j] = Math.Abs(this._records[i].X);
                ret[j + 1] = Math.Abs(this._records[i].Y);
                ret[j + 2] = this._records[i].Z;

                j += 3;
            }

            return ret;
        }


        /// <summary>
        /// Provides absolute value access to the X,Y,Z coordinates of all records as a single array
        /// of 3*n record count in X1,Y1,Z1,X2,Y2,Z2,X3,Y3,Z3,etc order.
        /// <para />
        /// Certain data semantics (Delaunay TINs) require Z values specifically; in that case,
        /// the string can substitute the given default Z for any data record lacking Z.
        /// </summary>
        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            int count = this._records.Count;
            if (this.IsClosed)
                --count;
            double[] ret = new double[count * 3];
            int i = 0;
            int j = 0;
            for (; i < count; ++i)
            {
                double z = this._records[i].Z;
                if (z == this.NullValue) z = defaultZ;

                ret[j] = Math.Abs(this._records[i].X);
                ret[j + 1] = Math.Abs(this._records[i].Y);
                ret[j + 2] = z;

                j += 3;
            }

            return ret;
        }


        /// <summary>
        /// Provides absolute value access to the X,Y,Z of the record at the specified index
        /// in a double[3]. Useful for filling building codes.
        /// </summary>
        public override double[] GetAbsCoordinateAsArray(int index, double defaultZ)
        {
            // Always three entries for a single record; the index must be within the records or
            // the list throws.
            double[] ret = new double[3];
        
            double z = this._records[index].Z;
            if (z == this.NullValue) z = defaultZ;

            ret[0] = Math.Abs(this._records[index].X);
            ret[1] = Math.Abs(this._records[index].Y);
            ret[2] = z;

            return ret;
        }

        /// <summary>
        /// Returns false and sets ErrorCondition when the string cannot be built for the target;
        /// targets not listed return false without setting it.
        /// </summary>
        public override bool CanBuild(BuildTargetType target)
        {
            // for now, block all building of element that has no records
            if (this._records.Count == 0)
            {
                this.ErrorCondition = Localizer.GetString("ElmErrStringHasNoRecords");
                return false;
            }
        
            // civil 3D string specific checks
            switch(target)
            {
                case BuildTargetType.AutodeskCivil3D:
                    // Point breaklines are exempt from the count checks for Civil 3D, so a single
                    // point passes; other breaklines need a segment.
                    if (this.Breakline != BreaklineType.Point)
                    {
                        if (this._records.Count < 2)
                        {
                            this.ErrorCondition = Localizer.GetString("ElmErrStringFewerThanTwoRecords");
                            return false;
                        }

                        // Two records that close have the same start and end, leaving one distinct
                        // point and no segment.
                        if (this.IsClosed && this._records.Count == 2)
                        {
                            this.ErrorCondition = Localizer.GetString("ElmErrStringClosedTwoPoints");
                            return false;
                        }
                    }
                    return true;

                case BuildTargetType.Dynamite:
                    // Dynamite needs at least two records whatever the breakline type.
                    if (this._records.Count < 2)
                    {
                        this.ErrorCondition = Localizer.GetString("ElmErrStringFewerThanTwoRecords");
                        return false;
                    }

                    if (this.IsClosed && this._records.Count == 2)
                    {
                        this.ErrorCondition = Localizer.GetString("ElmErrStringClosedTwoPoints");
                        return false;
                    }
                    return true;
            }

            return false;
        }

        public override string AsString()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append(base.AsString());

            builder.Append("\nRecords:\n");
            for (int i = 0; i < this._records.Count; ++i)
            {
                Vec3D r = this._records[i];
                // Diagnostic dump of all stored records, including the repeated last point of a
                // closed string.
                builder.AppendFormat("{0}: {1}, {2}, {3}\n", i, r.X, r.Y, r.Z);
            }

            return builder.ToString();
        }

        #endregion
    }

    //----------------------------- 12d - String4D ------------------------------------------
    /// <summary>
    /// Represents the STRING4D element type in a 12D FormatFile StringList.
    /// </summary>
    public class String4D : StringElement
    {
        #region - Internal Fields -
        /// <summary>
        /// Each record pairs an X,Y,Z point with the word or quoted string that followed its three
        /// numbers in the DATA block.
        /// </summary>
        private List<Record> _records;
        #endregion

        #region - Public Properties -

        /// <summary>
        /// When true, indicates that the string has an angle other than the default.
        /// When true, the Angle property holds the understood value.
        /// When false, the Angle property is not set to the default.
        /// </summary>
        public bool ReadAngle { get; set; }

        /// <summary>
        /// In the case where the text is found to have an angle of its own,
        /// the text will be constructed at that angle, and then rotated the 
        /// angle of rotation of the scene.
        /// </summary>
        public double Angle { get; set; }

        /// <summary>
        /// When true, indicates that the string has an offset other than the default.
        /// When true, the Offset property holds the understood value.
        /// When false, the Offset property is not set to the default.
        /// </summary>
        public bool ReadOffset { get; set; }

        /// <summary>
        /// The space offset for all text, so that the text does not overlay the point.
        /// See Is Single Text Width for extra offset semantics.
        /// </summary>
        public double Offset { get; set; }

        /// <summary>
        /// When true, indicates that the string has a raise value other than the default.
        /// When true, the Raise property holds the understood value.
        /// When false, the Raise property is not set to the default.
        /// </summary>
        public bool ReadRaise { get; set; }

        /// <summary>
        /// The simple Z offset in the scene for all text.
        /// This is in pixels if the scale is 0, otherwise it is in space units.
        /// </summary>
        public double Raise { get; set; }

        /// <summary>
        /// When true, indicates that the string has a slant value other than the default.
        /// When true, the Slant property holds the understood value.
        /// When false, the Slant property is not set to the default.
        /// </summary>
        public bool ReadSlant { get; set; }

        /// <summary>
        /// With the OpenGL/Hershey/MFC implementation, the angle of the
        /// slant in the character in the horizontal.
        /// With TrueType, the slant of the vertical axis from the glyph.
        /// </summary>
        public double Slant { get; set; }

        /// <summary>
        /// When true, indicates that the string has an x factor other than the default.
        /// When true, the XFactor property holds the understood value.
        /// When false, the XFactor property is not set to the default.
        /// </summary>
        public bool ReadXFactor { get; set; }

        /// <summary>
        /// With the OpenGL/Hershey/MFC implementation, the horizontal stretch
        /// factor of the glyph of the character.
        /// With TrueType, the width factor.
        /// </summary>
        public double XFactor { get; set; }

        /// <summary>
        /// The unit type of the text (world, paper, screen)
        /// </summary>
        public SpaceUnitType UnitType { get; set; }

        /// <summary>
        /// When in Space, this is the size of the text in Space, which is
        /// the nominal height in the original design rules for the
        /// character with the OpenGL/Hershey/MFC implementation.
        /// With TrueType, the meaning is slightly different.
        /// </summary>
        public double WorldSize { get; set; }

        /// <summary>
        /// When in Paper, this is size of the text in paper, so that font sizes
        /// can be kept constant on different plot sizes.
        /// </summary>
        public double PaperSize { get; set; }

        /// <summary>
        /// When on Screen, this is size of the text on the screen, so that font sizes
        /// can be constant on the screen, regardless of scale and rotation.
        /// </summary>
        public double ScreenSize { get; set; }

        /// <summary>
        /// The text style with which to draw the string
        /// </summary>
        public string TextStyle { get; set; }

        /// <summary>
        /// The name of the color with which to draw the text, which may differ from the color with which to draw the element.
        /// </summary>
        public string TextColorName { get; set; }

        /// <summary>
        /// See TextJustification enum.
        /// Identifies how to justify a text label, where it attaches to the position of the string data record coordinate.
        /// </summary>
        public TextJustification Justification { get; set; }

        /// <summary>
        /// A read-only collection representing all the data records in the STRING4D element.
        /// </summary>
        public IList<Record> Records
        {
            get { return this._records; }
        }
        #endregion

        #region - Overridden Public Properties -
        /// <summary>
        /// Identifies the type of this StringElement; immutable.
        /// </summary>
        public override StringElementType ElementType
        {
            get { return StringElementType.String4D; }
        }

        /// <summary>
        /// True if this string element is supported by Dynamite.
        /// </summary>
        public override bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// True if the String4D StringElement is formed into a closed polyline.
        /// </summary>
        public override bool IsClosed
        {
            get
            {
                // Fewer than two records can never close, which also keeps the last index valid.
                if (this._records.Count < 2)
                    return false;
                // Only X and Y are compared, so a label string whose last point sits above or
                // below the first is still closed; String3D also requires Z to match.
                if (this._records[0].Coordinate.X == this._records[this.Records.Count - 1].Coordinate.X &&
                    this._records[0].Coordinate.Y == this._records[this.Records.Count - 1].Coordinate.Y)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The number of data records.
        /// </summary>
        public override int RecordCount
        {
            get { return this._records.Count; }
        }

        /// <summary>
        /// Returns the UR XY Coordinates and LL XY Coordinates of the element.
        /// </summary>
        public override Boundary Boundary2D
        {
            get
            {
                if (this._records.Count == 0)
                {
                    return null;
                }
                else
                {
                    Boundary bounds = new Boundary();
                    foreach (Record rec in this._records)
                        bounds.Apply(rec.Coordinate);
                    return bounds;
                }
            }
        }
        #endregion

        #region - Constructors -

        public String4D()
            : base()
        {
            this.Initialize();
        }

        public String4D(
            string name,
            FormatToken start,
            FormatToken end,
            double nullValue,
            BreaklineType breaklineType,
            string colorName,
            string styleName)
            : base(name, start, end, nullValue, breaklineType, colorName, styleName)
        {
            this.Initialize();
        }

        #endregion

        #region - Initializers -

        /// <summary>
        /// Sets initial values of inherited and new properties.
        /// </summary>
        private void Initialize()
        {
            // Text styling starts undefined and default; the Read flags stay false until the
            // matching keyword is read, so zero values are only meaningful when their flag is set.
            this.UnitType = SpaceUnitType.Undefined;
            this.Justification = TextJustification.Default;
            this._records = new List<Record>();
        }

        #endregion

        #region - Destructor and Dispose -

        protected override void Dispose(bool disposing)
        {
            if (!this.Disposed)
            {
                if (disposing)
                {
                    this._records.Clear();
                    this._records = null;
                }

                base.Dispose(disposing);

                this.Disposed = true;
            }
        }

        #endregion
        #region - Cleanup

        public override void Cleanup()
        {
            this._records.Clear();
            base.Cleanup();
        }

        #endregion

        #region - I/O

        /// <summary>
        /// Reads the element's keywords and data block and reports whether the element
        /// can be built for the given target.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="buildTarget"></param>
        public override bool Read(FormatReader reader, BuildTargetType buildTarget)
        {
            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;
            // start tokenizer for a 3-depth string element block
            tokenizer.Start(this.DataStartToken, this.DataEndToken);

            FormatToken token = null;
            // Holds the value token of the latest keyword/value pair; null means the value was
            // missing or unusable and the property is left as it was.
            FormatToken kvPair = null;
            while (true)
            {
                token = tokenizer.NextWithinDepth();

                switch (token.Kind)
                {
                    case FormatTokenKind.EOF:
                        if (parser.IsStoringTokens)
                            parser.Tokens.Add(token);
                        goto out_of_loop;

                    case FormatTokenKind.Word:
                        // Keywords match in any letter case.
                        string keyword = token.RawValue.ToUpperInvariant();
                        switch (keyword)
                        {
                            case "NAME":            // String name
                            case "MODEL":           // Model name
                            case "TIME_CREATED":    // Time the element was first created
                            case "TIME_UPDATED":    // Time the element was last updated
                            case "CHAINAGE":
                            case "WEIGHT":          // Line weight value
                            case "COLOUR":          // Line weight color name
                            case "STYLE":           // Line weight style name
                            case "ID":
                            case "FUNCTION_ID":
                            case "BREAKLINE":       // Breakline identifer value
                            case "DRAWABLES":
                            case "ATTRIBUTES":      // Size of attributes list (items up to the opening ')' or '{') 
                                this.ReadBaseToken(token, parser, keyword);
                                continue;    

                            case "TEXT_COLOUR":     // Colour of the STRING4D text
                                kvPair = parser.HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairTextColor);
                                // A missing or unconvertible value leaves TextColorName unchanged
                                // and reading continues.
                                if (kvPair == null)
                                    continue;
                                this.TextColorName = kvPair.RawValue;
                                continue;

                            case "TEXTSTYLE":       // The name of the text (font) style if set
                                kvPair = parser.HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairTextStyle);
                                if (kvPair == null)
                                    continue;
                                this.TextStyle = kvPair.RawValue;
                                continue;

                            case "ANGLE":
                                kvPair = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairAngle);
                                if (kvPair == null)
                                    continue;
                                this.Angle = kvPair.NumericalValue;
                                // The flag is set only after a value was converted, so it tells a
                                // read value of zero from the unset default.
                                this.ReadAngle = true;
                                continue;

                            case "OFFSET":
                                kvPair = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairOffset);
                                if (kvPair == null)
                                    continue;
                                this.Offset = kvPair.NumericalValue;
                                this.ReadOffset = true;
                                continue;

                            case "RAISE":
                                kvPair = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairRaise);
                                if (kvPair == null)
                                    continue;
                                this.Raise = kvPair.NumericalValue;
                                this.ReadRaise = true;
                                continue;

                            case "SLANT":
                                kvPair = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairSlant);
                                if (kvPair == null)
                                    continue;
                                this.Slant = kvPair.NumericalValue;
                                this.ReadSlant = true;
                                continue;

                            // Both spellings set the same property.
                            case "XFACTOR":
                            case "X_FACTOR":
                                kvPair = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairXFactor);
                                if (kvPair == null)
                                    continue;
                                this.XFactor = kvPair.NumericalValue;
                                this.ReadXFactor = true;
                                continue;

                            // The three size values have no Read flags, so a value of zero cannot
                            // be told from an absent keyword.
                            case "WORLDSIZE":
                                kvPair = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairWorldSize);
                                if (kvPair == null)
                                    continue;
                                this.WorldSize = kvPair.NumericalValue;
                                continue;

                            case "PAPERSIZE":
                                kvPair = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairPaperSize);
                                if (kvPair == null)
                                    continue;
                                this.PaperSize = kvPair.NumericalValue;
                                continue;

                            case "SCREENSIZE":
                                kvPair = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairScreenSize);
                                if (kvPair == null)
                                    continue;
                                this.ScreenSize = kvPair.NumericalValue;
                                continue;

                            case "JUSTIFY":
                                // Assigned directly from the parser with no null check, so a bad
                                // JUSTIFY value sets whatever the parser returns for it.
                                this.Justification = parser.HandOffKeyValPairKeywordJustify(token);
                                continue;


                            // Data block item
                            case "DATA":
                                // A DATA keyword whose block cannot be read ends the whole
                                // element; keywords after it are not read.
                                if (this.ReadData(reader, token))
                                    continue;

                                token.IsUnexpected = true;
                                token.ErrorCondition = string.Format(
                                    Localizer.GetString("TokErrFailedToReadStringData"),
                                    this.DataStartToken.Line,
                                    this.DataStartToken.Column);
                                goto out_of_loop;

                            default:
                                token.IsUnexpected = true;
                                token.ErrorCondition = string.Format(
                                    Localizer.GetString("TokErrUnrecognizedWordInString"),
                                    token.RawValue,
                                    this.DataStartToken.Line,
                                    this.DataStartToken.Column);
                                // Unknown keywords are reported but reading carries on.
                                parser.StoreBadToken(token);
                                continue;
                        }

                    default:
                        token.IsUnexpected = true;
                        token.ErrorCondition = string.Format(
                            Localizer.GetString("TokErrUnrecognizedTokenInString"),
                            token.Kind,
                            token.RawValue,
                            this.DataStartToken.Line,
                            this.DataStartToken.Column);
                        parser.StoreBadToken(token);
                        continue;
                }
            }

        out_of_loop:
            tokenizer.Stop();

            // Build checks run even after a failed DATA read, so they see whatever records were
            // stored before the failure.
            return this.CanBuild(buildTarget);
        }

        /// <summary>
        /// Each record is three numbers followed by a word or quoted string. A bad record is
        /// reported and skipped; only a missing '{', EOF or a token of another kind returns false.
        /// </summary>
        private bool ReadData(FormatReader reader, FormatToken dataToken)
        {
            // just in case we have 2 DATA sections in the element, readstringdata will be 
            //  called twice, and we have to make sure our data is correct so we clear first
            if (this._records.Count != 0)
                this._records.Clear();

            FormatParser parser = reader.Parser;
            FormatTokenizer tokenizer = parser.Tokenizer;
            // datablock must follow DATA keyword immediately
            if (tokenizer.Peek().Kind != FormatTokenKind.DataBlockStart)
                return false;

            // The keyword token is recast as the DATA block marker for a stored token stream.
            dataToken.RawValue = null;
            dataToken.SpecificKind = FormatTokenKind.KeywordDataBlock;
            FormatToken dataBlockStart = tokenizer.Next();
            if (parser.IsStoringTokens)
            {
                parser.Tokens.Add(dataToken);
                parser.Tokens.Add(dataBlockStart);
            }

            // a record that is not made of three numbers followed by its keyword is
            // reported, and reading starts over with the next record

            bool hadError = false;
            double wX, wY, wZ;
            int comboCount;
            FormatToken token;
            while (true)
            {
                // State is reset for each record, so a skipped record leaves no partial values or
                // error flag behind.
                hadError = false;
                wX = 0.0;
                wY = 0.0;
                wZ = 0.0;
                comboCount = 0;

                while (true)
                {
                    token = tokenizer.Next();

                    switch (token.Kind)
                    {
                        case FormatTokenKind.EOF:
                            hadError = true;
                            token.IsUnexpected = true;
                            this.ErrorCondition = token.ErrorCondition = Localizer.GetString("TokErrUnexpectedEOF");
                            parser.StoreBadToken(token);
                            goto out_of_loop;

                        case FormatTokenKind.DataBlockStart:
                            {
                                // keyword 'DATA' preceeds the datablock... we had to peek for that earlier
                                // so we just eat the '{' and the contents up to '}'
                                tokenizer.NextDataBlockEnd();
                                continue;
                            }

                        case FormatTokenKind.DataBlockEnd:
                            if (parser.IsStoringTokens)
                                parser.Tokens.Add(token);
                            goto out_of_loop;

                        case FormatTokenKind.Number:
                            {
                                // A number that fails conversion stops the read but leaves
                                // hadError false, so ReadData returns true with the records read
                                // so far.
                                if (!token.ConvertToNumericalValue())
                                {
                                    this.ErrorCondition = string.Format(
                                        Localizer.GetString("TokErrCorruptNumericalValueInStringData"),
                                        token.RawValue,
                                        this.DataStartToken.Line,
                                        this.DataStartToken.Column);
                                    parser.HandleUnexpectedToken(token, this.ErrorCondition);
                                    goto out_of_loop;
                                }

                                // Numbers past the third are accepted but ignored; for example 1 2
                                // 3 4 "A" gives record (1,2,3) labelled A.
                                switch (comboCount)
                                {
                                    case 0:
                                        wX = token.NumericalValue;
                                        ++comboCount;
                                        break;
                                    case 1:
                                        wY = token.NumericalValue;
                                        ++comboCount;
                                        break;
                                    case 2:
                                        wZ = token.NumericalValue;
                                        ++comboCount;
                                        break;
                                }

                                if (parser.IsStoringTokens)
                                {
                                    token.SpecificKind = FormatTokenKind.Value;
                                    parser.Tokens.Add(token);
                                }
                            }
                            continue;

                        case FormatTokenKind.Word:
                        case FormatTokenKind.QuotedString:
                            // A label after fewer than three numbers is reported, and the label
                            // and numbers before it are dropped; for example 1 2 "A" 4 5 6 "B"
                            // keeps only (4,5,6) labelled B.
                            if (comboCount != 3)
                            {
                                this.ErrorCondition = string.Format(
                                    Localizer.GetString("TokErrCorruptStringData"),
                                    token.Kind,
                                    token.RawValue,
                                    this.DataStartToken.Line,
                                    this.DataStartToken.Column);
                                parser.HandleUnexpectedToken(token, this.ErrorCondition);
                                break;
                            }

                            // The label is stored as its raw token text.
                            this._records.Add(new Record(token.RawValue, new Vec3D(wX, wY, wZ)));
                            if (parser.IsStoringTokens)
                            {
                                token.SpecificKind = FormatTokenKind.Value;
                                parser.Tokens.Add(token);
                            }
                            // Reset here and not by restarting the outer loop, so the next record
                            // continues without leaving the inner loop.
                            comboCount = 0;
                            continue;


                        // Any other token kind stops the read with failure; records added before
                        // it remain in the list.
                        default:
                            hadError = true;
                            this.ErrorCondition = string.Format(
                                Localizer.GetString("TokErrUnrecognizedTokenInStringData"),
                                token.Kind,
                                token.RawValue,
                                this.DataStartToken.Line,
                                this.DataStartToken.Column);
                            token.IsUnexpected = true;
                            token.ErrorCondition = this.ErrorCondition;
                            parser.StoreBadToken(token);
                            goto out_of_loop;
                    }

                    // incomplete record: discard the values read so far and start over
                    break;
                }
            }

        out_of_loop:
            return !hadError;
        }


        #endregion

        #region - Value Access -

        /// <summary>
        /// Provides access to the X,Y from the data record at the specified index.
        /// </summary>
        public override Vec3D GetCoordinate(int index)
        {
            return this._records[index].Coordinate;
        }

        /// <summary>
        /// Provides absolute value access to the X,Y from the data record at the specified index.
        /// </summary>
        public override Vec3D GetAbsCoordinate(int index)
        {
            // Only X and Y are made absolute; Z keeps its sign.
            return new Vec3D(
                Math.Abs(this._records[index].Coordinate.X),
                Math.Abs(this._records[index].Coordinate.Y),
                this._records[index].Coordinate.Z);
        }

        /// <summary>
        /// Provides absolute value access to the X,Y from the data record at the specified index,
        /// substituting the given defaultZ for the Z coordinate when the Z value for that record
        /// is the NULL value
        /// </summary>
        public override Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            double z = this._records[index].Coordinate.Z;
            // The null test is exact equality with the element's NullValue.
            if (z == this.NullValue) z = defaultZ;

            return new Vec3D(
                Math.Abs(this._records[index].Coordinate.X),
                Math.Abs(this._records[index].Coordinate.Y),
                z);
        }

        /// <summary>
        /// Provides value access to all record data in the string element's X,Y,Z data
        /// as a three-part array, all nicely in order within that array. If the
        /// string is closed, omits the last record (that would be a duplicate).
        /// </summary>
        /// <remarks>
        /// Client application is responsible for doing something with Z == NULL or handling an array that is not multiple of 3
        /// </remarks>
        public override double[] GetCoordinateArray()
        {
            // A closed string drops its repeated last record; for example 4 records whose first
            // and last match in X,Y give 3 points and a 9-element array, even when the last Z
            // differs.
            int count = this._records.Count;
            if (this.IsClosed)
                --count;
            double[] ret = new double[count * 3];
            int i = 0;
            int j = 0;
            for (; i < count; ++i)
            {
                ret[j] = this._records[i].Coordinate.X;
                ret[j + 1] = this._records[i].Coordinate.Y;
                ret[j + 2] = this._records[i].Coordinate.Z;

                j += 3;
            }

            return ret;
        }

        /// <summary>
        /// Provides value access to all record data in the string element's X,Y,Z data
        /// as a three-part array, all nicely in order within that array. If the
        /// string is closed, omits the last record (that would be a duplicate).
        /// <para />
        /// Certain data semantics (Delaunay TINs) require Z values specifically; in that case,
        /// the string can substitute the given default Z for any data record that contains NULL Z.
        /// </summary>
        public override double[] GetCoordinateArray(double defaultZ)
        {
            int count = this._records.Count;
            if (this.IsClosed)
                --count;
            double[] ret = new double[count * 3];
            int i = 0;
            int j = 0;
            for (; i < count; ++i)
            {
                double z = this._records[i].Coordinate.Z;
                // Substitution happens per point, so a string can mix real heights and defaultZ.
                if (z == this.NullValue) z = defaultZ;

                ret[j] = this._records[i].Coordinate.X;
                ret[j + 1] = this._records[i].Coordinate.Y;
                ret[j + 2] = z;

                j += 3;
            }

            return ret;
        }


        /// <summary>
        /// Provides absolute value access to the X,Y,Z of all records as a single array
        /// of 3*n record count in X1,Y1,Z1,X2,Y2,Z2,X3,Y3,Z3,etc order.
        /// </summary>
        public override double[] GetAbsCoordinateArray()
        {
            int count = this._records.Count;
            if (this.IsClosed)
                --count;
            double[] ret = new double[count * 3];
            int i = 0;
            int j = 0;
            for (; i < count; ++i)
            {
                ret[j] = Math.Abs(this._records[i].Coordinate.X);
                ret[j + 1] = Math.Abs(this._records[i].Coordinate.Y);
                ret[j + 2] = this._records[i].Coordinate.Z;

                j += 3;
            }

            return ret;
        }


        /// <summary>
        /// Provides absolute value access to the X,Y,Z coordinates of all records as a single array
        /// of 3*n record count in X1,Y1,Z1,X2,Y2,Z2,X3,Y3,Z3,etc order.
        /// <para />
        /// Certain data semantics (Delaunay TINs) require Z values specifically; in that case,
        /// the string can substitute the given default Z for any data record lacking Z.
        /// </summary>
        public override double[] GetAbsCoordinateArray(double defaultZ)
        {
            int count = this._records.Count;
            if (this.IsClosed)
                --count;
            double[] ret = new double[count * 3];
            int i = 0;
            int j = 0;
            for (; i < count; ++i)
            {
                double z = this._records[i].Coordinate.Z;
                if (z == this.NullValue) z = defaultZ;

                ret[j] = Math.Abs(this._records[i].Coordinate.X);
                ret[j + 1] = Math.Abs(this._records[i].Coordinate.Y);
                ret[j + 2] = z;

                j += 3;
            }

            return ret;
        }


        /// <summary>
        /// Provides absolute value access to the X,Y,Z of the record at the specified index
        /// in a double[3]. Useful for filling building codes.
        /// </summary>
        public override double[] GetAbsCoordinateAsArray(int index, double defaultZ)
        {
            double[] ret = new double[3];

            double z = this._records[index].Coordinate.Z;
            if (z == this.NullValue) z = defaultZ;

            ret[0] = Math.Abs(this._records[index].Coordinate.X);
            ret[1] = Math.Abs(this._records[index].Coordinate.Y);
            ret[2] = z;

            return ret;
        }

        /// <summary>
        /// Same rules as String3D, but closure here is judged on X and Y only.
        /// </summary>
        public override bool CanBuild(BuildTargetType target)
        {
            // for now, block all building of element that has no records
            if (this._records.Count == 0)
            {
                this.ErrorCondition = Localizer.GetString("ElmErrStringHasNoRecords");
                return false;
            }

            // civil 3D string specific checks
            switch (target)
            {
                case BuildTargetType.AutodeskCivil3D:
                    // Point breaklines are exempt from the count checks for Civil 3D, so a single
                    // labelled point passes.
                    if (this.Breakline != BreaklineType.Point)
                    {
                        if (this._records.Count < 2)
                        {
                            this.ErrorCondition = Localizer.GetString("ElmErrStringFewerThanTwoRecords");
                            return false;
                        }

                        // Two records that meet in plan leave one distinct point and no segment.
                        if (this.IsClosed && this._records.Count == 2)
                        {
                            this.ErrorCondition = Localizer.GetString("ElmErrStringClosedTwoPoints");
                            return false;
                        }
                    }
                    return true;

                case BuildTargetType.Dynamite:
                    if (this._records.Count < 2)
                    {
                        this.ErrorCondition = Localizer.GetString("ElmErrStringFewerThanTwoRecords");
                        return false;
                    }

                    if (this.IsClosed && this._records.Count == 2)
                    {
                        this.ErrorCondition = Localizer.GetString("ElmErrStringClosedTwoPoints");
                        return false;
                    }
                    return true;
            }

            return false;
        }

        public override string AsString()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append(base.AsString());

            builder.AppendFormat("Angle : {0} (read:{1})\n", Angle, ReadAngle);
            builder.AppendFormat("Offset : {0} (read:{1})\n", Offset, ReadOffset);
            builder.AppendFormat("Raise : {0} (read:{1})\n", Raise, ReadRaise);
            builder.AppendFormat("Slant : {0} (read:{1})\n", Slant, ReadSlant);
            builder.AppendFormat("XFactor : {0} (read:{1})\n", XFactor, ReadXFactor);
            builder.AppendFormat("UnitType : {0}\n", UnitType);
            builder.AppendFormat("WorldSize : {0}\n", WorldSize);
            builder.AppendFormat("PaperSize : {0}\n", PaperSize);
            builder.AppendFormat("ScreenSize : {0}\n", ScreenSize);
            builder.AppendFormat("Style : {0}\n", TextStyle);
            builder.AppendFormat("TextColorName : {0}\n", TextColorName);
            builder.AppendFormat("Justification : {0}\n", Justification);

            builder.Append("\nRecords:\n");
            for (int i = 0; i < this._records.Count; ++i)
            {
                Record r = this._records[i];
                // Labels are shown in quotes so an empty label stays visible in the dump.
                builder.AppendFormat("{0}: {1}, {2}, {3}, '{4}'\n", i, r.Coordinate.X, r.Coordinate.Y, r.Coordinate.Z, r.Keyword);
            }

            return builder.ToString();

        }

        #endregion

        #region - Internal Types -
        #region - Record type
        /// <summary>
        /// A value type, so records taken from Records are copies and changing their fields does
        /// not change the stored record.
        /// </summary>
        public struct Record
        {
            public string Keyword;
            public Vec3D Coordinate;

            public Record(
                string keyword,
                Vec3D coordinate)
            {
                this.Keyword = keyword;
                this.Coordinate = coordinate;
            }
        }
        #endregion

        #endregion
    }
    #endregion
}

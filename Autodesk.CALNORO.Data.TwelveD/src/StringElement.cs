/*
 * Defines the abstract base for the elements of a string model read from a 12d text format. It
 * holds the header data shared by every element: name, colour, style, null value, breakline,
 * chainage, weight, ids and named attributes. It parses the header keywords common to all element
 * kinds, and supplies fallback coordinate, build and dump answers for subclasses to override. A
 * subclass such as String2D overrides Read, sends every shared keyword to ReadBaseToken, and
 * overrides the record, coordinate and CanBuild members.
 */
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;
using System;
using System.Text;
using System.Windows.Forms;

namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// A base class used to represent elements in a <see cref="StringModel" />.
    /// </summary>
    public abstract class StringElement : IDisposable
    {
        #region Member attributes

        /// <summary>
        /// Indicates if the object has been disposed. This is to prevent errors during Dispose() and also be able to check for disposed
        /// objects if needed.
        /// </summary>
        protected bool Disposed = false;

        /// <summary>
        /// Caches the attribute data associated with the string.
        /// </summary>
        private NamedAttributeContainer _attributeContainer;

        /// <summary>
        /// Indicates whether the string element is currently selected.
        /// </summary>
        private bool _isSelected;

        #endregion // Member attributes

        #region Public properties

        /// <summary>
        /// Marks where the element's data begins. String2D passes it with DataEndToken to
        /// tokenizer.Start so reading stays inside this element, and puts its Line and Column into
        /// error messages. It is null after the default constructor.
        /// </summary>
        public FormatToken DataStartToken { get; set; }

        public FormatToken DataEndToken { get; set; }

        public StringModel ParentModel { get; set; }

        public NamedAttributeContainer AttributeContainer
        {
            get { return _attributeContainer; }
            set { _attributeContainer = value; }
        }

        public string Name { get; set; }

        /// <summary>
        /// The model name (key, pair, value) corresponding to this element.
        /// </summary>
        public string ModelName { get; set; }

        public virtual StringElementType ElementType
        {
            get { return StringElementType.Undefined; }
        }

        public string ColorName { get; set; }

        public string StyleName { get; set; }

        /// <summary>
        /// Sentinel z value. String2D's getters that take defaultZ compare Z with it exactly and
        /// substitute defaultZ on a match. Example: NullValue -999, Z -999 and defaultZ 0 give z =
        /// 0. The default constructor sets 0.0, so there a real Z of 0.0 is also replaced.
        /// </summary>
        public double NullValue { get; set; }

        public BreaklineType Breakline { get; set; }

        /// <summary>
        /// Set true only by ReadBaseToken when a CHAINAGE value was parsed, so a read chainage of 0
        /// can be told apart from an absent one. ReadWeight works the same way for WEIGHT.
        /// </summary>
        public bool ReadChainage { get; set; }

        public double Chainage { get; set; }

        public bool ReadWeight { get; set; }

        public double Weight { get; set; }

        public string TimeCreated { get; set; }

        public string TimeUpdated { get; set; }

        public string Id { get; set; }

        public string FunctionId { get; set; }

        /// <summary>
        /// Starts true in Initialize and is one of the conditions the IsSelected setter checks.
        /// </summary>
        public bool IsValid { get; set; }

        public bool IsValidRead { get; set; }

        public virtual bool IsSupported
        {
            get { return false; }
        }

        public virtual bool IsClosed
        {
            get { return false; }
        }

        public virtual int RecordCount
        {
            get { return 0; }
        }

        public bool IsUnavailable { get; set; }

        public virtual Boundary Boundary2D
        {
            get { return null; }
        }

        /// <summary>
        /// Holds the most recent localized error text. String2D's CanBuild and data reading
        /// overwrite it rather than append to it.
        /// </summary>
        public string ErrorCondition { get; set; }

        public string CannotBuildReason { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            // A selection only sticks when the element is valid and supported. Because the base
            // IsSupported is false, a base element always stays unselected. Setting IsValid to
            // false later does not clear a selection already stored.
            set { _isSelected = IsValid && IsSupported && value; }
        }

        public ListViewItem ListItem { get; set; }

        #endregion // Public properties

        #region Construction, destruction, and cleanup

        protected StringElement()
        {
            // Defaults are empty names, no data tokens, a null value of 0.0 and
            // BreaklineType.None.
            Initialize(string.Empty, null, null, 0.0, BreaklineType.None, string.Empty, string.Empty);
        }

        protected StringElement(string name, FormatToken start, FormatToken end, double nullValue, BreaklineType breaklineType, string colorName, string styleName)
        {
            Initialize(name, start, end, nullValue, breaklineType, colorName, styleName);
        }

        /// <summary>
        /// Creates the attribute container up front so that Cleanup, AsString and Dispose can use
        /// it without a null check. Both validity flags start true.
        /// </summary>
        protected void Initialize(string name, FormatToken start, FormatToken end, double nullValue, BreaklineType breaklineType, string colorName, string styleName)
        {
            _attributeContainer = new NamedAttributeContainer();
            IsValidRead = IsValid = true;
            Name = name;
            DataStartToken = start;
            DataEndToken = end;
            NullValue = nullValue;
            Breakline = breaklineType;
            ColorName = colorName;
            StyleName = styleName;
        }

        /// <summary>
        /// Disposed is set after the body either way, so a second call does nothing. References are
        /// released only when disposing is true. String2D's override empties its records before
        /// calling this.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    _attributeContainer.Clear();
                    _attributeContainer = null;
                    ListItem = null;
                }
            }

            Disposed = true;
        }

        /// <summary>
        /// Runs the managed release path and then tells the garbage collector not to finalize this
        /// object.
        /// </summary>
        public virtual void Dispose()
        {
            Dispose(true);
            // Suppress finalization
            GC.SuppressFinalize(this);
        }

        #endregion // Construction, destruction, and cleanup

        #region Reading

        /// <summary>
        /// The base returns false, meaning the element could not be read. String2D returns the
        /// result of CanBuild for the requested target instead.
        /// </summary>
        public virtual bool Read(FormatReader reader, BuildTargetType buildTarget)
        {
            return false;
        }

        /// <summary>
        /// Expects the keyword already upper-cased, as String2D passes it. A keyword matching no
        /// case does nothing and consumes no token. For the number and string pairs, a null result
        /// from the parser leaves the property and any Read flag unchanged.
        /// </summary>
        protected void ReadBaseToken(FormatToken token, FormatParser parser, string rawValue)
        {
            FormatToken newToken;
            FormatTokenizer tokenizer = parser.Tokenizer;

            switch (rawValue)
            {
                // Block header keywords.
                case "NAME":
                case "MODEL":
                case "TIME_CREATED":
                case "TIME_UPDATED":
                    // Skips exactly one value token and discards it, so Name, ModelName and the
                    // time stamps are not filled in here.
                    tokenizer.Next();
                    break;

                // Key-value pairs.
                case "CHAINAGE":
                    newToken = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairChainage);
                    if (newToken != null)
                    {
                        Chainage = newToken.NumericalValue;
                        ReadChainage = true;
                    }
                    break;

                case "WEIGHT":
                    newToken = parser.HandOffKeyValPairKeywordNumber(token, FormatTokenKind.KeyValPairWeight);
                    if (newToken != null)
                    {
                        Weight = newToken.NumericalValue;
                        ReadWeight = true;
                    }
                    break;

                case "COLOUR":
                    newToken = parser.HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairColour);
                    if (newToken != null)
                    {
                        ColorName = newToken.RawValue;
                    }
                    break;

                case "STYLE":
                    newToken = parser.HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairStyle);
                    if (newToken != null)
                    {
                        StyleName = newToken.RawValue;
                    }
                    break;

                case "ID":
                    newToken = parser.HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairId);
                    if (newToken != null)
                    {
                        Id = newToken.RawValue;
                    }
                    break;

                case "FUNCTION_ID":
                    newToken = parser.HandOffKeyValPairKeywordStringConvertible(token, FormatTokenKind.KeyValPairFunctionId);
                    if (newToken != null)
                    {
                        FunctionId = newToken.RawValue;
                    }
                    break;

                // Unlike the other pairs, the parser's result is assigned directly with no null
                // check.
                case "BREAKLINE":
                    this.Breakline = parser.HandOffKeyValPairKeywordBreakline(token);
                    break;

                // Blocks that we don't support and ignore.
                case "DRAWABLES":
                    parser.HandOffIgnoredBlock();
                    break;

                case "ATTRIBUTES":
                    NamedAttributeContainer attributeContainer = parser.HandOffNamedAttributes(token, this.DataStartToken);
                    // The container is replaced only by a non-empty result, so an empty ATTRIBUTES
                    // block keeps the attributes already held.
                    if (attributeContainer != null && !attributeContainer.IsEmpty)
                    {
                        AttributeContainer = attributeContainer;
                    }
                    break;
            }
        }

        /// <summary>
        /// Releases all data contained in the element.
        /// </summary>
        public virtual void Cleanup()
        {
            // Empties the attributes but keeps the container instance, whereas Dispose drops it.
            // String2D clears its records first and then calls this.
            _attributeContainer.Clear();
        }

        #endregion // Reading

        #region Coordinate getters

        /// <summary>
        /// The base coordinate getters return the origin for any index, and the array getters below
        /// return null. Subclasses with records override them all.
        /// </summary>
        public virtual Vec3D GetCoordinate(int index)
        {
            return new Vec3D(0.0, 0.0, 0.0);
        }

        public virtual Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(0.0, 0.0, 0.0);
        }

        public virtual Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            return new Vec3D(0.0, 0.0, 0.0);
        }

        public virtual double[] GetCoordinateArray()
        {
            return null;
        }

        public virtual double[] GetCoordinateArray(double defaultZ)
        {
            return null;
        }

        public virtual double[] GetAbsCoordinateArray()
        {
            return null;
        }

        public virtual double[] GetAbsCoordinateArray(double defaultZ)
        {
            return null;
        }

        /// <summary>
        /// Returns an array of coordinate values for the given record, where 0 = x, 1 = y, and 2 = z.
        /// </summary>
        /// <param name="index">Record index.</param>
        public virtual double[] GetAbsCoordinateAsArray(int index, double defaultZ)
        {
            // The index is not checked here. String2D's override indexes its record list directly,
            // so an index out of range throws there.
            return null;
        }

        #endregion // Coordinate getters

        #region String methods

        /// <summary>
        /// The base never builds. String2D returns true only with at least one record and, for line
        /// targets, a shape that can form a line.
        /// </summary>
        public virtual bool CanBuild(BuildTargetType target)
        {
            return false;
        }

        /// <summary>
        /// Builds a multi-line dump through virtual members, so a subclass's type, record count and
        /// closed state appear. String2D appends its Z and records after this text.
        /// </summary>
        public virtual string AsString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("\n---------- ELEMENT DUMP ----------\n");
            builder.AppendFormat("Name : {0}\n", Name);
            builder.AppendFormat("Type : {0}\n", ElementType);
            builder.AppendFormat("RecordCount : {0}\n", RecordCount);
            builder.AppendFormat("Time Created/Updated : {0}/{1}\n", TimeCreated, TimeUpdated);
            if (ParentModel != null)
            {
                builder.AppendFormat("Parent Model Name : {0}\n", ParentModel.Name);
            }

            if (DataStartToken != null)
            {
                builder.AppendFormat("DataStartToken LCP : {0}, {1}, {2}\n",
                    DataStartToken.Line, DataStartToken.Column, DataStartToken.Position);
            }
            if (DataEndToken != null)
            {
                builder.AppendFormat("DataEndToken   LCP : {0}, {1}, {2}\n",
                    DataEndToken.Line, DataEndToken.Column, DataEndToken.Position);
            }

            builder.AppendFormat("Model (kpv) : {0}\n", ModelName);
            builder.AppendFormat("Color : {0}\n", ColorName);
            builder.AppendFormat("Style : {0}\n", StyleName);
            builder.AppendFormat("Null : {0}\n", NullValue);
            builder.AppendFormat("Breakline : {0}\n", Breakline);
            builder.AppendFormat("Id : {0}\n", Id);
            builder.AppendFormat("FunctionId : {0}\n", FunctionId);
            builder.AppendFormat("Chainage : {0} (read:{1})\n", Chainage, ReadChainage);
            builder.AppendFormat("Weight : {0} (read:{1})\n", Weight, ReadWeight);

            builder.AppendFormat("IsClosed : {0}\n", IsClosed);
            builder.AppendFormat("IsSelected : {0}\n", IsSelected);
            builder.AppendFormat("IsSupported : {0}\n", IsSupported);
            builder.AppendFormat("IsUnavailable : {0}\n", IsUnavailable);
            builder.AppendFormat("IsValid : {0}\n", IsValid);
            builder.AppendFormat("IsValidRead : {0}\n", IsValidRead);
            builder.AppendFormat("ErrorCondition : {0}\n", ErrorCondition);
            builder.AppendFormat("CannotBuildReason : {0}\n\n", CannotBuildReason);

            // The attribute section is written only when attributes exist, so empty containers
            // leave no trailing block.
            if (!_attributeContainer.IsEmpty)
            {
                builder.Append(_attributeContainer.AsString());
            }

            return builder.ToString();
        }

        #endregion // String methods
    }
}

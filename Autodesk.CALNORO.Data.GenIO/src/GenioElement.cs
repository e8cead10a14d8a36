using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// The base abstract Genio element class.
    /// </summary>
    public abstract class GenioElement : IDisposable
    {
        /// <summary>
        /// Delegate called when new element data is available to convert format, order and angle information
        /// and create the derived element specific data items.
        /// </summary>
        /// <param name="fields">Array of string values from file, ConvertFields applies format, order and angle to each value.</param>
        /// <returns>True to stop reading fields, false to continue reading fields.</returns>
        internal delegate bool ConvertFieldsToData(ref string[] fields);

        /// <summary>
        /// For optimized reading of surface elements.
        /// </summary>
        /// <param name="elementName">Name of the element being triangulated</param>
        /// <param name="currentPoints">Current number of points allocated (current work)</param>
        /// <param name="totalPoints">Total number of points allocated (full work)</param>
        public delegate void TriangulationEventTrigger(string elementName, int currentPoints, int totalPoints);

        /// <summary>
        /// The stream and reader are open only between CreateElementReader and CloseReader.
        /// </summary>
        internal StreamReader LocalElementReader;
        internal FileStream LocalElementStream;

        internal OptionAngle LocalAngleOption;

        internal GenioDiscontinuity[] LocalDiscontinuities;

        internal OptionFormat LocalFormatOption;

        internal bool LocalIsSelected;

        internal OptionOrder LocalOrderOption;

        internal OptionString LocalStringOption;

        /// <summary>
        /// -1 means discontinuities have not been evaluated yet. Derived Read methods set it to 0
        /// or more.
        /// </summary>
        internal int LocalDiscontinuityCount = -1;
        internal bool LocalIsValid = true;
        internal bool LocalIsValidRead = true;

        private readonly List<string> _comments = new List<string>();

        /// <summary>
        /// Required empty constructor.
        /// </summary>
        protected GenioElement()
        {
        }

        /// <summary>
        /// Creates a string element prior to reading it.
        /// </summary>
        /// <param name="option">String option to assign</param>
        protected GenioElement(OptionString option)
        {
            StringOption = option;
        }

        /// <summary>
        /// Gets or sets file format option.
        /// </summary>
        /// <remarks>May be null before reading element.</remarks>
        [Browsable(false)]
        public OptionFormat FormatOption
        {
            get { return LocalFormatOption; }
            set
            {
                // A null format option also marks the element invalid, because ReadFields cannot
                // split lines without it. Null order, angle and string options are accepted.
                if (value != null)
                {
                    if (!value.IsValid)
                    {
                        LocalIsValid = false;
                        ErrorCondition = Localizer.GetString("ErrElementHasInvalidOptions");
                    }
                }
                else
                {
                    LocalIsValid = false;
                    ErrorCondition = Localizer.GetString("ErrElementHasNoFormatOption");
                }
                // The value is stored even when it is invalid. Only LocalIsValid and
                // ErrorCondition record the problem.
                LocalFormatOption = value;
            }
        }

        /// <summary>
        /// Gets or sets field order option.
        /// </summary>
        /// <remarks>May be null before reading element.</remarks>
        [Browsable(false)]
        public OptionOrder OrderOption
        {
            get { return LocalOrderOption; }
            set
            {
                if (value != null)
                {
                    if (!value.IsValid)
                    {
                        LocalIsValid = false;
                        ErrorCondition = Localizer.GetString("ErrElementHasInvalidOptions");
                    }
                }
                LocalOrderOption = value;
            }
        }

        /// <summary>
        /// Gets or sets angle option.
        /// </summary>
        /// <remarks>May be null before reading element.</remarks>
        [Browsable(false)]
        public OptionAngle AngleOption
        {
            get { return LocalAngleOption; }
            set
            {
                if (value != null)
                {
                    if (!value.IsValid)
                    {
                        LocalIsValid = false;
                        ErrorCondition = Localizer.GetString("ErrElementHasInvalidOptions");
                    }
                }
                LocalAngleOption = value;
            }
        }

        /// <summary>
        /// Gets or sets string option.
        /// </summary>
        /// <remarks>May be null before reading element.</remarks>
        [Browsable(false)]
        public OptionString StringOption
        {
            get { return LocalStringOption; }
            set
            {
                if (value != null)
                {
                    if (!value.IsValid)
                    {
                        LocalIsValid = false;
                        ErrorCondition = Localizer.GetString("ErrElementHasInvalidOptions");
                    }
                }
                LocalStringOption = value;
            }
        }

        /// <summary>
        /// Get or set if element is valid (Read successful.)
        /// </summary>
        [Browsable(false)]
        public bool IsValid
        {
            get { return LocalIsValid; }
            set { LocalIsValid = value; }
        }

        /// <summary>
        /// Get or set if element is valid after read (promotion to must read for writes.)
        /// </summary>
        [Browsable(false)]
        public bool IsValidRead
        {
            get { return LocalIsValidRead; }
            set { LocalIsValidRead = value; }
        }

        /// <summary>
        /// Get or set if element should be loaded (Read after scan, selected)
        /// </summary>
        [Browsable(false)]
        public bool IsUnavailable { get; set; }

        /// <summary>
        /// Gets the element reason if not valid.
        /// </summary>
        [Category("State"), Description("Element error message")]
        public string ErrorCondition { get; set; }

        /// <summary>
        /// Description of why unable to build.
        /// </summary>
        [Browsable(false)]
        public string CannotBuildReason { get; set; }

        /// <summary>
        /// Gets or sets value indicating if the element is chosen for post scan processing.
        /// Element must be valid and supported to be selected.
        /// </summary>
        [Category("State"), Description("Is element selected (element must be Valid and Supported to allow selection.)")]
        public bool IsSelected
        {
            get { return LocalIsSelected; }
            // Selection silently stays false unless the element is both valid and supported.
            set { LocalIsSelected = LocalIsValid && IsSupported && value; }
        }

        /// <summary>
        /// Backreference object, assigned by UI lsvScannedElements.
        /// </summary>
        [Browsable(false)]
        public ListViewItem ListItem { get; set; }

        /// <summary>
        /// Gets internal discontinuity record.
        /// </summary>
        [Browsable(false)]
        public GenioDiscontinuity[] Discontinuities
        {
            get { return LocalDiscontinuities; }
        }

        /// <summary>
        /// Number of discontinuities found after reading string.
        /// </summary>
        [Browsable(false)]
        public int DiscontinuityCount
        {
            get { return LocalDiscontinuityCount; }
        }

        /// <summary>
        /// If true for write, output upper case for all applicable letters, designations.
        /// </summary>
        [Browsable(false)]
        public bool OutputUpperCase { get; set; }

        /// <summary>
        /// Gets the list of free-format comments associated with the element (not sensed by Genio Reader, at user's risk.)
        /// </summary>
        [Browsable(false)]
        public List<string> Comments
        {
            get { return _comments; }
        }

        /// <summary>
        /// Genio element type.
        /// </summary>
        [Category("Element"), DisplayName("Type"), Description("Genio Element Type")]
        public virtual GenioElementType ElementType
        {
            get { return GenioElementType.Undefined; }
        }

        /// <summary>
        /// Indicates if element is supported in this library version.
        /// </summary>
        [Category("State"), DisplayName("Supported"),
         Description("Indicates if element is supported in this library version")]
        public virtual bool IsSupported
        {
            get
            {
                // Unsupported by default
                return false;
            }
        }

        /// <summary>
        /// Gets element name.
        /// </summary>
        [Category("Element"), DisplayName("Name"), Description("Genio Element Name")]
        public virtual string Name
        {
            get { return (LocalStringOption == null) ? string.Empty : LocalStringOption.Name; }
        }

        /// <summary>
        /// Gets file offset.
        /// </summary>
        [Category("Element"), DisplayName("In File"), Description("File offset")]
        public virtual GenioFileOffset Offset
        {
            // This throws if no string option was assigned, and CreateElementReader relies on it
            // to seek.
            get { return LocalStringOption.Offset; }
        }

        /// <summary>
        /// Gets the number of records.
        /// </summary>
        [Category("Element"), DisplayName("Record"), Description("Number of Records")]
        public virtual int RecordCount
        {
            get { return 0; }
        }

        /// <summary>
        /// Gets a value indicating whether the contour string is closed.
        /// </summary>
        [Category("State"), Description("Is contour strig closed"), DisplayName("Closed")]
        public virtual bool IsClosed
        {
            get { return false; }
        }

        /// <summary>
        /// Get the X/Y boundary (read-only).  Useful for triangulation. If element is unsupported or invalid, the boundary will be null.
        /// </summary>
        [Browsable(false)]
        public virtual Boundary Boundary2D
        {
            get { return null; }
        }

        /// <summary>
        /// Dispose reader stream if not already cleared (shouldn't occur.)
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose all resources directly allocated by this instance.
        /// </summary>
        /// <param name="disposing">True to suppress finalization; otherwise false for finalization.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The reader and stream are closed only on explicit disposal. Finalization does
                // nothing here.
                CloseReader();
            }
        }

        /// <summary>
        /// Called to initialize internal reader/stream and assign file offset, throwing exception if something failed.
        /// </summary>
        /// <param name="fileName">Fully qualified name and path for file access.</param>
        /// <returns>Opened reader.</returns>
        internal TextReader CreateElementReader(string fileName)
        {
            if (LocalOrderOption == null)
            {
                // With no order option, the default order is assumed, so ReadFields can size its
                // buffer.
                LocalOrderOption = new OptionOrder(true);
            }

            LocalElementStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            if (LocalElementStream == null)
            {
                throw new GenioException(Localizer.GetString("ExceptionFileOpenFailed") + fileName,
                                         GenioErrorReason.GenioReader);
            }
            // The file is positioned at the element's recorded offset before any line is read.
            LocalElementStream.Seek(Offset.FileOffset, SeekOrigin.Begin);

            // Detecting the encoding from a byte-order mark is allowed. The small 128-byte buffer
            // limits how much is read ahead past the element.
            LocalElementReader = new StreamReader(LocalElementStream, Encoding.ASCII, true, 128);
            if (LocalElementReader == null)
            {
                throw new GenioException(Localizer.GetString("ExceptionUnableToCreateTextReader"),
                                         GenioErrorReason.GenioElement);
            }

            // The first line after the offset is discarded as empty. This assumes the offset
            // points just before a blank line.
            LocalElementReader.ReadLine(); // skip empty line

            return LocalElementReader;
        }

        /// <summary>
        /// Closes any open reader/stream.
        /// </summary>
        internal void CloseReader()
        {
            if (LocalElementReader != null)
            {
                LocalElementReader.Close();
                LocalElementReader = null;
            }

            if (LocalElementStream != null)
            {
                LocalElementStream.Close();
                LocalElementStream = null;
            }
        }

        /// <summary>
        /// Called to convert file fields to element specific data.
        /// </summary>
        /// <returns>True on success, else false.</returns>
        public virtual bool Read(string fileName)
        {
            return false;
        }

        /// <summary>
        /// Deprecated.
        /// </summary>
        /// <remarks>Suppress disontinued points, etc using the specified arguments.</remarks>
        /// <param name="fileName">File name to read element from</param>
        /// <param name="skipNull">Deprecated</param>
        /// <param name="skipPointRefs">Deprecated</param>
        /// <param name="skipAdjoining">Deprecated</param>
        /// <returns>True is read succeeded.</returns>
        public virtual bool Read(string fileName, bool skipNull, bool skipPointRefs, bool skipAdjoining)
        {
            return false;
        }

        /// <summary>
        /// Deprecated.
        /// </summary>
        /// <remarks>Called to convert file fields to element specific data.
        /// Suppress disontinued points, etc using the specified arguments.
        /// Will fire progressEvent no more than once per second.</remarks>
        /// <param name="fileName">File name to read</param>
        /// <param name="skipNull">Deprecated.</param>
        /// <param name="skipPointRefs">Deprecated.</param>
        /// <param name="skipAdjoining">Deprecated.</param>
        /// <param name="progressEvent">Optional delegate for data counter.</param>
        /// <returns>True on success, else false.</returns>
        public virtual bool Read(string fileName, bool skipNull, bool skipPointRefs, bool skipAdjoining,
                                 TriangulationEventTrigger progressEvent)
        {
            return false;
        }

        /// <summary>
        /// Deprecated.
        /// </summary>
        /// <remarks>Similar to <see cref="Read(string)"/> but is intended for use when the drawing context is
        /// unknown.  Only surface elements (MXF) will be read.  An element is optionally read
        /// from the argument fileName and then triangles are created which are accumulated in
        /// the parent <see cref="GenioFormatter"/> object.  Elements are only supported when at
        /// least 5 records are present per point and when no discontinuities are present.</remarks>
        /// <param name="fileName">File to read.</param>
        /// <param name="skipNull">Deprecated.</param>
        /// <param name="skipPointRefs">Deprecated.</param>
        /// <param name="skipAdjoining">Deprecated.</param>
        /// <param name="progressEvent">Optional delegate for data counter.</param>
        /// <returns>True on success, else false.</returns>
        public virtual bool ReadOptimized(string fileName, bool skipNull, bool skipPointRefs, bool skipAdjoining,
                                          TriangulationEventTrigger progressEvent)
        {
            return false;
        }

        /// <summary>
        /// Called to convert file fields to element specific data.
        /// </summary>
        /// <returns>True on success, else false.</returns>
        internal bool ReadFields(ConvertFieldsToData fieldConverter)
        {
            // fieldCount is the number of format columns, which repeat across a line.
            // rawFieldCount is the number of fields in one record. For example, 1 point per record
            // with dimension 2 gives 2 fields.
            int fieldCount = LocalFormatOption.FieldCount;
            int rawFieldCount = LocalOrderOption.NumPointsPerRecord * LocalStringOption.Dimension;
            var fields = new string[rawFieldCount];

            bool done = false;
            while (!done)
            {
                int fieldIndex = 0;

                // Starting a new vertex.
                int formattedField = 0;

                // A record can span several lines. Blank lines are skipped, and reaching the end
                // of the file mid-record throws.
                while (fieldIndex != rawFieldCount)
                {
                    string line = LocalElementReader.ReadLine();
                    if (line == null)
                    {
                        ErrorCondition = Localizer.GetString("ExceptionUnexpectedEOF");
                        throw new GenioException(ErrorCondition, GenioErrorReason.GenioElement, this);
                    }

                    if (!string.IsNullOrEmpty(line))
                    {
                        // Read 1 line of fields.
                        int lineIndex = 0;
                        do
                        {
                            if (formattedField >= fieldCount)
                            {
                                // Format columns cycle back to 0 once they are used up, including
                                // across line boundaries.
                                formattedField = 0;
                            }

                            // A field that would run past the end of the line throws, rather than
                            // being truncated.
                            if (lineIndex + LocalFormatOption[formattedField].Width > line.Length)
                            {
                                ErrorCondition = Localizer.GetString("ExceptionFieldBeyondLine");
                                throw new GenioException(ErrorCondition, GenioErrorReason.GenioElement, this);
                            }

                            fields[fieldIndex++] = line.Substring(lineIndex, LocalFormatOption[formattedField].Width);
                            lineIndex += LocalFormatOption[formattedField].Width;
                            formattedField++;
                        } while (fieldIndex != rawFieldCount && lineIndex < line.Length);
                    }
                }

                // Order the fields if necessary, passing to delegate, when finished exit.
                if (!LocalOrderOption.IsDefaultOrder)
                {
                    // Reordering happens before conversion, so the converter always sees X,Y
                    // first.
                    string[] orderedFields = OrderFields(ref fields);
                    done = fieldConverter(ref orderedFields);
                }
                else
                {
                    // The buffer is reused across records when the order is the default, so the
                    // converter must not keep the array.
                    done = fieldConverter(ref fields);

                    // Cleanup on aisle # for GC
                    if (!done)
                    {
                        for (int x = 0; x < rawFieldCount; x++)
                        {
                            fields[x] = null;
                        }
                    }
                }
            }

            // This always returns true. Failures surface only as thrown GenioExceptions.
            return true;
        }

        /// <summary>
        /// Called to convert file fields to element specific data. Byte count in format specification controls break value.
        /// For MXT elements which use MX@S for identification.
        /// </summary>
        /// <returns>True on success, false if order specified an unsupported order.</returns>
        internal bool ReadFieldsBreak(ConvertFieldsToData fieldConverter, int breakFieldIndex)
        {
            // This works like ReadFields, but fields at or after breakFieldIndex may take the rest
            // of the line when it is shorter than their declared width.
            int fieldCount = LocalFormatOption.FieldCount;
            int rawFieldCount = LocalOrderOption.NumPointsPerRecord * LocalStringOption.Dimension;
            var fields = new string[rawFieldCount];

            bool done = false;
            while (!done)
            {
                int fieldIndex = 0;

                // Starting a new vertex.
                int formattedField = 0;
                bool lastLine = false;

                while (fieldIndex != rawFieldCount)
                {
                    if (lastLine)
                    {
                        break;
                    }

                    string line = LocalElementReader.ReadLine();
                    if (line == null)
                    {
                        ErrorCondition = Localizer.GetString("ExceptionUnexpectedEOF");
                        throw new GenioException(ErrorCondition, GenioErrorReason.GenioElement, this);
                    }

                    if (!string.IsNullOrEmpty(line))
                    {
                        // Read 1 line of fields.
                        int lineIndex = 0;
                        do
                        {
                            if (formattedField >= fieldCount)
                            {
                                formattedField = 0;
                            }

                            // Overread field at the end of the string.
                            if (lineIndex + LocalFormatOption[formattedField].Width >= line.Length &&
                                formattedField >= breakFieldIndex)
                            {
                                // At exactly the line's end, Substring returns an empty string.
                                // ConvertFields in the cross-section string pads that to spaces.
                                fields[fieldIndex++] = line.Substring(lineIndex);
                                lastLine = true;
                            }
                            else
                            {
                                fields[fieldIndex++] = line.Substring(lineIndex,
                                                                      LocalFormatOption[formattedField].Width);
                            }
                            lineIndex += LocalFormatOption[formattedField].Width;
                            formattedField++;
                        } while (fieldIndex != rawFieldCount && lineIndex < line.Length);
                    }
                }

                // Order the fields if necessary, passing to delegate, when finished exit.
                if (!LocalOrderOption.IsDefaultOrder)
                {
                    string[] orderedFields = OrderFields(ref fields);
                    done = fieldConverter(ref orderedFields);
                }
                else
                {
                    done = fieldConverter(ref fields);

                    // Cleanup on aisle # for GC
                    if (!done)
                    {
                        for (int x = 0; x < rawFieldCount; x++)
                        {
                            fields[x] = null;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Called to convert file fields to element specific data. For Civil3D broken text strings (use MX@I & MX@I ternimator), which optimize by 
        /// reading whole line when possible, i.e. when byte count+ format of string is less than 5.
        /// </summary>
        /// <returns>True on success, false if order specifies unsupported order.</returns>
        internal bool ReadFieldsTextString(ConvertFieldsToData fieldConverter, Vec2D terminator)
        {
            // This is the same field splitting with the break field fixed at 4. It also checks the
            // first two fields against the terminator after each line.
            int fieldCount = LocalFormatOption.FieldCount;
            int rawFieldCount = LocalOrderOption.NumPointsPerRecord * LocalStringOption.Dimension;
            var fields = new string[rawFieldCount];
            bool done = false;

            while (!done)
            {
                int fieldIndex = 0;
                int formattedField = 0;
                bool lastLineRead = false;

                // Continue reading until a full vertex is produced or end of string encountered.
                while (fieldIndex != rawFieldCount)
                {
                    if (lastLineRead)
                    {
                        break;
                    }

                    string line = LocalElementReader.ReadLine();
                    if (line == null)
                    {
                        ErrorCondition = Localizer.GetString("ExceptionUnexpectedEOF");
                        throw new GenioException(ErrorCondition, GenioErrorReason.GenioElement, this);
                    }
                    if (!string.IsNullOrEmpty(line))
                    {
                        // Read 1 line of fields.
                        int lineIndex = 0;
                        do
                        {
                            if (formattedField >= fieldCount)
                            {
                                formattedField = 0;
                            }

                            // Overread field at the end of the string.
                            if (lineIndex + LocalFormatOption[formattedField].Width >= line.Length &&
                                formattedField >= 4)
                            {
                                fields[fieldIndex++] = line.Substring(lineIndex);
                                lastLineRead = true;
                            }
                            else
                            {
                                fields[fieldIndex++] = line.Substring(lineIndex,
                                                                      LocalFormatOption[formattedField].Width);
                            }
                            lineIndex += LocalFormatOption[formattedField].Width;
                            formattedField++;
                            // Leaving by continue reaches the do-while condition, which is the
                            // same test, so the loop exits. In practice, each line is read only
                            // once per pass.
                            if (fieldIndex != rawFieldCount && lineIndex < line.Length)
                            {
                                // Not finished reading the full vertex.
                                continue;
                            }

                            // Determine if the pair of vertices read indicated sttring terminator.
                            if (fieldIndex != rawFieldCount && formattedField >= 2)
                            {
                                var rec = new Vec2D(Conversion.GetGenioDouble(fields[0].Trim()),
                                                    Conversion.GetGenioDouble(fields[1].Trim()));
                                if (Conversion.IsTerminator(rec, terminator))
                                {
                                    // Last of this string.  MXI is determined to be end of string as well (due to next element check)
                                    lastLineRead = true;
                                }
                            }
                            break;
                        } while (fieldIndex != rawFieldCount && lineIndex < line.Length);
                    }
                }

                // Order optimization not supported for MXI strings, for securery reasons, if no vertices read, will be simply skipped.
                done = fieldConverter(ref fields);

                // Cleanup on aisle # for GC
                if (!done)
                {
                    for (int x = 0; x < rawFieldCount; x++)
                    {
                        fields[x] = null;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Writes this element to the specified writer.
        /// </summary>
        /// <returns>True if written, otherwise false.</returns>
        public virtual bool Write(StreamWriter writer, bool includeFormatOrderAngle)
        {
            return false;
        }

        /// <summary>
        /// Gets a Genio free-formatted chunk for this element only.
        /// </summary>
        /// <param name="includeFormatOrderAngle">True to include format/order and angle elements in the chunk.</param>
        /// <returns>A chunk of this string suitable for saving to disk.</returns>
        public virtual string GetOutputChunk(bool includeFormatOrderAngle)
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets formatted comments sutiabe for writing to disk.
        /// </summary>
        /// <returns>Formatted comments if available, else empty string.</returns>
        public string GetFormattedComments()
        {
            var sb = new StringBuilder();

            for (int x = 0; x < _comments.Count; x++)
            {
                // Each comment is indented three spaces and ends with CR LF.
                sb.AppendFormat("   {0}\r\n", _comments[x]);
            }

            return sb.ToString();
        }

        private string[] OrderFields(ref string[] rawFields)
        {
            var orderedFields = new string[rawFields.Length];

            int orderIndex = 0;
            // Dimension fields form one point. The order option remaps the first min(5, Dimension)
            // fields within each point.
            int nextDimensionIndex = LocalStringOption.Dimension;

            for (var rawFieldsIndex = 0; rawFieldsIndex < rawFields.Length; rawFieldsIndex++)
            {
                if (rawFieldsIndex == nextDimensionIndex)
                {
                    nextDimensionIndex += LocalStringOption.Dimension;
                    orderIndex = 0;
                }

                int orderedFieldsIndex = rawFieldsIndex;
                if (orderIndex < 5 && orderIndex < LocalStringOption.Dimension)
                {
                    // Order entries are 1-based field numbers. They are applied relative to the
                    // start of the current point.
                    orderedFieldsIndex = (nextDimensionIndex - LocalStringOption.Dimension) +
                                         LocalOrderOption[orderIndex] - 1;
                }

                orderedFields[rawFieldsIndex] = rawFields[orderedFieldsIndex];
                orderIndex++;
            }

            return orderedFields;
        }

        /// <summary>
        /// Prepare this instance for disposal.  ListItem available for later removal if necessary.
        /// </summary>
        /// <param name="clearListItems">If True, also resets UI list items to null. Otherwise, list items will be preserved.</param>
        public virtual void Clear(bool clearListItems)
        {
            // The discontinuity count is not reset, so DiscontinuityCount keeps its old value
            // until the next Read recomputes it.
            LocalDiscontinuities = null;

            // Default to allow further operations without reference to now non-existant UI entries.
            if (clearListItems)
            {
                ListItem = null;
            }

            _comments.Clear();
        }

        /// <summary>
        /// Gets a 3D vector at the specified array index.
        /// </summary>
        /// <param name="index">Array index of desired vector</param>
        /// <returns>3D vector value</returns>
        public virtual Vec3D GetCoordinate(int index)
        {
            return new Vec3D(0.0, 0.0, 0.0);
        }

        /// <summary>
        /// Obtain the absolution values of the X and Y point.
        /// </summary>
        /// <remarks>Properly treats the values with negative designations as negative.</remarks>
        /// <param name="index">Index to the point desired</param>
        /// <returns>3D structure of point X, Y and any defined Z values.</returns>
        public virtual Vec3D GetAbsCoordinate(int index)
        {
            return new Vec3D(0.0, 0.0, 0.0);
        }

        /// <summary>
        /// Accumulates the absolute values of X and Y, Z set to default parameter value when ContourLevel is defaulted.
        /// </summary>
        /// <param name="index">Index of point accessed</param>
        /// <param name="defaultZ">Z value to use when ContourLevel is defaulted</param>
        /// <returns>ABS(X), ABS(Y), defaultZ or current ContourLevel</returns>
        public virtual Vec3D GetAbsCoordinate(int index, double defaultZ)
        {
            return new Vec3D(0.0, 0.0, 0.0);
        }

        /// <summary>
        /// Gets a double array of coordinates for this object. Useful for construction.
        /// </summary>
        /// <returns>Double array of coordinates where ((i * 3) == x)</returns>
        public virtual double[] GetCoordinateArray()
        {
            return null;
        }

        /// <summary>
        /// Gets a double array of coordinates for this object. Useful for construction.
        /// </summary>
        /// <param name="defaultZ">Z value to use when ContourLevel is defaulted</param>
        /// <returns>Double array of coordinates where ((i * 3) == x)</returns>
        public virtual double[] GetCoordinateArray(double defaultZ)
        {
            return null;
        }

        /// <summary>
        /// Gets a double array of absolute coordinates for this object. Useful for construction.
        /// </summary>
        /// <returns>Double array of coordinates where ((i * 3) == x)</returns>
        public virtual double[] GetAbsCoordinateArray()
        {
            return null;
        }

        /// <summary>
        /// Gets a double array of absolute coordinates for this object. Useful for construction.
        /// </summary>
        /// <param name="defaultZ">Z value to use when ContourLevel is defaulted</param>
        /// <returns>Double array of coordinates where ((i * 3) == x)</returns>
        public virtual double[] GetAbsCoordinateArray(double defaultZ)
        {
            return null;
        }

        /// <summary>
        /// Overrideable - gets an element's coordinates as an array.
        /// </summary>
        /// <param name="index">Index of point to build</param>
        /// <param name="defaultZ">Z value to use when ContourLevel is defaulted.</param>
        /// <returns>Double array of 3 elements, X, Y and Z of the point.  Always ABS(X) and ABS(Y)</returns>
        public virtual double[] GetAbsCoordinateAsArray(int index, double defaultZ)
        {
            return null;
        }

        /// <summary>
        /// Called to determine if element has sufficient information to build. Call after Read.
        /// </summary>
        /// <param name="target">Target, such as AutoCAD Civil 3D or Dynamite</param>
        /// <returns>True if element has complete information to build, otherwise false.</returns>
        public virtual bool CanBuild(GenioBuildTarget target)
        {
            return false;
        }

        /// <summary>
        /// Determine if Autodesk Civil 3D can construct a line string from the element.
        /// </summary>
        /// <param name="pc">Point count of the line string</param>
        /// <returns>True if possible, false otherwise</returns>
        public bool CanBuildLineString(int pc)
        {
            // Require 2 or more
            if (pc < 2)
            {
                CannotBuildReason = Localizer.GetString("CannotBuildFewerThanTwoPoints");
                return false;
            }

            // A null result (no discontinuities) is allowed to build. Only a non-null empty list
            // is rejected.
            List<List<int>> segments = GetDisconSegmentPoints();
            // Eliminates the contract exception an empty segment list would raise
            if (segments != null && segments.Count < 1)
            {
                CannotBuildReason = Localizer.GetString("CannotBuildZeroSegments");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determine if Autodesk Civil 3D can construct a point string from the element.
        /// </summary>
        /// <param name="target">Genio build target.</param>
        /// <param name="pc">Point count of the line string</param>
        /// <returns>True if possible, false otherwise</returns>
        public bool CanBuildPointString(GenioBuildTarget target, int pc)
        {
            switch (target)
            {
                case GenioBuildTarget.AutodeskCivil3D:
                    // Require 1 or more
                    if (pc == 0)
                    {
                        CannotBuildReason = Localizer.GetString("CannotBuildZeroPoints");
                        return false;
                    }

                    return true;
                case GenioBuildTarget.Dynamite:
                case GenioBuildTarget.Vesper:
                    // Require 1 or more
                    if (pc == 0)
                    {
                        CannotBuildReason = Localizer.GetString("CannotBuildZeroPoints");
                        return false;
                    }

                    return true;
                default:
                    CannotBuildReason = Localizer.GetString("CannotBuildUnknownTarget");
                    return false;
            }
        }

        /// <summary>
        /// Determine if Autodesk Civil 3D can construct a discontinuity string from the element.
        /// </summary>
        /// <param name="target">Target, such as AutoCAD Civil 3D or Dynamite</param>
        /// <param name="pc">Point count of the line string</param>
        /// <param name="closed">True to treat as a closed string, otherwise false for an open string</param>
        /// <returns>True if possible, false otherwise</returns>
        public bool CanBuildDiscontinuityString(GenioBuildTarget target, int pc, bool closed)
        {
            // Can it build on this target
            switch (target)
            {
                case GenioBuildTarget.AutodeskCivil3D:
                    // Require 2 or more
                    if (pc < 2)
                    {
                        CannotBuildReason = Localizer.GetString("CannotBuildFewerThanTwoPoints");
                        return false;
                    }

                    // Require that open contour strings have true open string flags (150/250)
                    if ((pc == 2) && closed)
                    {
                        CannotBuildReason = Localizer.GetString("CannotBuildClosedTwoPoints");
                        return false;
                    }

                    List<List<int>> segments = GetDisconSegmentPoints();
                    // Eliminates the contract exception an empty segment list would raise
                    if (segments != null && segments.Count < 1)
                    {
                        CannotBuildReason = Localizer.GetString("CannotBuildZeroSegments");
                        return false;
                    }
                    return true;
                case GenioBuildTarget.Dynamite:
                case GenioBuildTarget.Vesper:
                    // Require 2 or more
                    if (pc < 2)
                    {
                        CannotBuildReason = Localizer.GetString("CannotBuildFewerThanTwoPoints");
                        return false;
                    }

                    // Require that open contour strings have true open string flags (150/250)
                    if ((pc == 2) && closed)
                    {
                        CannotBuildReason = Localizer.GetString("CannotBuildClosedTwoPoints");
                        return false;
                    }

                    List<List<int>> segments2 = GetDisconSegmentPoints();
                    // Eliminates the contract exception an empty segment list would raise
                    if (segments2 != null && segments2.Count < 1)
                    {
                        CannotBuildReason = Localizer.GetString("CannotBuildZeroSegments");
                        return false;
                    }

                    return true;
                default:
                    CannotBuildReason = Localizer.GetString("CannotBuildUnknownTarget");
                    return false;
            }
        }

        /// <summary>
        /// Parses the discontinuity record and returns a list of discontinuity point lists.
        /// </summary>
        /// <returns>List of discontinuity point lists, where each point list is a list of sequentially numbered points.</returns>
        /// <remarks>If there is no discontinuity record or DiscontinuityCount is zero, function returns null.</remarks>
        public List<List<int>> GetDisconSegmentPoints()
        {
            // Null means the string is one continuous run and callers should use all points.
            if (LocalDiscontinuities == null || LocalDiscontinuityCount == 0)
            {
                return null;
            }

            var segments = new List<List<int>>();

            var firstPoint = true;
            var thisSegment = new List<int>();

            for (int x = 0; x < LocalDiscontinuities.Length; x++)
            {
                // A Start record is not part of a segment by itself. It ends the running segment,
                // and its index is added as that segment's last point.
                if (LocalDiscontinuities[x] == GenioDiscontinuity.Start)
                {
                    // End the point set
                    if (!firstPoint)
                    {
                        // Add the last point of the segment...
                        thisSegment.Add(x);

                        // Add the current segment...
                        segments.Add(thisSegment);

                        // Start a new segment
                        thisSegment = new List<int>();
                    }

                    // RE-signal that we have a start of the next point set
                    firstPoint = true;
                }
                else
                {
                    thisSegment.Add(x);
                    firstPoint = false;
                }
            }
            // Finalize the last segment if the first point in the segment is not the last point in the string
            if (!firstPoint)
            {
                segments.Add(thisSegment);
            }
            return segments;
        }

        /// <summary>
        /// Called to signal element to append new records into a triangulation.
        /// </summary>
        /// <returns>True if low level elements created as a result of call, false it nothing changed.</returns>
        public virtual bool GenerateSurfaceBreaklines(TriangulationEventTrigger progressEvent)
        {
            return false;
        }
    }
}

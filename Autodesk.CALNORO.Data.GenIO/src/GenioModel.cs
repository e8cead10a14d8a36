using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// The GenIO (General Input and Output) MTG (Microstation Terrain Gateway) Modelling Base System.
    /// Defines terrain based data into major and minor types within a 'Model Element'.
    /// Allows for intellegent data gateway methods to take these defined terrains, transform
    /// data, modify features (or create new ones), and publish your use case for use in other processes,
    /// such as design and contracts.
    /// </summary>
    [Serializable]
    public class GenioModel : IGenioOption
    {

        #region Model Field Members

        /// <summary>
        /// Keeps the first element seen for each non-empty name; later elements with the same name
        /// are listed but not cached.
        /// </summary>
        private readonly Hashtable _elementNameCache = new Hashtable();

        private readonly List<GenioElement> _elements = new List<GenioElement>();

        private readonly GenioFileOffset _offset = new GenioFileOffset();

        private GenioModelStatus _status;

        private string _errorCondition;

        private bool _isValid;

        #endregion

        #region Model Constructors

        /// <summary>
        /// Constructs a new GenioModel type with standard attributes supplied.
        /// </summary>
        /// <param name="name">Descriptive name of the model.</param>
        /// <param name="lineNumber">Zero-based line number where the model was detected in the GenIO data source file.</param>
        /// <param name="fileOffset">Zero-based file offset from the beginning of the data source file where the model was detected.</param>
        public GenioModel(string name, long lineNumber, long fileOffset)
        {
            Name = name;
            _offset.LineNumber = lineNumber;
            _offset.FileOffset = fileOffset;
        }

        /// <summary>
        /// Constructs a new GenioModel type with a supplied name.
        /// </summary>
        /// <param name="name">Descriptive name of the model.</param>
        public GenioModel(string name)
        {
            Name = name;
        }

        #endregion

        #region Model Properties

        /// <summary>
        /// Determine the zero-based line number in the supplied GenIO file source of this particular Model within the Element.
        /// </summary>
        public GenioFileOffset Offset
        {
            get { return _offset; }
        }

        /// <summary>
        /// Determines if this Model Element is valid for further scanning or building/review.
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
        }

        /// <summary>
        /// Determines the descriptive error condition if this Model Element is deemed to be invalid.
        /// </summary>
        public string ErrorCondition
        {
            get { return _errorCondition; }
        }

        /// <summary>
        /// Gets or sets the defined name of this Model Element in the GenIO file source.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the object encapsulated with the details of the particular Model Element within the GenIO
        /// file source.
        /// </summary>
        public GenioModelStatus Status
        {
            get { return _status; }
        }

        /// <summary>
        /// Gets the count of all elements contained within this GenIO Model Element.
        /// </summary>
        public int ElementCount
        {
            get { return _elements.Count; }
        }

        /// <summary>
        /// Gets the count of all elements contained within this GenIO Model Element where the Selection state is selected (true).
        /// </summary>
        public int SelectedElementCount
        {
            get
            {
                int selectedCount = 0;
                for (int i = 0; i < _elements.Count; i++)
                {
                    if (_elements[i].IsSelected) selectedCount++;
                }

                return selectedCount;
            }
        }

        /// <summary>
        /// Gets the count of all elements found in the GenIO Model section that are considered to be invalid.
        /// </summary>
        public int InvalidElementCount { get; private set; }

        /// <summary>
        /// Gets the count of all elements found in the GenIO Model section that are valid, but not supported by this GenIO Utility.
        /// </summary>
        public int UnsupportedElementCount { get; private set; }

        /// <summary>
        /// Gets the count of all elements found in the GenIO Model section that are valid, supported, but not available in the GenIO Utility.
        /// </summary>
        public int UnavailableElementCount { get; private set; }

        /// <summary>
        /// Gets the count of all elements found in the GenIO Model section that are valid and supported by this GenIO Utility.
        /// </summary>
        public int ValidSupportedElementCount { get; private set; }

        /// <summary>
        /// Gets or sets the selection state of this GenIO Model Element.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Gets or sets the ListViewItem assignment for this GenIO Model Element.
        /// </summary>
        public ListViewItem ListItem { get; set; }

        /// <summary>
        /// Gets or sets the Delete/Create writing status for this GenIO Model Element during an output operation.
        /// Note: Non intellegent GenIO Model Elements are not able to influence the status of this setting (ie: they must always write to the written state)
        /// </summary>
        public bool IsDeleteCreateWritten { get; set; }

        /// <summary>
        /// Gets a value indicating if any GenIO supported elements in this Model are horizontal alignment elements.
        /// </summary>
        public bool HasHorizontalAlignments
        {
            get
            {
                for (int i = 0; i < _elements.Count; i++)
                {
                    if (_elements[i].ElementType == GenioElementType.MajorOptionHorizontalAlignment) return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating if any GenIO supported elements in this Model are not horizontal alignment elements.
        /// </summary>
        public bool HasOtherThanHorizontalAlignments
        {
            get
            {
                for (int i = 0; i < _elements.Count; i++)
                {
                    if (_elements[i].ElementType != GenioElementType.MajorOptionHorizontalAlignment) return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets the specific GenioElement at a supplied zero-based index.
        /// </summary>
        /// <param name="index">Zero-based integer indicating which GenioElement to return.</param>
        /// <returns>GenioElement object</returns>
        public GenioElement this[int index]
        {
            get
            {
                if (index >= _elements.Count || (index < 0))
                {
                    throw new GenioException(Localizer.GetString("ExceptionElementDimensionOutOfBounds"),
                                             GenioErrorReason.GenioModel, this);
                }

                return _elements[index];
            }
        }

        #endregion

        #region Model Methods

        /// <summary>
        /// Adds a GenioElement to this GenioModel Element Collection (may change depending on intelligence)
        /// </summary>
        /// <param name="element">GenioElement element to add to the collection.</param>
        /// <returns>Zero-based integer representing how many GenioElements are in this collection.</returns>
        public int AddElement(GenioElement element)
        {
            // Element name is read before adding, so a null element throws here.
            string name = element.Name;

            if (!string.IsNullOrEmpty(name) && !_elementNameCache.ContainsKey(name))
            {
                _elementNameCache.Add(name, element);
            }

            _elements.Add(element);
            // Returns the count after adding, so the first element returns 1, not a zero-based
            // index.
            return _elements.Count;
        }

        /// <summary>
        /// Checks the Model Element Cache to determine if a Model Element exits that can be found by supplying its name.
        /// </summary>
        /// <param name="elementName">Name to search for.</param>
        /// <returns>true if the Cache contains the element name indicating it is a duplicated Model Element in the GenIO Source, false otherwise.</returns>
        public bool IsElementDuplicate(string elementName)
        {
            if (string.IsNullOrEmpty(elementName)) return false;

            // Element names cannot include spaces in the interest of IO considerations,
            // so we flag this condition as being "not duplicated"
            if (elementName.IndexOf(' ') != -1) return false;

            if (_elementNameCache.ContainsKey(elementName)) return true;

            return false;
        }

        /// <summary>
        /// Releases all resources used by this GenioModel type.
        /// </summary>
        public void Clear()
        {
            // Clear all GenioElements
            for (int i = 0; i < _elements.Count; i++)
            {
                // Clears each element and its list item before releasing them; IsSelected, counts,
                // status and offset are kept.
                _elements[i].Clear(true);
            }

            // Release all GenioElement references
            _elements.Clear();

            //  Clear all cached elements
            _elementNameCache.Clear();

            Name = string.Empty;
            ListItem = null;
        }

        /// <summary>
        /// Gets the last encountered Angle Option in the list of Model Elements.
        /// </summary>
        /// <returns>OptionAngle element</returns>
        public OptionAngle GetLastEncounteredAngleOption()
        {
            // Searches from the end so the most recently added angle option wins.
            for (int i = _elements.Count - 1; i >= 0; i--)
            {
                if (_elements[i].AngleOption != null) return _elements[i].AngleOption;
            }

            return null;
        }

        /// <summary>
        /// Gets an array of ListViewItems defining the Model Elements and their states.
        /// This is used to populate a ListView in the presentation layer showing a treeview 
        /// like structure to the user about each Model Element found in a GenIO file while it is being scanned.
        /// </summary>
        /// <param name="validOnly">if true will emit only ListViewItems where its element is supported, false otherwise.</param>
        /// <returns>Sorted array of ListViewItems ready for insertion.</returns>
        public ListViewItem[] GetElementListItems(bool validOnly)
        {
            return (validOnly ? GetElementListItems() : GetElementListItemsAll());
        }

        private ListViewItem[] GetElementListItems()
        {
            // Relies on counts from ValidateScannedData; if elements changed since then, the array
            // size may not match the elements found.
            if (ValidSupportedElementCount < 1) return null;

            var lItems = new ListViewItem[ValidSupportedElementCount];

            int lCount = 0;
            for (int i = 0; i < _elements.Count; i++)
            {
                // Same filter as ValidSupportedElementCount, so matches fit the slots.
                if (!_elements[i].IsValid || !_elements[i].IsSupported || _elements[i].IsUnavailable) continue;

                lItems[lCount] = _elements[i].ListItem;
                lCount++;
            }

            return lItems;
        }

        private ListViewItem[] GetElementListItemsAll()
        {
            if (_elements.Count == 0) return null;

            var lItems = new ListViewItem[_elements.Count];

            for (int i = 0; i < _elements.Count; i++)
            {
                lItems[i] = _elements[i].ListItem;
            }

            return lItems;
        }

        /// <summary>
        /// Validates the properties of this GenioModel class.
        /// </summary>
        /// <returns>true if the GenioModel is valid, false otherwise</returns>
        public bool ValidateScannedData()
        {
            // An empty model returns early, so the previous element counts are left as they were.
            _isValid = true;
            if (_elements.Count == 0)
            {
                _errorCondition = Localizer.GetString("ErrModelHasNoElements");

                _status = GenioModelStatus.Empty;
                _isValid = false;
                return _isValid;
            }

            InvalidElementCount = 0;
            UnsupportedElementCount = 0;
            UnavailableElementCount = 0;
            ValidSupportedElementCount = 0;

            foreach (var ge in _elements)
            {
                if (!ge.IsValid) InvalidElementCount++;
                if (!ge.IsSupported) UnsupportedElementCount++;
                if (ge.IsUnavailable) UnavailableElementCount++;
                if (ge.IsValid && ge.IsSupported && !ge.IsUnavailable) ValidSupportedElementCount++;
            }

            // Unavailable elements alone do not stop an Ok result here.
            if (InvalidElementCount == 0 && UnsupportedElementCount == 0)
            {
                _status = GenioModelStatus.Ok;
                _isValid = true;
                return _isValid;
            }

            // With no element that is valid, supported and available (all invalid, or each element
            // invalid, unsupported or unavailable) the model has no valid elements. This does not
            // return, so a later all-unsupported or all-unavailable check can replace its status
            // and message.
            if (ValidSupportedElementCount == 0)
            {
                _errorCondition = Localizer.GetString("ErrModelHasNoValidElements");

                _status = GenioModelStatus.AllInvalid;
                _isValid = false;
            }

            if (UnsupportedElementCount == _elements.Count)
            {
                _errorCondition = Localizer.GetString("ErrModelHasNoSupportedElements");

                _status = GenioModelStatus.AllUnsupported;
                _isValid = false;
                return _isValid;
            }

            if (UnavailableElementCount == _elements.Count)
            {
                _errorCondition = Localizer.GetString("ErrModelHasNoAvailalbeElements");

                _status = GenioModelStatus.AllUnavailable;
                _isValid = false;
                return IsValid;
            }

            // Mixed keeps _isValid true; it is set as soon as one element is valid, supported and
            // available, also when other elements count in more than one fault.
            if (ValidSupportedElementCount > 0)
            {
                _status = GenioModelStatus.Mixed;
            }

            return _isValid;
        }

        #endregion
    }
}

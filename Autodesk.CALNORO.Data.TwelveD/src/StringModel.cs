/*
 * Holds one parsed model: its list of elements, a named attribute container, the tokens that bound
 * its data, and summary counts and status derived from the elements. A reader fills Elements, then
 * calls ValidateScannedData, which sets the counts, Status, IsValid and ErrorCondition.
 * GetElementListItems(true) sizes its result from ValidSupportedElementCount, so validation has to
 * run after the last change to the elements. Dispose disposes every element, clears both
 * containers and sets them to null, so members that touch them afterwards throw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Linq;

namespace Autodesk.CALNORO.Data.TwelveD
{
    /// <summary>
    /// The debugger row shows the element count, validity and status, and the Name column shows the
    /// model name.
    /// </summary>
    [DebuggerDisplay("Element.Count={Elements.Count}, IsValid={IsValid}, Status={Status}", Name = "{Name}")]
    public class StringModel : IDisposable
    {
        /// <summary>
        /// Created empty by Initialize and set to null by Dispose.
        /// </summary>
        private List<StringElement> _elements;
        private NamedAttributeContainer _attributeContainer;

        public FormatToken DataStartToken { get; set; }

        public FormatToken DataEndToken { get; set; }

        public List<StringElement> Elements 
        { 
            get { return _elements; }
        }

        public NamedAttributeContainer AttributeContainer
        {
            get { return _attributeContainer; }
            set { _attributeContainer = value; }
        }

        public string Name { get; set; }

        public string TimeCreated { get; set; }

        public string TimeUpdated { get; set; }

        public bool IsValid { get; set; }

        public string ErrorCondition { get; private set; }

        public int InvalidElementCount { get; private set; }

        public int UnsupportedElementCount { get; private set; }

        public int UnavailableElementCount { get; private set; }

        public int ValidSupportedElementCount { get; private set; }

        public StringModelStatus Status { get; private set; }

        public bool IsSelected { get; set; }

        /// <summary>
        /// Recounted on every read by scanning all elements, so the cost grows with the element
        /// count.
        /// </summary>
        public int SelectedElementCount 
        {
            get { return _elements.Count(elm => elm.IsSelected); }
        }

        public ListViewItem ListItem { get; set; }

        /// <summary>
        /// Out-of-range indexes throw TwelveDFormatException with the Element reason rather than
        /// the list's own exception; with 3 elements, both 3 and -1 throw.
        /// </summary>
        public StringElement this[int index]
        {
            get
            {
                if (index >= _elements.Count || index < 0)
                {
                    throw new TwelveDFormatException(
                        Localizer.GetString("ExceptionElementDimensionOutOfBounds"),
                        TwelveDFormatExceptionReason.Element);
                }
                return _elements[index];
            }
        }

        public StringModel()
        {
            // The default model gets an empty name and no bounding tokens.
            Initialize(string.Empty, null, null);
        }

        public StringModel(string name, FormatToken start, FormatToken end)
        {
            Initialize(name, start, end);
        }

        /// <summary>
        /// Replaces both containers with new empty ones and resets Status to Empty; the counts,
        /// IsValid and ErrorCondition keep their earlier values.
        /// </summary>
        public void Initialize(string name, FormatToken start, FormatToken end)
        {

            _attributeContainer = new NamedAttributeContainer();
            _elements = new List<StringElement>();

            Name = name;
            Status = StringModelStatus.Empty;

            DataStartToken = start;
            DataEndToken = end;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The element and attribute lists are torn down only when disposing is true; this class
        /// declares no finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var element in _elements)
                {
                    element.Dispose();
                }
                _elements.Clear();
                _elements = null;

                _attributeContainer.Clear();
                _attributeContainer = null;

                ListItem = null; // breaking reference to internal list-view item
            }
        }

        /// <summary>
        /// true returns only elements that are valid, supported and available, and false returns
        /// every element; both return null rather than an empty array when nothing qualifies.
        /// </summary>
        public ListViewItem[] GetElementListItems(bool validOnly)
        {
            if (!validOnly)
            {
                return GetElementListItemsAll();
            }
            return GetElementListItems();
        }

        private ListViewItem[] GetElementListItems()
        {
            // ValidSupportedElementCount is 0 until ValidateScannedData has run, so calling this
            // first gives null.
            if (ValidSupportedElementCount < 1)
            {
                return null;
            }

            // The array length comes from the stored count, so the loop below fills every slot
            // only while the counts still match the current elements.
            var arr = new ListViewItem[ValidSupportedElementCount];
            int index = 0;
            foreach (var element in _elements)
            {
                // This test matches the one that ValidateScannedData uses for the count.
                if (element.IsValid && element.IsSupported && !element.IsUnavailable)
                {
                    arr[index] = element.ListItem;
                    ++index;
                }
            }
            return arr;
        }

        private ListViewItem[] GetElementListItemsAll()
        {
            if (_elements.Count == 0)
            {
                return null;
            }

            // Each slot takes the element's ListItem as it stands, which may itself be null.
            var arr = new ListViewItem[_elements.Count];

            for (int i = 0; i < _elements.Count; i++)
            {
                arr[i] = _elements[i].ListItem;
            }

            return arr;
        }

        // This is done once we're done scanning/parsing a model - it
        // determines if its valid, has valid elements, elements that
        // are unsupported, element that can actually be built..etc.
        public bool ValidateScannedData()
        {
            // Checks run in a fixed order, and later checks can override earlier ones: with 4
            // elements of which 1 is invalid, the result is Mixed and true; with 2 unsupported
            // elements, AllInvalid is set first, then replaced by AllUnsupported, and the result
            // is false.
            IsValid = true;

            // not even elements parsed from file ??
            if (_elements.Count == 0)
            {
                // This path returns before the counters are reset, so they keep any values from an
                // earlier validation.
                ErrorCondition = Localizer.GetString("ErrModelHasNoElements");
                Status = StringModelStatus.Empty;
                IsValid = false; // invalid model
                return IsValid;
            }

            // gather some stats on parsed surface records
            InvalidElementCount = 0;
            UnsupportedElementCount = 0;
            UnavailableElementCount = 0;
            ValidSupportedElementCount = 0;
            // One element can add to several counters, e.g. an element that is both invalid and
            // unsupported adds to both, so their sum can exceed the element count.
            foreach (var element in _elements)
            {
                if (!element.IsValid)
                {
                    ++InvalidElementCount;
                }

                if (!element.IsSupported)
                {
                    ++UnsupportedElementCount;
                }

                if (element.IsUnavailable)
                {
                    ++UnavailableElementCount;
                }

                if (element.IsValid && element.IsSupported && !element.IsUnavailable)
                {
                    ++ValidSupportedElementCount;
                }
            }

            // all members are valid, supported and available for use
            if (InvalidElementCount == 0 &&
                UnsupportedElementCount == 0 &&
                UnavailableElementCount == 0)
            {
                // Ok only when no element was invalid, unsupported or unavailable; ErrorCondition
                // is not cleared here.
                Status = StringModelStatus.Ok;
                IsValid = true;
                return IsValid;
            }

            // all invalid, or none valid, supported and available ??
            if (ValidSupportedElementCount == 0)
            {
                // This branch does not return, so the two checks below can replace the status and
                // message; with one invalid and one unsupported element, neither matches and
                // AllInvalid stands.
                ErrorCondition = Localizer.GetString("ErrModelHasNoValidElements");
                Status = StringModelStatus.AllInvalid;
                IsValid = false;
            }

            // all unsupported ??
            if (UnsupportedElementCount == _elements.Count)
            {
                // All elements unsupported also means none were valid-and-supported, so this
                // always follows the AllInvalid branch above.
                ErrorCondition = Localizer.GetString("ErrModelHasNoSupportedElements");
                Status = StringModelStatus.AllUnsupported;
                IsValid = false; // invalid model
                return IsValid;
            }

            // all unavailable ??
            if (UnavailableElementCount == _elements.Count)
            {
                // Reached only when at least one element is supported; all unavailable also
                // implies no valid-and-supported element.
                ErrorCondition = Localizer.GetString("ErrModelHasNoAvailalbeElements");
                Status = StringModelStatus.AllUnavailable;
                IsValid = false; // invalid model
                return IsValid;
            }


            // if we're here then model is valid (at least some members are valid)
            // but the status is set to mixed since some members may be invalid or unsupported..etc.
            if (ValidSupportedElementCount > 0)
            {
                // When ValidSupportedElementCount is 0 here, the AllInvalid status set above
                // remains.
                Status = StringModelStatus.Mixed;
            }

            // False when the AllInvalid branch ran, and true otherwise because IsValid was set at
            // the start.
            return IsValid;
        }

        public void Cleanup()
        {
            // Delegates cleanup to every element; the counts, status and attributes are left
            // unchanged.
            foreach (var element in _elements)
            {
                element.Cleanup();
            }
        }

        // this is used for debugging purposes - not really meant for end-user consumption
        public string AsString()
        {
            var builder = new StringBuilder();

            builder.Append("\n---------- MODEL DUMP ----------\n");
            builder.AppendFormat("Name : {0}\n", Name);
            builder.AppendFormat("Time Created/Updated : {0}/{1}\n", TimeCreated, TimeUpdated);

            // The start and end token positions are printed only when the tokens are present,
            // since the default constructor leaves them null.
            if (DataStartToken != null)
            {
                builder.AppendFormat(
                    "DataStartToken LCP : {0}, {1}, {2}\n",
                    DataStartToken.Line, DataStartToken.Column, DataStartToken.Position
                    );
            }

            if (DataEndToken != null)
            {
                builder.AppendFormat(
                    "DataEndToken   LCP : {0}, {1}, {2}\n",
                    DataEndToken.Line, DataEndToken.Column, DataEndToken.Position
                    );
            }

            builder.AppendFormat("Status : {0}\n", Status);
            builder.AppendFormat("IsSelected : {0}\n", IsSelected);
            builder.AppendFormat("IsValid : {0}\n", IsValid);
            builder.AppendFormat("ErrorCondition : {0}\n\n", ErrorCondition);

            builder.AppendFormat("ElementCount : {0}\n", _elements.Count);
            builder.AppendFormat("SelectedElementCount : {0}\n", SelectedElementCount);
            builder.AppendFormat("InvalidElementCount : {0}\n", InvalidElementCount);
            builder.AppendFormat("UnsupportedElementCount : {0}\n", UnsupportedElementCount);
            builder.AppendFormat("UnavailableElementCount : {0}\n", UnavailableElementCount);
            builder.AppendFormat("ValidSupportedElementCount : {0}\n\n", ValidSupportedElementCount);

            // The attribute dump is appended only when the container holds something.
            if (!_attributeContainer.IsEmpty)
            {
                builder.Append(_attributeContainer.AsString());
            }

            return builder.ToString();
        }
    }
}

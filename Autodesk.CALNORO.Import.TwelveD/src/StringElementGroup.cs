using System.Collections.Generic;
using System.Linq;

namespace Autodesk.CALNORO.Import.TwelveD
{
    /// <summary>
    /// The elements of one model that share a type and a name (compared upper-cased); the dialog
    /// lists and converts them as one row.
    /// </summary>
    public class StringElementGroup
    {
        private readonly List<StringElementWrapper> _elementWrappers = new List<StringElementWrapper>();
        private bool _isSelected;

        public string UpperCaseName { get; private set; }

        public IList<StringElementWrapper> ElementWrappers
        {
            get { return _elementWrappers; }
        }

        /// <summary>
        /// True when at least one element is valid.
        /// </summary>
        public bool IsValid
        {
            get { return _elementWrappers.Any(w => w.WrappedElement.IsValid); }
        }

        /// <summary>
        /// True when at least one element is supported.
        /// </summary>
        public bool IsSupported
        {
            get { return _elementWrappers.Any(w => w.WrappedElement.IsSupported); }
        }

        /// <summary>
        /// True when every element is unavailable.
        /// </summary>
        public bool IsUnavailable
        {
            get { return _elementWrappers.All(w => w.WrappedElement.IsUnavailable); }
        }

        /// <summary>
        /// Setting it selects or deselects the group's available elements (an element refuses the
        /// selection when it is invalid or unsupported); <see cref="InheritSelection"/> sets it
        /// back from the elements.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                foreach (var wrapper in _elementWrappers)
                    wrapper.WrappedElement.IsSelected = value && !wrapper.WrappedElement.IsUnavailable;
            }
        }

        public StringElementGroup(string upperCaseName)
        {
            UpperCaseName = upperCaseName;
        }

        /// <summary>
        /// The group is selected when any of its elements is.
        /// </summary>
        public void InheritSelection()
        {
            _isSelected = _elementWrappers.Any(w => w.WrappedElement.IsSelected);
        }
    }
}

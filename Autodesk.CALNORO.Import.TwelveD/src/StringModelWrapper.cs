using System.Collections.Generic;
using Autodesk.CALNORO.Data.TwelveD;

namespace Autodesk.CALNORO.Import.TwelveD
{
    /// <summary>
    /// A 12d string model with its elements grouped by type, then by upper-cased name, in file
    /// order.
    /// </summary>
    public class StringModelWrapper
    {
        private readonly Dictionary<StringElementType, Dictionary<string, StringElementGroup>> _elementGroupsByNameByType =
            new Dictionary<StringElementType, Dictionary<string, StringElementGroup>>();

        public StringModel WrappedModel { get; private set; }

        public Dictionary<StringElementType, Dictionary<string, StringElementGroup>> ElementGroupsByNameByType
        {
            get { return _elementGroupsByNameByType; }
        }

        public StringModelWrapper(StringModel model)
        {
            WrappedModel = model;
        }

        /// <summary>
        /// Regroups the model's elements and refreshes the model's counts and its selection
        /// (selected when any element is); each group takes its selection from its elements.
        /// </summary>
        public void Update()
        {
            WrappedModel.ValidateScannedData();

            _elementGroupsByNameByType.Clear();
            foreach (var element in WrappedModel.Elements)
            {
                Dictionary<string, StringElementGroup> groupsByName;
                if (!_elementGroupsByNameByType.TryGetValue(element.ElementType, out groupsByName))
                {
                    groupsByName = new Dictionary<string, StringElementGroup>();
                    _elementGroupsByNameByType.Add(element.ElementType, groupsByName);
                }

                string upperCaseName = element.Name.ToUpperInvariant();
                StringElementGroup group;
                if (!groupsByName.TryGetValue(upperCaseName, out group))
                {
                    group = new StringElementGroup(upperCaseName);
                    groupsByName.Add(upperCaseName, group);
                }

                group.ElementWrappers.Add(new StringElementWrapper(element));
            }

            InheritSelection();
            WrappedModel.IsSelected = WrappedModel.SelectedElementCount > 0;
        }

        /// <summary>
        /// Sets each group's selection from its elements.
        /// </summary>
        public void InheritSelection()
        {
            foreach (var groupsByName in _elementGroupsByNameByType.Values)
                foreach (var group in groupsByName.Values)
                    group.InheritSelection();
        }
    }
}

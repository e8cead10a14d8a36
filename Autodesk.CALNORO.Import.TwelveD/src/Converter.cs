/*
 * Imports a parsed string file and converts the elements the user picks into a VesperData file.
 * The expected order of calls is: Initialize() for defaults, Initialize(fileName) to create the
 * parser, ReadContent to scan and flag models, then the list-view and Select methods to pick
 * elements, Read to load them, ComputeShift, Convert and finally Write. The model container, its
 * parser, the model wrappers, the pending VesperData and the file's last write time are shared by
 * all of these steps. Most entry points return early with null, zero or an empty list when no
 * parser has been created. Progress events from the parser, the container and VesperData are
 * raised again through the converter's own events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.CALNORO.Data.Vesper;
using Autodesk.CALNORO.Data.TwelveD;
using Autodesk.CALNORO.Import.Mx;

namespace Autodesk.CALNORO.Import.TwelveD
{
    /// <summary>
    /// Holds the state of one file at a time. Recycle empties the collections and the pending
    /// VesperData so the same instance can take another file.
    /// </summary>
    public class Converter
    {
        #region Events
        /// <summary>
        /// Raised only while ReadContent scans. It passes on the parser's own event args, with the
        /// converter as sender.
        /// </summary>
        public event EventHandler<FormatParserProgressEventArgs> OnScanProgress;
        /// <summary>
        /// Raised only during Read, through the container's OnProgress event.
        /// </summary>
        public event EventHandler<ReadProgressEventArgs> OnReadProgress;
        /// <summary>
        /// Raised from Convert at most once per converted group, as the cumulative percentage
        /// passes each whole step.
        /// </summary>
        public event EventHandler<ConversionProgressEventArgs> OnConversionProgress;
        /// <summary>
        /// Raised once for each write-progress notification from VesperData during Write. It
        /// carries plain EventArgs, so subscribers get a tick but no figures.
        /// </summary>
        public event EventHandler<EventArgs> OnWriteProgress;
        public event EventHandler<EventArgs> OnWriteIndexProgress;
        #endregion

        #region Internal members
        /// <summary>
        /// Built by Convert and consumed by Write, which then sets it to null. Recycle and
        /// PrepareForReentry also clear it. A non-null value means a conversion is waiting to be
        /// written.
        /// </summary>
        private VesperData _vesperData;
        /// <summary>
        /// Keys are upper-case model names and values are upper-case element names.
        /// AddUnavailableElement fills it and ReadContent applies it to the scanned elements.
        /// </summary>
        private readonly Dictionary<string, List<string>> _unavailableElements = new Dictionary<string, List<string>>();
        /// <summary>
        /// Owns the reader, its parser and the scanned models. Every parser-null guard in this
        /// class checks the parser held here.
        /// </summary>
        private readonly StringModelContainer _modelContainer = new StringModelContainer();
        /// <summary>
        /// ReadContent adds one wrapper per scanned model, in model order. Only Recycle empties
        /// this list.
        /// </summary>
        private readonly List<StringModelWrapper> _modelWrappers = new List<StringModelWrapper>();
        /// <summary>
        /// Element types that ReadContent marks invalid on top of whatever the parser flagged.
        /// </summary>
        private readonly List<StringElementType> _additionalUnsupportedElementTypes = new List<StringElementType>();
        /// <summary>
        /// Element list rows look up their image here by element type. A type with no entry uses
        /// DefaultElementImageIndex.
        /// </summary>
        private readonly Dictionary<StringElementType, int> _elementImageIndex = new Dictionary<StringElementType, int>();
        /// <summary>
        /// Handed to the ConversionPackage in Convert, together with the tin colour materials and
        /// wire colours.
        /// </summary>
        private readonly List<MaterialExpressionPair> _materials = new List<MaterialExpressionPair>();
        private readonly List<MaterialExpressionPair> _tinColorMaterials = new List<MaterialExpressionPair>();
        /// <summary>
        /// Besides going into the package, these are matched against each group's upper-case name
        /// in CreateVesperElementWrapper, where the first match sets the wire colour.
        /// </summary>
        private readonly List<WireColorExpressionPair> _wireColors = new List<WireColorExpressionPair>();
        /// <summary>
        /// Set by ReadContent from the scanned file. Its ToString text appears on every model row
        /// and is stamped on every converted element's tag.
        /// </summary>
        private DateTime _fileLastWriteTime;
        #endregion

        #region Properties
        public StringModelContainer ModelContainer { get { return _modelContainer; } }

        public IList<StringModelWrapper> ModelWrappers { get { return _modelWrappers; } }

        public List<StringElementType> AdditionalUnsupportedElementTypes { get { return _additionalUnsupportedElementTypes; } }

        /// <summary>
        /// ForeColor for invalid rows. Initialize() sets it to red.
        /// </summary>
        public Color InvalidItemColor { get; set; }

        public Color UnsupportedItemColor { get; set; }

        public Color UnavailableItemColor { get; set; }

        /// <summary>
        /// The same image index is applied to every model row.
        /// </summary>
        public int ModelImageIndex { get; set; }

        public int DefaultElementImageIndex { get; set; }

        public Dictionary<StringElementType, int> ElementImageIndex { get { return _elementImageIndex; } }

        public List<MaterialExpressionPair> Materials { get { return _materials; } }

        public List<MaterialExpressionPair> TinColorMaterials { get { return _tinColorMaterials; } }

        public List<WireColorExpressionPair> WireColors { get { return _wireColors; } }

        /// <summary>
        /// Passed to the VesperData constructor when Convert builds the output.
        /// </summary>
        public bool UseDoublePrecision { get; set; }
        
        public int DefaultMaterialId { get; set; }

        /// <summary>
        /// Used twice: as the parser's default Z in Initialize(fileName) and as the package's
        /// default Z in Convert.
        /// </summary>
        public double DefaultZ { get; set; }

        /// <summary>
        /// ComputeShift sets ShiftX and ShiftY. Convert writes them as a VesperInfoSceneShift and
        /// also passes them into the conversion package.
        /// </summary>
        public double ShiftX { get; set; }

        public double ShiftY { get; set; }

        #endregion

        #region Reader properties

        /// <summary>
        /// The reader settings below are copied by value into CreateParser in Initialize(fileName).
        /// A change made after that call only reaches a parser created by a later call.
        /// </summary>
        public bool EnableDebugOutput { get; set; }

        public bool IsLoadingToMemory { get; set; }

        public bool IsStoringTokens { get; set; }

        public bool IgnoreWhiteSpace { get; set; }

        public bool IgnoreEndOfLine { get; set; }

        public bool IgnoreComments { get; set; }

        public bool IgnoreAttributes { get; set; }

        /// <summary>
        /// Fixed to true, with no setter, so the parser is always told to ignore orphans.
        /// </summary>
        public bool IgnoreOrphans { get { return true; } }

        public bool IgnoreNameless { get; set; }

        public bool IgnoreDuplicates { get; set; }

        /// <summary>
        /// The bad-token limit handed to the parser. Initialize() sets it to 500.
        /// </summary>
        public int MaximumBadTokens { get; set; }

        public double DefaultNullValue { get; set; }

        public string DefaultColorName { get; set; }

        public string DefaultStyleName { get; set; }

        public string DefaultOrphanModelName { get; set; }

        public string DefaultStringName { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Set the default values of the converter
        /// </summary>
        public void Initialize()
        {
            // These three colours mark problem rows in the list views. Unavailable rows take
            // orange, which wins over the other two.
            InvalidItemColor = Color.Red;
            UnsupportedItemColor = Color.Gray;
            UnavailableItemColor = Color.Orange;
            // These defaults feed Initialize(fileName), so this overload must run first.
            // IgnoreNameless, IgnoreDuplicates, IsStoringTokens, EnableDebugOutput, DefaultZ and
            // the colour and style names keep whatever they already hold.
            DefaultNullValue = 0.0;
            MaximumBadTokens = 500;
            IsLoadingToMemory = true;
            IgnoreWhiteSpace = true;
            IgnoreEndOfLine = true;
            IgnoreComments = true;
            IgnoreAttributes = true;
            DefaultOrphanModelName = "Orphans";
            DefaultStringName = "NoName";
        }

        /// <summary>
        /// Create a new parser
        /// </summary>
        public void Initialize(string fileName)
        {
            // The arguments are passed by position and many are bools, so swapping two of them
            // still compiles. The order must match CreateParser's parameter list exactly.
            _modelContainer.Reader.CreateParser(fileName, IsLoadingToMemory, IgnoreWhiteSpace, IgnoreEndOfLine,
                IgnoreComments, IgnoreAttributes, IgnoreOrphans, IgnoreNameless, IgnoreDuplicates,
                IsStoringTokens, MaximumBadTokens, DefaultNullValue, DefaultZ, DefaultColorName, DefaultStyleName,
                DefaultOrphanModelName, DefaultStringName, EnableDebugOutput);
        }
        #endregion

        #region Destructor
        /// <summary>
        /// Recycle the resources of the parser
        /// </summary>
        public void Recycle()
        {
            // Models and wrappers are emptied, but the reader's parser is left in place. Methods
            // guarded only on the parser still run afterwards and will find no models.
            _additionalUnsupportedElementTypes.Clear();
            _unavailableElements.Clear();
            _elementImageIndex.Clear();
            _materials.Clear();
            _tinColorMaterials.Clear();
            _wireColors.Clear();
            _modelContainer.Models.Clear();
            _modelWrappers.Clear();
            // Any converted data that was never written is cleared and dropped here.
            if (_vesperData != null)
            {
                _vesperData.Clear(false, true);
                _vesperData = null;
            }
        }
        #endregion

        #region Unavailable elements

        /// <summary>
        /// Add an unavailable element to unavailable elements list
        /// </summary>
        /// <param name="modelName"></param>
        /// <param name="elementName"></param>
        public bool AddUnavailableElement(string modelName, string elementName)
        {
            // Both names are upper-cased so that ReadContent, which also upper-cases, matches them
            // regardless of case. For example, ("Design", "cl1") is stored as DESIGN → [CL1]. A
            // null name throws on this call.
            string upperCaseModelName = modelName.ToUpperInvariant();
            string upperCaseElementName = elementName.ToUpperInvariant();

            if (_unavailableElements.ContainsKey(upperCaseModelName))
            {
                var unavailableElements = _unavailableElements[upperCaseModelName];

                // A repeat of a pair that is already stored returns false and changes nothing.
                // Every other call returns true.
                if (unavailableElements.Contains(upperCaseElementName))
                    return false;

                unavailableElements.Add(upperCaseElementName);
            }
            else
            {
                List<string> elements = new List<string>(new[] { upperCaseElementName });
                _unavailableElements.Add(upperCaseModelName, elements);
            }
            return true;
        }

        /// <summary>
        /// Clear a list of unavailable elements
        /// </summary>
        public void ClearUnavailableElements()
        {
            // Empties each inner list before dropping the keys.
            foreach (var pair in _unavailableElements)
                pair.Value.Clear();
            _unavailableElements.Clear();
        }
        #endregion

        #region Rread and write

        /// <summary>
        /// Scans parsed content
        /// </summary>
        public void ReadContent()
        {
            // Without a parser there is nothing to scan, so the method returns with no state
            // changed.
            if (_modelContainer.Reader.Parser == null)
                return;

            // Update the file info and date for the file last write time for the 12d string file
            FileInfo fileInfo;
            // The date comes from the file the tokenizer opened, in local time.
            fileInfo = new FileInfo(_modelContainer.Reader.Parser.Tokenizer.FileName);
            _fileLastWriteTime = fileInfo.LastWriteTime;

            // The handler is attached only for the length of Scan, so scan progress reaches
            // OnScanProgress without the subscription outliving this call.
            _modelContainer.Reader.Parser.OnProgress += ParserProgressEventHandler;
            _modelContainer.Scan();
            _modelContainer.Reader.Parser.OnProgress -= ParserProgressEventHandler;

            // Extra unsupported types are marked as invalid, not as unsupported.
            // ValidateScannedData is run again only on models in which at least one element
            // changed.
            if (_additionalUnsupportedElementTypes.Count > 0)
            {
                foreach (var model in _modelContainer.Models)
                {
                    bool modified = false;
                    var unsupportedElements = from elm in model.Elements where _additionalUnsupportedElementTypes.Contains(elm.ElementType) select elm;
                    foreach (var element in unsupportedElements)
                    {
                        element.IsValid = false;
                        modified = true;
                    }

                    if (modified)
                        model.ValidateScannedData();
                }
            }
            
            // Validate unavailable elements
            if (_unavailableElements.Count > 0)
            {
                // Only models with an entry in the unavailable map are examined, and names are
                // compared in upper case. Elements are only ever set to unavailable here, never
                // cleared.
                foreach (var model in _modelContainer.Models)
                {
                    var upperCaseName = model.Name.ToUpperInvariant();
                    if (_unavailableElements.ContainsKey(upperCaseName))
                    {
                        var unavailableElements = _unavailableElements[upperCaseName];
                        foreach (var element in model.Elements)
                        {
                            string upperCaseElementName = element.Name.ToUpperInvariant();
                            if (unavailableElements.Contains(upperCaseElementName))
                                element.IsUnavailable = true;
                        }
                    }
                }
            }

            // Wrap the string models in our convenience wrapper class and back each reference of the wrapper into
            // that one orignal 12d string model object.
            foreach (var model in _modelContainer.Models)
                _modelWrappers.Add(new StringModelWrapper(model));

            // Each wrapper is updated only after the invalid and unavailable flags above are set,
            // so its groups reflect them.
            foreach (var modelWrapper in _modelWrappers)
                modelWrapper.Update();
        }

        /// <summary>
        /// Read the data of the selected elements.
        /// </summary>
        public int Read()
        {
            // If the reader wasn't initialized then don't continue the read.
            if (_modelContainer.Reader.Parser == null)
                return 0;

            // Tokens and bad tokens from an earlier read are cleared, so they describe only this
            // read.
            _modelContainer.Reader.Parser.BadTokens.Clear();
            _modelContainer.Reader.Parser.Tokens.Clear();

            _modelContainer.OnProgress += ReadProgressEventHandler;
            // Loads only the selected elements, at full build, and returns the container's count
            // of what it read.
            int readCount = _modelContainer.ReadSelected(BuildTargetType.Full);
            _modelContainer.OnProgress -= ReadProgressEventHandler;

            return readCount;
        }

        #endregion

        #region List view item accessors

        /// <summary>
        /// Generate a list of list view items to match the names and rows of a given model.
        /// </summary>
        /// <param name="includeInvalidElements">Include invalid elements in the list.</param>
        /// <param name="includeUnsupportedElements">Include unsupported elements in the list.</param>
        /// <param name="includeUnavailableElements">Include unavailable elements in the list.</param>
        /// <param name="includeInvalidModels">Include invalid models in the list.</param>
        /// <returns>A list of Windows.Forms.ListViewItem objects.</returns>
        public ListViewItem[] GetModelListViewItems(bool includeInvalidElements, bool includeUnsupportedElements,
                                                    bool includeUnavailableElements, bool includeInvalidModels)
        {
            // Returns null rather than an empty array when there is no parser, no wrapper, or
            // every model is filtered out. Callers must check for null.
            if (_modelContainer.Reader.Parser == null)
                return null;

            int modelWrapperCount = _modelWrappers.Count;
            if (modelWrapperCount == 0)
                return null;

            var modelItems = new ListViewItem[modelWrapperCount];
            for (int i = 0; i < modelWrapperCount; i++)
            {
                StringModelWrapper modelWrapper = _modelWrappers[i];
                // The wrapper is refreshed before its model's counts are read.
                modelWrapper.Update();

                StringModel model = modelWrapper.WrappedModel;

                // A model that is filtered out leaves a null slot in the array, which is removed
                // further down.
                if (model.IsValid || includeInvalidModels)
                {
                    // Shows the count of problem elements whatever the include flags are. The
                    // total shown counts the elements that the include flags let through.
                    int numberOfProblemElements = model.InvalidElementCount + model.UnsupportedElementCount + model.UnavailableElementCount;
                    int numberOfTotalElements = 0;
                    for (int j = 0; j < model.Elements.Count; j++)
                    {
                        StringElement element = model[j];
                        // An element is counted only if it passes all three include filters. For
                        // example, with 10 elements of which 2 are invalid and 1 is unavailable,
                        // and all flags false, the total is 7.
                        if ((element.IsValid || includeInvalidElements) && (element.IsSupported || includeUnsupportedElements) && (!element.IsUnavailable || includeUnavailableElements))
                            numberOfTotalElements++;
                    }

                    modelItems[i] = new ListViewItem(model.Name.ToUpperInvariant());
                    modelItems[i].SubItems.Add(numberOfTotalElements.ToString());
                    modelItems[i].SubItems.Add(numberOfProblemElements.ToString());
                    modelItems[i].SubItems.Add(_fileLastWriteTime.ToString());
                    // The tag holds the wrapper, so a clicked row leads back to its model and
                    // groups.
                    modelItems[i].Tag = modelWrapper;
                    modelItems[i].Checked = model.IsSelected;
                    modelItems[i].ImageIndex = ModelImageIndex;
                    
                    // An invalid model always shows unchecked in the invalid colour, whatever its
                    // IsSelected says.
                    if (!model.IsValid)
                    {
                        modelItems[i].ForeColor = InvalidItemColor;
                        modelItems[i].Checked = false;
                    }
                }
            }
            
            // Compacts the array but keeps the order. For example, [A, null, C, D] becomes [A, C,
            // D].
            int modelCount = modelItems.Count(item => item != null);
            if (modelCount == 0)
                return null;

            var itemCopyArray = new ListViewItem[modelCount];
            int copyIndex = 0;
            foreach (var lvItem in modelItems)
            {
                if (lvItem != null)
                {
                    itemCopyArray[copyIndex] = lvItem;
                    copyIndex++;
                }
            }
            return itemCopyArray;
        }  
        
        /// <summary>
        /// Generate a list of list view items to match the names and rows of a given model.
        /// </summary>
        /// <param name="modelWrapper"></param>
        /// <param name="includeInvalidElements">Include invalid elements in the list.</param>
        /// <param name="includeUnsupportedElements">Include unsupported elements in the list.</param>
        /// <param name="includeUnavailableElements">Include unavailable elements in the list.</param>
        /// <returns>A list of Windows.Forms.ListViewItem objects.</returns>
        public ListViewItem[] GetElementListViewItems(StringModelWrapper modelWrapper, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements)
        {
            if (modelWrapper == null)
                return null;

            if (_modelContainer.Reader.Parser == null)
                return null;

            // The array is sized by the model's element count. Groups fill it from index 0, and
            // any unused slots stay null until they are compacted out below.
            int numberOfElementWrappers = modelWrapper.WrappedModel.Elements.Count;
            if (numberOfElementWrappers == 0)
                return null;

            modelWrapper.Update();

            var elementItems = new ListViewItem[numberOfElementWrappers];

            int arrayIndex = 0;            
            // One row per name group within each element type, in the order the wrapper's
            // dictionaries enumerate.
            foreach (StringElementType elmType in modelWrapper.ElementGroupsByNameByType.Keys)
            {
                var elmGroupByName = modelWrapper.ElementGroupsByNameByType[elmType];
                foreach (string elmName in elmGroupByName.Keys)
                {
                    StringElementGroup elmGroup = elmGroupByName[elmName];

                    if (elmGroup.IsValid || includeInvalidElements)
                    {                        
                        if (elmGroup.IsSupported || includeUnsupportedElements)
                        {
                            if (!elmGroup.IsUnavailable || includeUnavailableElements)
                            {
                                elementItems[arrayIndex] = new ListViewItem(elmGroup.UpperCaseName);
                                elementItems[arrayIndex].SubItems.Add(elmType.ToLocalizedName());
                                // The count shown is the number of elements in the group.
                                elementItems[arrayIndex].SubItems.Add(elmGroup.ElementWrappers.Count.ToString());
                                elementItems[arrayIndex].Checked = elmGroup.IsSelected;
                                // Falls back to DefaultElementImageIndex when no image is
                                // registered for the type.
                                elementItems[arrayIndex].ImageIndex = _elementImageIndex.ContainsKey(elmType) ? _elementImageIndex[elmType] : DefaultElementImageIndex;

                                // The colour checks run in sequence, so the last one that applies
                                // wins. A group that is both invalid and unavailable shows in
                                // UnavailableItemColor.
                                if (!elmGroup.IsValid)
                                    elementItems[arrayIndex].ForeColor = InvalidItemColor;

                                if (!elmGroup.IsSupported)
                                    elementItems[arrayIndex].ForeColor = UnsupportedItemColor;

                                if (elmGroup.IsUnavailable)
                                    elementItems[arrayIndex].ForeColor = UnavailableItemColor;

                                // Problem groups are shown unchecked and carry a null tag, so code
                                // that acts on a row's tag skips them.
                                if (!elmGroup.IsValid || !elmGroup.IsSupported || elmGroup.IsUnavailable)
                                {
                                    elementItems[arrayIndex].Checked = false;
                                    elementItems[arrayIndex].Tag = null;
                                }
                                else elementItems[arrayIndex].Tag = elmGroup;

                                arrayIndex++;
                            }
                        }
                    }
                }
            }

            // Returns null when no group passed the filters. Otherwise it compacts the array in
            // order, as the model list does.
            var elementCount = elementItems.Count(element => element != null);
            if (elementCount == 0)
                return null;
            
            var itemCopyArray = new ListViewItem[elementCount];
            int copyIndex = 0;
            foreach (var lvItem in elementItems)
            {
                if (lvItem != null)
                {
                    itemCopyArray[copyIndex] = lvItem;
                    copyIndex++;
                }
            }
            return itemCopyArray;
        }

        #endregion

        #region Element type selection

        public ElementTypeNamePair[] GetUniqueElementTypes(StringModelWrapper modelWrapper, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements)
        {
            // Passes the wrapped model on. A null wrapper throws here.
            return GetUniqueElementTypes(modelWrapper.WrappedModel, includeInvalidElements, includeUnsupportedElements, includeUnavailableElements);
        }

        public ElementTypeNamePair[] GetUniqueElementTypes(StringModel model, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements)
        {
            var typeNamePairs = GetUniqueElementTypeNamePairs(model, includeInvalidElements, includeUnsupportedElements, includeUnavailableElements);
            // Null covers two cases: a model with no elements and a filter that leaves nothing.
            if (typeNamePairs == null || typeNamePairs.Count == 0)
                return null;

            var typeNamePairArray = new ElementTypeNamePair[typeNamePairs.Count];
            for (int i = 0; i < typeNamePairs.Count; i++)
            {
                // The array follows the order in which the sorted dictionary enumerates.
                var pair = typeNamePairs.ElementAt(i);
                typeNamePairArray[i] = new ElementTypeNamePair
                {
                    ElementType = pair.Key,
                    Name = pair.Value
                };
            }
            
            return typeNamePairArray;
        }

        /// <summary>
        /// Build a list of all unique element types except optionally ignore elements with errors in them.
        /// </summary>
        static Dictionary<StringElementType, string> GetUniqueElementTypeNamePairs(StringModel model, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements)
        {
            // An empty model returns null, while a model whose elements are all filtered out
            // returns an empty dictionary.
            int numberOfElements = model.Elements.Count;
            if (numberOfElements == 0)
                return null;

            var uniqueElementTypeNameIndex = new Dictionary<StringElementType, string>();

            for (int i = 0; i < numberOfElements; i++)
            {
                StringElement element = model[i];
                if (element.IsValid || includeInvalidElements)
                {
                    if (element.IsSupported || includeUnsupportedElements)
                    {
                        if (!element.IsUnavailable || includeUnavailableElements)
                        {
                            if (!uniqueElementTypeNameIndex.ContainsKey(element.ElementType))
                                uniqueElementTypeNameIndex.Add(element.ElementType, element.ElementType.ToString());
                        }
                    }
                }
            }

            if (uniqueElementTypeNameIndex.Count == 0)
                return uniqueElementTypeNameIndex;

            // Sorts by that name text. For example, Tin, Arc and String2D come out as Arc,
            // String2D, Tin.
            return uniqueElementTypeNameIndex.OrderBy(entry => entry.Value).ToDictionary(sortedItem => sortedItem.Key, sortedItem => sortedItem.Value);
        }

        #endregion
        
        #region Pre-re-entry
        /// <summary>
        /// Reset all prior processed elements so a second import is possible
        /// </summary>
        public void PrepareForReentry()
        {
            // Prepares the same parsed file for a second conversion without scanning it again.
            if (_modelContainer.Reader.Parser == null)
                return;

            // Any converted data that has not been written is discarded.
            if (_vesperData != null)
            {
                _vesperData.Clear(false, true);
                _vesperData = null;
            }
            
            // The model in each pair is not used further. Only the element is passed on.
            var selectedElements = from mdl in _modelContainer.Models
                                   from elm in mdl.Elements
                                   where elm.IsSelected
                                   select new {mdl, elm};

            foreach (var element in selectedElements.Select(e => e.elm))
            {
                // Need to reset the token index and other items to allow for reentry onto the same StringElementGroup object.
                element.Cleanup();

                // Already-converted elements are deselected and marked unavailable. With the
                // default filters they are hidden from the lists and skipped by the Select methods
                // on the next pass.
                element.IsSelected = false;
                element.IsUnavailable = true;
            }            
        }
        #endregion

        #region Mask matching

        private static Regex RegexFromMask(string characterMask)
        {
            // A null or empty mask gives an empty pattern, which matches every name.
            if (string.IsNullOrEmpty(characterMask))
                return new Regex(string.Empty);

            var mask = "^" + characterMask + "$";
            // A mask with no wildcards matches the whole name, ignoring case. For example, "CL1"
            // matches "cl1" but not "CL10".
            if (mask.IndexOf('#') == -1 && mask.IndexOf('*') == -1 && mask.IndexOf('?') == -1)
                return new Regex(@"\b" + mask + @"\b", RegexOptions.IgnoreCase);

            // Wildcards become regex parts: # is a digit, ? is any one character and * is any run.
            // For example, "CL#*" becomes ^CL\d.*$, which matches "CL1A" but not "CLX". Every
            // other character is taken as regex syntax as it stands.
            return new Regex(mask.Replace("#", "\\d").Replace("?", ".").Replace("*", ".*"), RegexOptions.IgnoreCase);
        }

        #endregion

        #region Select / deselect models and element groups
        /// <summary>
        /// Select/deselect elements in a model that match element type and element name mask 
        /// </summary>
        public int SelectElementsByType(StringModelWrapper modelWrapper, StringElementType elementType, string mask, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool flag)
        {
            // Passes the wrapped model on. A null wrapper throws here.
            return SelectElementsByType(modelWrapper.WrappedModel, elementType, mask, includeInvalidElements, includeUnsupportedElements, includeUnavailableElements, flag);
        }

        /// <summary>
        /// Select/deselect elements in a model that match element type and element name mask 
        /// </summary>
        public int SelectElementsByType(StringModel model, StringElementType elementType, string mask, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool flag)
        {
            // The count includes every matched element, even one that already had the requested
            // state. The mask is applied only after the type and the three include filters.
            int selectCount = 0;
            var regex = RegexFromMask(mask);
            foreach (var element in model.Elements)
            {
                if (element.ElementType == elementType)
                {
                    if (element.IsValid || includeInvalidElements)
                    {
                        if (element.IsSupported || includeUnsupportedElements)
                        {
                            if (!element.IsUnavailable || includeUnavailableElements)
                            {
                                if (regex.IsMatch(element.Name))
                                {
                                    element.IsSelected = flag;
                                    selectCount++;
                                }
                            }
                        }
                    }
                }
            }
            return selectCount;
        }

        /// <summary>
        /// Select/deselect elements in a model that match element name mask 
        /// </summary>
        public int SelectElementsByName(StringModelWrapper modelWrapper, string mask, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool flag)
        {
            return SelectElementsByName(modelWrapper.WrappedModel, mask, includeInvalidElements, includeUnsupportedElements, includeUnavailableElements, flag);
        }

        /// <summary>
        /// Select/deselect elements in a model that match element name mask 
        /// </summary>
        public int SelectElementsByName(StringModel model, string mask, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool flag)
        {
            // Works like the type-based overload without the type test, so the mask alone picks
            // elements from the filtered set.
            int selectCount = 0;
            var regex = RegexFromMask(mask);
            foreach (var element in model.Elements)
            {
                if (element.IsValid || includeInvalidElements)
                {
                    if (element.IsSupported || includeUnsupportedElements)
                    {
                        if (!element.IsUnavailable || includeUnavailableElements)
                        {
                            if (regex.IsMatch(element.Name))
                            {
                                element.IsSelected = flag;
                                selectCount++;
                            }
                        }
                    }
                }
            }
            return selectCount;
        }
        
        /// <summary>
        /// Select/deselect all elements in all models
        /// </summary>
        public int SelectAllElements(bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool flag)
        {
            // Applies flag to every element in every model that passes the filters, with no mask,
            // and returns how many were set.
            int selectCount = 0;
            foreach (var model in _modelContainer.Models)
            {
                foreach (var element in model.Elements)
                {
                    if (element.IsValid || includeInvalidElements)
                    {
                        if (element.IsSupported || includeUnsupportedElements)
                        {
                            if (!element.IsUnavailable || includeUnavailableElements)
                            {
                                element.IsSelected = flag;
                                selectCount++;
                            }
                        }
                    }
                }
            }
            return selectCount;
        }
        #endregion
        
        #region Get elements accessors
        /// <summary>
        /// Lists selected elements whose read did not succeed, so it is meaningful only after Read.
        /// </summary>
        public List<ModelElementPair> GetElementsWithErrors()
        {
            var results = new List<ModelElementPair>();

            // Returns an empty list, not null, when there is no parser or no model.
            if (_modelContainer.Reader.Parser == null ||
                _modelContainer.Models.Count == 0)
                return results;
            
            results.AddRange(_modelContainer.Models.SelectMany(mdl => mdl.Elements, (mdl, elm) => new { mdl, elm }).Where(e => e.elm.IsSelected && !e.elm.IsValidRead).Select(e => new ModelElementPair(e.mdl, e.elm)));
            return results;
        }
        
        public bool ComputeShift()
        {
            // The bounds start empty and grow with each selected element that read correctly.
            var unifiedBoundary = new Ignytion.Math.Geometry2D.Boundary();

            var selectedElements = from mdl in _modelContainer.Models
                                   from elm in mdl.Elements
                                   where elm.IsSelected && elm.IsValidRead
                                   select new { mdl, elm };

            foreach (var element in selectedElements.Select(e => e.elm))
                unifiedBoundary.Apply(element.Boundary2D);

            // When the boundary reports IsMinMax, the method returns false and leaves ShiftX and
            // ShiftY as they were.
            if (unifiedBoundary.IsMinMax)
                return false;
            
            // scene shifts will be rounded to the nearest meter, shifting toward the bottom-left corner of scene
            ShiftX = Math.Round(-unifiedBoundary.MinX, 0);
            ShiftY = Math.Round(-unifiedBoundary.MinY, 0);

            return true;
        }
        #endregion

        #region Conversion
        public List<ModelElementPair> Convert()
        {
            if (_modelContainer.Reader.Parser == null)
                return null;

            // InheritSelection is run on every wrapper before group IsSelected is read below.
            foreach (StringModelWrapper modelWrapper in _modelWrappers)
                modelWrapper.InheritSelection();

            // Flattens every name group of every type across all wrappers, then keeps the selected
            // groups.
            var selectedElements = (from mdl in _modelWrappers
                from elmType in mdl.ElementGroupsByNameByType.Keys
                let elmGroupByName = mdl.ElementGroupsByNameByType[elmType]
                from elmName in elmGroupByName.Keys
                let elmGroup = elmGroupByName[elmName]
                select elmGroup).Where(elmGroup => elmGroup.IsSelected).ToList();

            // Null here means nothing was selected. An empty returned list means every selected
            // group converted.
            if (selectedElements.Count == 0)
                return null;

            int numElementsConverted = 0;
            // The progress event fires when the running total passes the tracker, which then rises
            // by 1. For example, with 3 groups (33.3% each) events report 1, 2 and 3. With 400
            // groups (0.25% each) the first event comes at the 5th group.
            float percentPerElement = 100f/selectedElements.Count;
            float percentageTracker = 1f;

            string itemName = _modelContainer.Reader.Parser.Tokenizer.FileName;
            
            // The output begins with a source entry (file name and directory) and the scene shift,
            // ahead of the converted elements.
            _vesperData = new VesperData(1, UseDoublePrecision);
            _vesperData.Elements.Add(new VesperInfoTwelveDSource(Path.GetFileName(itemName), Path.GetDirectoryName(itemName)));
            _vesperData.Elements.Add(new VesperInfoSceneShift(ShiftX, ShiftY));

            var unconvertibleElements = new List<ModelElementPair>();
            // A single package, with no pair set, is shared by every group.
            var pkg = new ConversionPackage(pair:null, defaultMaterialId:DefaultMaterialId, defaultZ:DefaultZ, shiftX:ShiftX, shiftY:ShiftY, materials:Materials, tinColorMaterials:TinColorMaterials, wireColors:WireColors);

            foreach (var group in selectedElements)
            {
                VesperElementWrapper ewrp = CreateVesperElementWrapper(group, pkg);

                if (ewrp != null)
                {
                    // A wrapper can return a null element and still report unconvertible elements,
                    // so the two checks are separate.
                    if (ewrp.WrappedElement != null)
                        _vesperData.Elements.Add(ewrp.WrappedElement);

                    if(ewrp.UnconvertibleElements.Count > 0)
                        unconvertibleElements.AddRange(ewrp.UnconvertibleElements);
                }

                numElementsConverted++;
                if ((numElementsConverted*percentPerElement) > percentageTracker)
                {
                    FireConversionProgressEvent((int)percentageTracker, numElementsConverted, group);
                    percentageTracker++;
                }
            }
            // Pairs of model and element that could not be converted, collected across all groups.
            return unconvertibleElements;
        }

        private VesperElementWrapper CreateVesperElementWrapper(StringElementGroup group, ConversionPackage package)
        {
            VesperElementWrapper ewrp = null;

            // The element type is read from the group's first element wrapper.
            StringElement wrappedElement = group.ElementWrappers[0].WrappedElement;

            switch (wrappedElement.ElementType)
            {
                case StringElementType.String2D:
                case StringElementType.Arc:
                case StringElementType.Circle:
                case StringElementType.String3D:
                case StringElementType.String4D:
                case StringElementType.Text:
                    // The plain line, arc, circle and text types all go through the simple-shape
                    // generator.
                    ewrp = group.GenerateVesperSimpleShape(package);
                    break;
                case StringElementType.Super:
                    ewrp = group.GenerateVesperSuperShape(package);
                    break;
                case StringElementType.Interface:
                    ewrp = group.GenerateVesperPoints(package);
                    break;
                case StringElementType.Tin:
                    ewrp = group.GenerateVesperMesh(package);
                    break;
                default:
                    // Unhandled types produce no Vesper element. Every element in the group is
                    // reported as unconvertible and the tag step below is skipped.
                    return new VesperElementWrapper(null, group.ElementWrappers.Select(ew => new ModelElementPair(ew.WrappedElement.ParentModel, ew.WrappedElement)).ToList(), 0);
            }

            if (ewrp != null)
            {
                int wireColorR = 0, wireColorG = 0, wireColorB = 0;
                // Only the first wire-colour expression that matches the upper-case group name is
                // used. With no match the colour stays 0, 0, 0.
                foreach (var matcher in WireColors.Where(matcher => matcher.Expression.IsMatch(group.UpperCaseName)))
                {
                    wireColorR = matcher.WireColor.R;
                    wireColorG = matcher.WireColor.G;
                    wireColorB = matcher.WireColor.B;
                    break;
                }

                // The tag records the group name, the type's enum text, the upper-case model name,
                // the wire colour and the file date text.
                var element = new Autodesk.CALNORO.Data.Vesper.VesperTagTwelveDElementInfo(
                    group.UpperCaseName,
                    wrappedElement.ElementType.ToString(),
                    wrappedElement.ParentModel.Name.ToUpperInvariant(),
                    wireColorR,
                    wireColorG,
                    wireColorB,
                    _fileLastWriteTime.ToString()
                    );

                ewrp.WrappedElement.AddElement(element);
            }

            return ewrp;
        }

        public StringModel GetModel(string name)
        {
            if (_modelContainer.Reader.Parser == null ||
                _modelContainer.Models.Count == 0)
                return null;

            // Models are compared by name with culture-invariant, case-insensitive matching, and
            // the first match is returned. Null means no match, no models or no parser.
            return _modelContainer.Models.FirstOrDefault(mdl => string.Compare(mdl.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0);
        }

        public StringModelWrapper GetModelWrapper(string name)
        {
            if (_modelContainer.Reader.Parser == null ||
                _modelWrappers.Count == 0)
                return null;

            // The same lookup as GetModel, but it returns the wrapper for the matching model.
            return _modelWrappers.FirstOrDefault(mdl => string.Compare(mdl.WrappedModel.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0);
        }

        public List<StringElement> GetElementsByName(string modelName, string elementName)
        {
            if (_modelContainer.Reader.Parser == null ||
                _modelContainer.Models.Count == 0)
                return null;

            // Collects matches from every model whose name matches, so models whose names differ
            // only in case all contribute. An empty list means no match, while null means no
            // parser or no models.
            return _modelContainer
                .Models.Where(mdl => string.Compare(mdl.Name, modelName, StringComparison.InvariantCultureIgnoreCase) == 0)
                .SelectMany(mdl => mdl.Elements, (mdl, elm) => new { mdl, elm })
                .Where(e => string.Compare(e.elm.Name, elementName, StringComparison.InvariantCultureIgnoreCase) == 0)
                .Select(e => e.elm)
                .ToList();
        }

        public List<StringElement> GetElementsByType(string modelName, StringElementType elementType)
        {
            if (_modelContainer.Reader.Parser == null ||
                _modelContainer.Models.Count == 0)
                return null;

            // Works like the name lookup, but filters the elements by type.
            return _modelContainer
                .Models.Where(mdl => string.Compare(mdl.Name, modelName, StringComparison.InvariantCultureIgnoreCase) == 0)
                .SelectMany(mdl => mdl.Elements, (mdl, elm) => new { mdl, elm })
                .Where(e => e.elm.ElementType == elementType)
                .Select(e => e.elm)
                .ToList();
        }

        public List<StringElement> GetElementsByTypeAndName(string modelName, StringElementType elementType, string elementName)
        {
            if (_modelContainer.Reader.Parser == null ||
                _modelContainer.Models.Count == 0)
                return null;

            // Both the type and the case-insensitive element name must match.
            return _modelContainer
                .Models.Where(mdl => string.Compare(mdl.Name, modelName, StringComparison.InvariantCultureIgnoreCase) == 0)
                .SelectMany(mdl => mdl.Elements, (mdl, elm) => new { mdl, elm })
                .Where(e => e.elm.ElementType == elementType && string.Compare(e.elm.Name, elementName, StringComparison.InvariantCultureIgnoreCase) == 0)
                .Select(e => e.elm)
                .ToList();
        }

        public string ToLocalizedName(StringElementType elmType)
        {
            // Exposes the type's localized name through the converter instance.
            return elmType.ToLocalizedName();
        }
        #endregion

        public void Write(string fileName)
        {
            // Writes nothing unless Convert has produced data since the last Write, Recycle or
            // PrepareForReentry.
            if (_vesperData == null)
                return;

            // The handlers are attached only while the file is written.
            _vesperData.OnWriteIndexProgress += VesperDataOnWriteIndexProgress;
            _vesperData.OnWriteProgress += VesperDataOnWriteProgress;
            
            _vesperData.Write(fileName);
            
            _vesperData.OnWriteIndexProgress -= VesperDataOnWriteIndexProgress;
            _vesperData.OnWriteProgress -= VesperDataOnWriteProgress;
            // After a successful write the data is cleared and dropped, so a second Write without
            // a new Convert does nothing.
            _vesperData.Clear(false, true);
            _vesperData = null;
        }
        
        #region Event handlers
        private void ParserProgressEventHandler(object sender, FormatParserProgressEventArgs e)
        {
            FireScanProgressEvent(e);
        }

        private void ReadProgressEventHandler(object sender, ReadProgressEventArgs e)
        {
            FireReadProgressEvent(e);
        }

        private void VesperDataOnWriteProgress(object sender, VesperWriteProgressEventArgs e)
        {
            // The delegate is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot leave a null to invoke.
            var handler = OnWriteProgress;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        private void VesperDataOnWriteIndexProgress(object sender, VesperWriteIndexProgressEventArgs e)
        {
            var handler = OnWriteIndexProgress;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        /// <summary>
        /// Builds the args from the rounded-down percentage, the running group count and the group
        /// just converted.
        /// </summary>
        private void FireConversionProgressEvent(int percentage, int numElementsConverted, StringElementGroup group)
        {
            var handler = OnConversionProgress;
            if (handler != null)
            {
                handler(this, new ConversionProgressEventArgs(percentage, numElementsConverted, group));
            }
        }

        private void FireScanProgressEvent(FormatParserProgressEventArgs e)
        {
            var handler = OnScanProgress;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void FireReadProgressEvent(ReadProgressEventArgs e)
        {
            var handler = OnReadProgress;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion
    }
}

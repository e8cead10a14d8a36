using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Autodesk.CALNORO.Data.GenIO;
using Autodesk.CALNORO.Data.Vesper;
using Autodesk.CALNORO.Import.Mx;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Import.Genio
{
    /// <summary>
    /// The main class that reads the GenIO file and converts it to the Vesper format.
    /// </summary>
    public class Converter
    {
        /// <summary>
        /// The Vesper data output.
        /// </summary>
        private VesperData _vesperData;

        /// <summary>
        /// Event that notifies conversion progress (percentage, num elements converted and model-element pair).
        /// </summary>
        public event EventHandler<ConversionProgressEventArgs> OnConversionProgress;

        /// <summary>
        /// Event that notifies write progress (an elapsed timer).
        /// </summary>
        public event EventHandler<EventArgs> OnWriteProgress;

        /// <summary>
        /// Event that notifies write index progress (an elapsed timer).
        /// </summary>
        public event EventHandler<EventArgs> OnWriteIndexProgress;

        /// <summary>
        /// The file writing date time string.
        /// </summary>
        private string _lastWriteTimeString = string.Empty;

        /// <summary>
        /// Our GenIO reader.
        /// Determined in Converter.Initialize().
        /// </summary>
        private GenioReader _reader;

        /// <summary>
        /// Gets the GenIO reader.
        /// </summary>
        public GenioReader Reader => _reader;

        /// <summary>
        /// Collection of unavailable elements keyed by model name.
        /// </summary>
        private readonly Dictionary<string, List<string>> _unavailableElements = new Dictionary<string, List<string>>();

        /// <summary>
        /// Collection of additional element types, which are considered unsupported.
        /// </summary>
        private readonly List<GenioElementType> _additionalUnsupportedElementTypes = new List<GenioElementType>();

        /// <summary>
        /// Gets a collection of additional element types, which are considered unsupported.
        /// </summary>
        public List<GenioElementType> AdditionalUnsupportedElementTypes => _additionalUnsupportedElementTypes;

        /// <summary>
        /// The item color for invalid model or elements.
        /// </summary>
        public Color InvalidItemColor { get; set; }

        /// <summary>
        /// The item color for unsupported model or elements.
        /// </summary>
        public Color UnsupportedItemColor { get; set; }

        /// <summary>
        /// The item color for unavailable model or elements.
        /// </summary>
        public Color UnavailableItemColor { get; set; }

        /// <summary>
        /// The default model image index.
        /// </summary>
        public int ModelImageIndex { get; set; }

        /// <summary>
        /// The default element image index.
        /// </summary>
        public int DefaultElementImageIndex { get; set; }

        /// <summary>
        /// The specific element image index.
        /// </summary>
        private readonly Dictionary<GenioElementType, int> _elementImageIndex = new Dictionary<GenioElementType, int>();

        /// <summary>
        /// Gets the specific element image index.
        /// </summary>
        public Dictionary<GenioElementType, int> ElementImageIndex => _elementImageIndex;

        /// <summary>
        /// Collection of material expression pairs.
        /// </summary>
        private readonly List<MaterialExpressionPair> _materials = new List<MaterialExpressionPair>();

        /// <summary>
        /// Gets the collection of material expression pairs.
        /// </summary>
        public List<MaterialExpressionPair> Materials => _materials;

        /// <summary>
        /// Collection of wire color expression pairs.
        /// </summary>
        private readonly List<WireColorExpressionPair> _wireColors = new List<WireColorExpressionPair>();

        /// <summary>
        /// Gets the collection of wire color expression pairs.
        /// </summary>
        public List<WireColorExpressionPair> WireColors => _wireColors;

        /// <summary>
        /// Gets or sets a value indicating whether use double precision.
        /// </summary>
        public bool UseDoublePrecision { get; set; }

        /// <summary>
        /// The default default material.
        /// Determined in the GUI.
        /// </summary>
        public int DefaultMaterialId { get; set; }

        /// <summary>
        /// The default Z.
        /// Determined in the GUI.
        /// </summary>
        public double DefaultZ { get; set; }

        /// <summary>
        /// The X shift.
        /// Determined in the GUI via ComputeShift().
        /// </summary>
        public double ShiftX { get; set; }

        /// <summary>
        /// The Y shift.
        /// Determined in the GUI via ComputeShift().
        /// </summary>
        public double ShiftY { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether use file last modified time in UTC.
        /// </summary>
        public bool LastModifiedTimeUtc { get; set; }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <returns>GenioReader object.</returns>
        public GenioReader Initialize() { return Initialize(string.Empty); }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <returns>GenioReader object.</returns>
        public GenioReader Initialize(string fileName)
        {
            // Re-initializing disposes the previous reader and clears all configured lists
            // (unsupported types, unavailable names, image indices, materials, wire colours), so
            // these must be set again after every Initialize.
            if (_reader != null) { Recycle(); }
            _reader = new GenioReader
            {
                FileName = fileName,
                BuildTarget = GenioBuildTarget.Vesper,

                KeepDataInMemory = true,
                EnableDebugBackdoor = false,

                IgnoreDuplicateStrings = true,

                SkipNullTriangles = true,
                SkipAdjoiningTriangleData = true,

                SkipPointLabelReferences = true,
                OptimizedTriangleReading = true
            };
            return _reader;
        }

        /// <summary>
        /// Recycles this instance.
        /// </summary>
        public void Recycle()
        {
            _additionalUnsupportedElementTypes.Clear();
            _unavailableElements.Clear();

            _elementImageIndex.Clear();

            _materials.Clear();
            _wireColors.Clear();

            if (_reader != null)
            {
                _reader.Dispose();
                _reader = null;
            }

            if (_vesperData != null)
            {
                _vesperData.Clear(false, true);
                _vesperData = null;
            }
        }

        /// <summary>
        /// Adds an unavailable element.
        /// </summary>
        /// <param name="modelName">Name of the model.</param>
        /// <param name="elementName">Name of the element.</param>
        /// <returns>True if added, false if already existing.</returns>
        public bool AddUnavailableElement(string modelName, string elementName)
        {
            // Keys are upper-cased invariantly so matching in ReadContent is case-insensitive;
            // duplicate element names for the same model are rejected.
            var model = modelName.ToUpperInvariant();
            var element = elementName.ToUpperInvariant();
            if (_unavailableElements.ContainsKey(model))
            {
                var list = _unavailableElements[model];
                if (list.Contains(element)) return false;
                list.Add(element);
            }
            else
            {
                var list = new List<string> { element };
                _unavailableElements.Add(model, list);
            }

            return true;
        }

        /// <summary>
        /// Clears the unavailable elements.
        /// </summary>
        public void ClearUnavailableElements()
        {
            foreach (var list in _unavailableElements) list.Value.Clear();
            _unavailableElements.Clear();
        }

        /// <summary>
        /// Reads the the file content.
        /// </summary>
        /// <returns>Elapsed time.</returns>
        public long ReadContent()
        {
            // Returns 0 when not initialized; callers cannot tell this from a very fast read.
            if (_reader == null) return 0;

            // Read
            var elapsedTime = _reader.ReadContent();

            // Get model count.
            var modelCount = _reader.Data.ModelCount;
            // With no models, the write-time stamp and the unsupported/unavailable flags are all
            // left untouched.
            if (modelCount == 0) return elapsedTime;

            // Set write time string stamp.
            var file = new FileInfo(_reader.FileName);
            var time = LastModifiedTimeUtc ? file.LastWriteTimeUtc : file.LastWriteTime;
            // The six date parts are joined with '$' and no zero padding, so 2024-03-05 07:08:09
            // becomes "2024$3$5$7$8$9"; the stamp is handed to every converted element through the
            // conversion package, and it stays empty when the file has no models.
            _lastWriteTimeString = $"{time.Year}${time.Month}${time.Day}${time.Hour}${time.Minute}${time.Second}";

            // Set "Supported" flag according to "additional unsupported element types".
            if (_additionalUnsupportedElementTypes.Count > 0)
            {
                // Models loop.
                for (var modelIndex = 0; modelIndex < modelCount; modelIndex++)
                {
                    var modelUpdated = false;
                    var model = _reader.Data[modelIndex];

                    // Elements loop.
                    for (var elementIndex = 0; elementIndex < model.ElementCount; elementIndex++)
                    {
                        var element = model[elementIndex];
                        // Elements of the extra unsupported types are marked invalid and the model
                        // revalidated so its counts and validity reflect the change.
                        if (_additionalUnsupportedElementTypes.Contains(element.ElementType))
                        {
                            element.IsValid = false;
                            modelUpdated = true;
                        }
                    }

                    // Revalidate model.
                    if (modelUpdated) model.ValidateScannedData();
                }
            }

            // Set "Unavailable" and update "Selected" status.
            if (_unavailableElements.Count > 0)
            {
                // Models loop.
                for (var modelIndex = 0; modelIndex < modelCount; modelIndex++)
                {
                    var model = _reader.Data[modelIndex];
                    var modelKey = model.Name.ToUpperInvariant();
                    // Model and element names are upper-cased the same way as in
                    // AddUnavailableElement so lookups match regardless of case.
                    if (!_unavailableElements.ContainsKey(modelKey)) continue;

                    // Set "unavailable" flags.
                    var modelItem = _unavailableElements[modelKey];

                    // Elements loop.
                    for (var elementIndex = 0; elementIndex < model.ElementCount; elementIndex++)
                    {
                        var element = model[elementIndex];
                        var elementKey = element.Name.ToUpperInvariant();
                        if (!modelItem.Contains(elementKey)) continue;
                        element.IsUnavailable = true;
                    }
                }
            }

            return elapsedTime;
        }

        /// <summary>
        /// Gets the list view items from the currently associated GenIO reader.
        /// </summary>
        /// <param name="includeInvalidElements">Whether to include invalid elements?</param>
        /// <param name="includeUnsupportedElements">Whether to include unsupported elements?</param>
        /// <param name="includeUnavailableElements">Whether to include unavailable elements?</param>
        /// <param name="includeInvalidModels">Whether to include invalid models?</param>
        /// <returns>The list view items.</returns>
        public ListViewItem[] GetModelListViewItems(bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool includeInvalidModels)
        {
            // Invalid reader.
            if (_reader == null) return null;

            // Load all models (including empty models but does not include invalid models) in a collection of ListViewItem.
            var modelCount = _reader.Data.ModelCount;
            if (modelCount == 0) return null;
            // Items are placed at their model index and skipped models leave null slots, which are
            // compacted out below while keeping file order.
            var models = new ListViewItem[modelCount];
            for (var index = 0; index < modelCount; index++)
            {
                var model = _reader.Data[index];
                if (!model.IsValid && !includeInvalidModels) continue;

                // Element counts.
                var invalidCount = model.InvalidElementCount + model.UnsupportedElementCount + model.UnavailableElementCount;
                var availableCount = 0;
                for (var elementIndex = 0; elementIndex < model.ElementCount; elementIndex++)
                {
                    var element = model[elementIndex];
                    if (!element.IsValid && !includeInvalidElements) continue;
                    if (!element.IsSupported && !includeUnsupportedElements) continue;
                    if (element.IsUnavailable && !includeUnavailableElements) continue;
                    availableCount++;
                }

                // Model item.
                models[index] = new ListViewItem(model.Name);
                models[index].SubItems.Add(availableCount.ToString());
                models[index].SubItems.Add(invalidCount.ToString());
                models[index].SubItems.Add(string.Empty);
                models[index].Tag = model;
                models[index].Checked = model.IsSelected;
                models[index].ImageIndex = ModelImageIndex;

                // Maybe invalid models?
                if (model.IsValid) continue;
                models[index].ForeColor = InvalidItemColor;
                // Invalid models are shown in the invalid colour and always unchecked, even if
                // selected in the reader.
                models[index].Checked = false;
            }

            // Non-empty model count.
            var nonEmpModelCount = models.Count(item => item != null);
            // Null is returned, not an empty array, when every model was filtered out.
            if (nonEmpModelCount == 0) return null;

            // Load non-empty models only.
            var nonEmpModels = new ListViewItem[nonEmpModelCount];
            var nonEmpModelIndex = 0;
            foreach (var item in models)
            {
                if (item == null) continue;
                nonEmpModels[nonEmpModelIndex] = item;
                nonEmpModelIndex++;
            }

            return nonEmpModels;
        }

        /// <summary>
        /// Gets the list view items from the specified model.
        /// </summary>
        /// <param name="model">The model to check.</param>
        /// <param name="includeInvalidElements">Whether to include invalid elements?</param>
        /// <param name="includeUnsupportedElements">Whether to include unsupported elements?</param>
        /// <param name="includeUnavailableElements">Whether to include unavailable elements?</param>
        /// <returns>The list view items.</returns>
        public ListViewItem[] GetElementListViewItems(GenioModel model, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements)
        {
            // No model.
            if (model == null) return null;

            // Invalid reader.
            if (_reader == null) return null;

            // Load all elements (triangulation, isopachyte, contours, etc.) in a collection of ListViewItem.
            var elementCount = model.ElementCount;
            if (elementCount == 0) return null;
            // As with models, skipped elements leave null slots that are compacted out below,
            // keeping element order.
            var elements = new ListViewItem[elementCount];
            for (var index = 0; index < elementCount; index++)
            {
                var element = model[index];
                if (!element.IsValid && !includeInvalidElements) continue;
                if (!element.IsSupported && !includeUnsupportedElements) continue;
                if (element.IsUnavailable && !includeUnavailableElements) continue;

                // Element item.
                elements[index] = new ListViewItem(element.Name);
                if (element.ElementType == GenioElementType.MXTriangleString)
                {
                    var triangulation = element as GenioTriangulation;
                    if (triangulation != null)
                    {
                        switch (triangulation.TriangulationOption.TriangulationType)
                        {
                            case GenioTriangulationType.FullIsoPachyte:
                                elements[index].SubItems.Add(Localizer.GetString("SubRefTriangulationFullIsoPachyte"));
                                break;
                            case GenioTriangulationType.PartialIsoPachyte:
                                elements[index].SubItems.Add(Localizer.GetString("SubRefTriangulationPartialIsoPachyte"));
                                break;
                            case GenioTriangulationType.Normal:
                                elements[index].SubItems.Add(Localizer.GetString("SubRefTriangulationNormal"));
                                break;
                            default:
                                elements[index].SubItems.Add(string.Empty);
                                break;
                        }
                    }
                }
                else
                {
                    elements[index].SubItems.Add(element.StringOption.Subreference);
                }
                elements[index].SubItems.Add(element.ElementType.ToString());
                elements[index].SubItems.Add(string.Empty);
                elements[index].Checked = element.IsSelected;
                elements[index].ImageIndex = _elementImageIndex.ContainsKey(element.ElementType)
                    ? _elementImageIndex[element.ElementType]
                    : DefaultElementImageIndex;

                // Maybe invalid/unsupported/unavailable elements?
                if (!element.IsValid) elements[index].ForeColor = InvalidItemColor;
                // When several states apply, the later line wins: unavailable over unsupported
                // over invalid.
                if (!element.IsSupported) elements[index].ForeColor = UnsupportedItemColor;
                if (element.IsUnavailable) elements[index].ForeColor = UnavailableItemColor;
                // Items for invalid, unsupported or unavailable elements carry a null Tag and are
                // unchecked, so code reading Tag must expect null for them.
                if (!element.IsValid || !element.IsSupported || element.IsUnavailable)
                {
                    elements[index].Checked = false;
                    elements[index].Tag = null;
                }
                else
                {
                    elements[index].Tag = element;
                }
            }

            // Non-empty element count.
            var nonEmpElemCount = elements.Count(item => item != null);
            if (nonEmpElemCount == 0) return null;

            // Load non-empty elements only.
            var nonEmpElements = new ListViewItem[nonEmpElemCount];
            var nonEmpElemIndex = 0;
            foreach (var item in elements)
            {
                if (item == null) continue;
                nonEmpElements[nonEmpElemIndex] = item;
                nonEmpElemIndex++;
            }

            return nonEmpElements;
        }

        /// <summary>
        /// Gets unique element types in the model.
        /// </summary>
        /// <param name="model">The model to check.</param>
        /// <param name="includeInvalidElements">Whether to include invalid elements?</param>
        /// <param name="includeUnsupportedElements">Whether to include unsupported elements?</param>
        /// <param name="includeUnavailableElements">Whether to include unavailable elements?</param>
        /// <returns>The unique element types in the model.</returns>
        public ElementTypeNamePair[] GetUniqueElementTypes(GenioModel model, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements)
        {
            // Get unique element types.
            var uniqueElemTypeDic = GetUniqueElementTypeNamePairs(model, includeInvalidElements, includeUnsupportedElements, includeUnavailableElements);
            if (uniqueElemTypeDic == null || uniqueElemTypeDic.Count == 0) return null;

            // Sort the dictionary by value.
            var uniqueElemTypes = new ElementTypeNamePair[uniqueElemTypeDic.Count];
            for (var index = 0; index < uniqueElemTypeDic.Count; index++)
            {
                // ElementAt walks the dictionary from its start on each call, so this loop is
                // quadratic in the number of distinct types, which stays small.
                var kvp = uniqueElemTypeDic.ElementAt(index);
                uniqueElemTypes[index] = new ElementTypeNamePair
                {
                    ElementType = kvp.Key,
                    Name = kvp.Value
                };
            }

            return uniqueElemTypes;
        }

        /// <summary>
        /// Gets unique element type-name pairs.
        /// </summary>
        /// <param name="model">The model to check.</param>
        /// <param name="includeInvalidElements">Whether to include invalid elements?</param>
        /// <param name="includeUnsupportedElements">Whether to include unsupported elements?</param>
        /// <param name="includeUnavailableElements">Whether to include unavailable elements?</param>
        /// <returns>The unique element type name pairs.</returns>
        private Dictionary<GenioElementType, string> GetUniqueElementTypeNamePairs(GenioModel model, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements)
        {
            var elementCount = model.ElementCount;
            if (elementCount == 0) return null;

            var elementTypes = new Dictionary<GenioElementType, string>();
            for (var index = 0; index < elementCount; index++)
            {
                var element = model[index];
                if (!element.IsValid && !includeInvalidElements) continue;
                if (!element.IsSupported && !includeUnsupportedElements) continue;
                if (element.IsUnavailable && !includeUnavailableElements) continue;
                if (!elementTypes.ContainsKey(element.ElementType))
                {
                    elementTypes.Add(element.ElementType, element.ElementType.ToString());
                }
            }
            // Sorted by type name; the result relies on the insertion order of the rebuilt
            // dictionary, which GetUniqueElementTypes reads back by position.
            return elementTypes.Count == 0 ? elementTypes : elementTypes.OrderBy(entry => entry.Value).ToDictionary(sortedItem => sortedItem.Key, sortedItem => sortedItem.Value);
        }

        /// <summary>
        /// Prepares this instance for re-entry.
        /// </summary>
        public void PrepareForReentry()
        {
            if (_reader == null) return;

            // Re-initialize Vesper data so not to end up with having both GenIO and Vesper in memory during re-convert.
            if (_vesperData != null)
            {
                _vesperData.Clear(false, true);
                _vesperData = null;
            }

            // Clear selected elements in the reader so not to end up with having increased geometry points.
            for (var modelIndex = 0; modelIndex < _reader.Data.ModelCount; modelIndex++)
            {
                var model = _reader.Data[modelIndex];
                for (var elementIndex = 0; elementIndex < model.ElementCount; elementIndex++)
                {
                    var element = model[elementIndex];
                    if (!element.IsSelected) continue;
                    // Selected elements have already been converted, so their geometry is dropped
                    // and they are marked unavailable, which takes them out of later selection
                    // unless unavailable elements are included.
                    element.Clear(true);
                    element.IsSelected = false;
                    element.IsUnavailable = true;
                }
            }
        }

        /// <summary>
        /// Make a regex matching filter out of the given character mask.
        /// </summary>
        /// <param name="characterMask">The character mask to convert.</param>
        /// <returns></returns>
        private static Regex RegexFromMask(string characterMask)
        {
            // An empty or null mask gives an empty pattern, which matches every name.
            if (string.IsNullOrEmpty(characterMask)) return new Regex(string.Empty);
            var pattern = "^" + characterMask + "$";
            // A mask with no wildcards is matched literally apart from regex metacharacters,
            // anchored to the whole name.
            if (pattern.IndexOf('#') == -1 && pattern.IndexOf('*') == -1 && pattern.IndexOf('?') == -1) return new Regex("\\b" + pattern + "\\b");
            // '#' stands for one digit, '?' for any one character and '*' for any run; other regex
            // characters in the mask keep their regex meaning and the match is case-sensitive.
            return new Regex(pattern.Replace("#", "\\d").Replace("?", ".").Replace("*", ".*"));
        }

        /// <summary>
        /// Selects elements in the model by the given type as defined by the character mask.
        /// </summary>
        /// <param name="model">The surface model.</param>
        /// <param name="elementType">The element type.</param>
        /// <param name="mask">The mask.</param>
        /// <param name="includeInvalidElements">Whether to include invalid elements.</param>
        /// <param name="includeUnsupportedElements">Whether to include unsupported elements.</param>
        /// <param name="includeUnavailableElements">Whether to include unavailable elements.</param>
        /// <param name="flag">Select or unselect?</param>
        /// <returns>The number of updated elements.</returns>
        public int SelectElementsByType(GenioModel model, GenioElementType elementType, string mask, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool flag)
        {
            var numElements = 0;
            var regex = RegexFromMask(mask);
            for (var index = 0; index < model.ElementCount; index++)
            {
                var element = model[index];
                if (element.ElementType != elementType) continue;

                // Apply filters.
                if (!element.IsValid && !includeInvalidElements) continue;
                if (!element.IsSupported && !includeUnsupportedElements) continue;
                if (element.IsUnavailable && !includeUnavailableElements) continue;
                if (!regex.IsMatch(element.Name)) continue;

                // Update flag and increase count.
                element.IsSelected = flag;
                numElements++;
            }
            return numElements;
        }

        /// <summary>
        /// Selects elements in the model by the given name as defined by the character mask.
        /// </summary>
        /// <param name="model">The surface model.</param>
        /// <param name="mask">The mask.</param>
        /// <param name="includeInvalidElements">Whether to include invalid elements.</param>
        /// <param name="includeUnsupportedElements">Whether to include unsupported elements.</param>
        /// <param name="includeUnavailableElements">Whether to include unavailable elements.</param>
        /// <param name="flag">Select or unselect?</param>
        /// <returns>The number of updated elements.</returns>
        public int SelectElementsByName(GenioModel model, string mask, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool flag)
        {
            var numElements = 0;
            var regex = RegexFromMask(mask);
            for (var index = 0; index < model.ElementCount; index++)
            {
                var element = model[index];

                // Apply filters.
                if (!element.IsValid && !includeInvalidElements) continue;
                if (!element.IsSupported && !includeUnsupportedElements) continue;
                if (element.IsUnavailable && !includeUnavailableElements) continue;
                if (!regex.IsMatch(element.Name)) continue;

                // Update flag and increase count.
                element.IsSelected = flag;
                numElements++;
            }
            return numElements;
        }

        /// <summary>
        /// Selects elements in the model by the given subreference as defined by the character mask.
        /// </summary>
        /// <param name="model">The surface model.</param>
        /// <param name="mask">The mask.</param>
        /// <param name="includeInvalidElements">Whether to include invalid elements.</param>
        /// <param name="includeUnsupportedElements">Whether to include unsupported elements.</param>
        /// <param name="includeUnavailableElements">Whether to include unavailable elements.</param>
        /// <param name="flag">Select or unselect?</param>
        /// <returns>The number of updated elements.</returns>
        public int SelectElementsBySubRef(GenioModel model, string mask, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool flag)
        {
            var numElements = 0;
            var regex = RegexFromMask(mask);
            for (var index = 0; index < model.ElementCount; index++)
            {
                var element = model[index];

                // Apply basic filters.
                if (!element.IsValid && !includeInvalidElements) continue;
                if (!element.IsSupported && !includeUnsupportedElements) continue;
                if (element.IsUnavailable && !includeUnavailableElements) continue;

                // Check subref. A triangulation will have "null" subref, because multiple triangulation options can exist on a single triangulation element.
                if (element.ElementType == GenioElementType.MXTriangleString)
                {
                    var triangulation = element as GenioTriangulation;
                    if (triangulation == null) continue;
                    switch (triangulation.TriangulationOption.TriangulationType)
                    {
                        case GenioTriangulationType.FullIsoPachyte:
                            if (!regex.IsMatch(Localizer.GetString("SubRefTriangulationFullIsoPachyte"))) continue;
                            element.IsSelected = flag;
                            numElements++;
                            break;
                        case GenioTriangulationType.PartialIsoPachyte:
                            if (!regex.IsMatch(Localizer.GetString("SubRefTriangulationPartialIsoPachyte"))) continue;
                            element.IsSelected = flag;
                            numElements++;
                            break;
                        case GenioTriangulationType.Normal:
                            if (!regex.IsMatch(Localizer.GetString("SubRefTriangulationNormal"))) continue;
                            element.IsSelected = flag;
                            numElements++;
                            break;
                    }
                }
                else
                {
                    // Elements with a null or empty subreference are never selected by
                    // subreference, even by an empty mask.
                    if (!string.IsNullOrEmpty(element.StringOption.Subreference) && regex.IsMatch(element.StringOption.Subreference))
                    {
                        element.IsSelected = flag;
                        numElements++;
                    }
                }
            }
            return numElements;
        }

        /// <summary>
        /// Selects all elements in the reader.
        /// </summary>
        /// <param name="includeInvalidElements">Whether to include invalid elements.</param>
        /// <param name="includeUnsupportedElements">Whether to include unsupported elements.</param>
        /// <param name="includeUnavailableElements">Whether to include unavailable elements.</param>
        /// <param name="flag">Select or unselect?</param>
        /// <returns>The number of updated elements.</returns>
        public int SelectAllElements(bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool flag)
        {
            var numElements = 0;
            // Assumes Initialize has been called; a null reader throws here.
            for (var modelIndex = 0; modelIndex < _reader.Data.ModelCount; modelIndex++)
            {
                var model = _reader.Data[modelIndex];
                for (var elementIndex = 0; elementIndex < model.ElementCount; elementIndex++)
                {
                    var element = model[elementIndex];
                    if (!element.IsValid && !includeInvalidElements) continue;
                    if (!element.IsSupported && !includeUnsupportedElements) continue;
                    if (element.IsUnavailable && !includeUnavailableElements) continue;
                    element.IsSelected = flag;
                    numElements++;
                }
            }
            return numElements;
        }

        /// <summary>
        /// Convert GenIO into Vesper.
        /// </summary>
        /// <returns>The model-element pairs that were not supported at build stage (for additional user information).</returns>
        public List<ModelElementPair> Convert()
        {
            if (_reader == null) return null;

            var source = new List<ModelElementPair>();

            // Loop through all selected elements and get their count.
            for (var modelIndex = 0; modelIndex < _reader.Data.ModelCount; modelIndex++)
            {
                var model = _reader.Data[modelIndex];
                for (var elementIndex = 0; elementIndex < model.ElementCount; elementIndex++)
                {
                    var element = model[elementIndex];
                    // Only selected elements that were read without error are converted; selected
                    // elements that failed reading are reported separately by
                    // GetElementsWithErrors.
                    if (element.IsSelected && element.IsValidRead) source.Add(new ModelElementPair(model, element));
                }
            }
            // Returns null rather than an empty list when nothing is selected, which callers must
            // tell apart from "all converted" (an empty list).
            if (source.Count == 0) return null;

            // Initialize conversion properties.
            var numElements = 0;
            // Each element is worth 100 / count percent; with 400 selected elements each is worth
            // 0.25, so progress fires once every four elements.
            var elementNumPerPercentage = 100.0f / source.Count;
            var percentage = 1.0f;

            // Create new Vesper data.
            _vesperData = new VesperData(1, UseDoublePrecision);

            // Write source and shift.
            _vesperData.Elements.Add(new VesperInfoMxSource(Path.GetFileName(_reader.FileName), Path.GetDirectoryName(_reader.FileName)));
            _vesperData.Elements.Add(new VesperInfoSceneShift(ShiftX, ShiftY));

            // Convert all selected elements.
            var unsupportedPairs = new List<ModelElementPair>();
            var conversionPackage = new ConversionPackage(null, DefaultMaterialId, DefaultZ, ShiftX, ShiftY, Materials, WireColors, _lastWriteTimeString);
            foreach (var pair in source)
            {
                var element = pair.Element;
                VesperElement vesperElement = null;

                // Update pair and min/max.
                conversionPackage.Pair = pair;

                // Unsupported by build.
                if (!element.CanBuild(GenioBuildTarget.Vesper))
                {
                    unsupportedPairs.Add(pair);
                    // Unsupported elements still count towards progress so the percentage keeps
                    // pace with the source list.
                    numElements++; // Simulate completion.
                    continue;
                }

                // Convert GenIO to Vesper.
                switch (element.ElementType)
                {
                    case GenioElementType.MXSurveyStationString:
                        vesperElement = ((GenioSurveyStationString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXSurveyObservationString:
                        vesperElement = ((GenioSurveyObservationString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXSurveyObjectString:
                        vesperElement = ((GenioSurveyObjectString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXCadastreString:
                        vesperElement = ((GenioCadastreString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXPointString:
                        vesperElement = ((GenioPointString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXAreaString:
                        vesperElement = ((GenioAreaString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXContourString:
                        vesperElement = ((GenioContourString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXCrossSectionString:
                        vesperElement = ((GenioCrossSectionString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXEndAreaString:
                        vesperElement = ((GenioEndAreaString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXFeatureString:
                        vesperElement = ((GenioFeatureString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXInterfaceString:
                        vesperElement = ((GenioInterfaceString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXLongSectionString:
                        vesperElement = ((GenioLongSectionString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXMassHaulString:
                        vesperElement = ((GenioMassHaulString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXMasterString:
                        vesperElement = ((GenioMasterString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXOsppString:
                        vesperElement = ((GenioOsppString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXVolumeString:
                        vesperElement = ((GenioVolumeString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXSchemeVolumeString:
                        vesperElement = ((GenioSchemeVolumeString)element).GenerateVesperElement(conversionPackage);
                        break;
                    case GenioElementType.MXTriangleString:
                        vesperElement = ((GenioTriangulation)element).GenerateVesperElement(conversionPackage);
                        break;
                }

                // Add only if we have a non-null vesper element.
                if (vesperElement != null) _vesperData.Elements.Add(vesperElement);

                // Increase count.
                numElements++;

                // Notify progress.
                if (numElements * elementNumPerPercentage > percentage)
                {
                    FireConversionProgressEvent((int)percentage, numElements, pair);
                    percentage++;
                }
            }

            return unsupportedPairs;
        }

        /// <summary>
        /// Gets a specific model by its name from the currently associated GenIO reader.
        /// </summary>
        /// <param name="name">Name of the model to retrieve.</param>
        /// <returns>The model.</returns>
        public GenioModel GetModel(string name)
        {
            if (_reader == null) return null;
            var count = _reader.Data.ModelCount;
            if (count == 0) return null;
            // Model names are compared ignoring case; the first match in file order is returned.
            for (var index = 0; index < count; index++) if (string.Compare(_reader.Data[index].Name, name, StringComparison.InvariantCultureIgnoreCase) == 0) return _reader.Data[index];
            return null;
        }

        /// <summary>
        /// Gets a specific element by its name from the associated model from the currently associated GenIO reader.
        /// </summary>
        /// <param name="modelName">Name of the model.</param>
        /// <param name="elementName">Name of the element to retrieve.</param>
        /// <returns>The element.</returns>
        public GenioElement GetElement(string modelName, string elementName)
        {
            if (_reader == null) return null;
            var count = _reader.Data.ModelCount;
            if (count == 0) return null;
            for (var index = 0; index < count; index++)
            {
                var model = _reader.Data[index];
                // Only elements of the first model whose name matches are not the only ones
                // searched; every model with a matching name is searched until an element matches.
                if (string.Compare(_reader.Data[index].Name, modelName, StringComparison.InvariantCultureIgnoreCase) != 0) continue;
                for (var index1 = 0; index1 < model.ElementCount; index1++) if (string.Compare(model[index1].Name, elementName, StringComparison.InvariantCultureIgnoreCase) == 0) return model[index1];
            }
            return null;
        }

        /// <summary>
        /// Writes data to the Vesper file.
        /// </summary>
        /// <param name="fileName">Output file name.</param>
        public void Write(string fileName)
        {
            if (_vesperData == null) return;

            // Handlers are attached only for the duration of the write so this converter forwards
            // progress only for its own write.
            _vesperData.OnWriteIndexProgress += VesperDataOnWriteIndexProgress;
            _vesperData.OnWriteProgress += VesperDataOnWriteProgress;
            _vesperData.Write(fileName);
            _vesperData.OnWriteIndexProgress -= VesperDataOnWriteIndexProgress;
            _vesperData.OnWriteProgress -= VesperDataOnWriteProgress;

            // Clear.
            _vesperData.Clear(false, true);
            _vesperData = null;
        }

        private void VesperDataOnWriteProgress(object sender, VesperWriteProgressEventArgs e)
        {
            OnWriteProgress?.Invoke(this, new EventArgs());
        }

        private void VesperDataOnWriteIndexProgress(object sender, VesperWriteIndexProgressEventArgs e)
        {
            OnWriteIndexProgress?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Fires the conversion progress event.
        /// </summary>
        /// <param name="percentage">The percentage complete.</param>
        /// <param name="numElementsConverted">The number of elements converted.</param>
        /// <param name="pair">The current model-element pair converted.</param>
        private void FireConversionProgressEvent(int percentage, int numElementsConverted, ModelElementPair pair)
        {
            OnConversionProgress?.Invoke(this, new ConversionProgressEventArgs(percentage, numElementsConverted, pair));
        }

        /// <summary>
        /// Gets all model-elements with errors in the currently associated GenIO reader. Should be triggered after user has reviewed the error report.
        /// </summary>
        /// <returns>The error model-element pairs.</returns>
        public List<ModelElementPair> GetElementsWithErrors()
        {
            var errorPairs = new List<ModelElementPair>();
            if (_reader == null) return errorPairs;
            var count = _reader.Data.ModelCount;
            if (count == 0) return errorPairs;
            for (var index = 0; index < count; index++)
            {
                var model = _reader.Data[index];
                for (var index1 = 0; index1 < model.ElementCount; index1++)
                {
                    var element = model[index1];
                    // Reports the counterpart of Convert's source filter: selected elements whose
                    // read failed.
                    if (element.IsSelected && !element.IsValidRead) errorPairs.Add(new ModelElementPair(model, element));
                }
            }

            return errorPairs;
        }

        /// <summary>
        /// Computes the shift that will move the associated GenIO data near the origin.
        /// ShiftX and ShiftY properties will be updated accordingly.
        /// </summary>
        /// <returns>True if some points were included in the computation, false if all selected points had invalid coordinates (e.g. NaN or infinity).</returns>
        public bool ComputeShift()
        {
            // Compute min/max.
            var boundary = new Boundary();
            // Assumes Initialize has been called; a null reader throws here.
            for (var modelIndex = 0; modelIndex < _reader.Data.ModelCount; modelIndex++)
            {
                var model = _reader.Data[modelIndex];
                for (var elementIndex = 0; elementIndex < model.ElementCount; elementIndex++)
                {
                    var element = model[elementIndex];
                    if (element.IsSelected && element.IsValidRead) boundary.Apply(element.Boundary2D);
                }
            }
            // IsMinMax means the boundary was never widened, i.e. no selected, validly read
            // element contributed; the shifts are then left unchanged.
            if (boundary.IsMinMax) return false;

            // Compute shifts.
            ShiftX = Math.Round(-boundary.MinX, 0);
            ShiftY = Math.Round(-boundary.MinY, 0);

            return true;
        }
    }
}

/*
 * Loads an MX file through an MxReader, lets callers filter and select its models' elements, and
 * converts the selected elements into a VesperData set that can be written to disk. The calls must
 * come in order: Initialize creates the reader, ReadContent loads the data and applies the
 * unsupported and unavailable flags, the Select methods set IsSelected, ComputeShift may set the
 * offset, Convert builds _vesperData, and Write saves and discards it. _reader and _vesperData are
 * the shared state, and Recycle and PrepareForReentry reset them. The events pass conversion and
 * writing progress on to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Autodesk.CALNORO.Data.Mx;
using Autodesk.CALNORO.Data.Vesper;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Import.Mx
{
	public class Converter
	{
		/// <summary>
		/// Raised by Convert as whole percentages are crossed; it fires at most once per converted
		/// element.
		/// </summary>
		public event EventHandler<ConversionProgressEventArgs> OnConversionProgress;

		/// <summary>
		/// Relayed from VesperData while Write runs; the arguments carry no progress values.
		/// </summary>
		public event EventHandler<EventArgs> OnWriteProgress;

		public event EventHandler<EventArgs> OnWriteIndexProgress;

		public MxReader Reader
		{
			get
			{
				return _reader;
			}
		}

		/// <summary>
		/// Element types that ReadContent forces to invalid. Fill this after Initialize and before
		/// ReadContent, because Initialize may call Recycle, which clears it.
		/// </summary>
		public List<MxElementType> AdditionalUnsupportedElementTypes
		{
			get
			{
				return _additionalUnsupportedElementTypes;
			}
		}

		public Color InvalidItemColor { get; set; }

		public Color UnsupportedItemColor { get; set; }

		public Color UnavailableItemColor { get; set; }

		/// <summary>
		/// Image index given to every model row.
		/// </summary>
		public int ModelImageIndex { get; set; }

		public int DefaultElementImageIndex { get; set; }

		/// <summary>
		/// Image index for each element type; types missing from this map get
		/// DefaultElementImageIndex.
		/// </summary>
		public Dictionary<MxElementType, int> ElementImageIndex
		{
			get
			{
				return _elementImageIndex;
			}
		}

		/// <summary>
		/// Passed to every ConversionPackage in Convert, together with WireColors; Recycle clears
		/// both lists.
		/// </summary>
		public List<MaterialExpressionPair> Materials
		{
			get
			{
				return _materials;
			}
		}

		public List<WireColorExpressionPair> WireColors
		{
			get
			{
				return _wireColors;
			}
		}

		/// <summary>
		/// Passed to the VesperData constructor when Convert creates the output.
		/// </summary>
		public bool UseDoublePrecision { get; set; }

		public int DefaultMaterialId { get; set; }

		public double DefaultZ { get; set; }

		/// <summary>
		/// Set by ComputeShift. Convert writes it into the scene shift info and passes it to every
		/// element, so ComputeShift must run first for it to take effect.
		/// </summary>
		public double ShiftX { get; set; }

		public double ShiftY { get; set; }

		public MxReader Initialize()
		{
			return Initialize(string.Empty);
		}

		/// <summary>
		/// Creates a reader that has not read anything yet. An existing reader is recycled first,
		/// and that also clears the configured types, image indices, materials, wire colors and
		/// unavailable names.
		/// </summary>
		public MxReader Initialize(string fileName)
		{
			if (_reader != null)
			{
				Recycle();
			}

			_reader = new MxReader
			{
				FileName = fileName,
				BuildTarget = MxBuildTarget.Vesper,
				KeepDataInMemory = true,
				IgnoreDuplicateStrings = true,
				SkipNullTriangles = true,
				SkipAdjoiningTriangleData = true,
				SkipPointLabelReferences = true,
				OptimizedTriangleReading = true
			};

			return _reader;
		}

		public void Recycle()
		{
			// The configuration lists are cleared along with the reader, so callers must fill them
			// again after each Recycle.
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
		/// Keys and names are stored upper-cased with the invariant culture, so matching in
		/// ReadContent ignores case. Returns false if the pair is already registered and true if it
		/// was added. A null name throws on ToUpperInvariant.
		/// </summary>
		public bool AddUnavailableElement(string modelName, string elementName)
		{
			var upperModel = modelName.ToUpperInvariant();
			var upperElement = elementName.ToUpperInvariant();

			if (_unavailableElements.ContainsKey(upperModel))
			{
				var elements = _unavailableElements[upperModel];
				if (elements.Contains(upperElement))
					return false;

				elements.Add(upperElement);
			}
			else
			{
				var elements = new List<string> { upperElement };
				_unavailableElements.Add(upperModel, elements);
			}

			return true;
		}

		public void ClearUnavailableElements()
		{
			foreach (var entry in _unavailableElements)
				entry.Value.Clear();

			_unavailableElements.Clear();
		}

		/// <summary>
		/// Returns the reader's byte count, or 0 when there is no reader. After reading, it marks
		/// elements of the extra unsupported types as invalid and flags registered names as
		/// unavailable; both flags are only ever set here, never cleared.
		/// </summary>
		public long ReadContent()
		{
			if (_reader == null)
				return 0;

			var bytesRead = _reader.ReadContent();

			var numModels = _reader.Data.ModelCount;
			if (numModels == 0)
				return bytesRead;

			// Set additional unsupported element types.
			if (_additionalUnsupportedElementTypes.Count > 0)
			{
				for (var imodel = 0; imodel < numModels; imodel++)
				{
					// Revalidates only the models in which an element was changed, so untouched
					// models skip ValidateScannedData.
					var recheck = false;
					var model = _reader.Data[imodel];
					for (var ielement = 0; ielement < model.ElementCount; ielement++)
					{
						var element = model[ielement];
						if (_additionalUnsupportedElementTypes.Contains(element.ElementType))
						{
							element.IsValid = false;
							recheck = true;
						}
					}
					if (recheck)
						model.ValidateScannedData();
				}
			}

			// Flag unavailable elements.
			if (_unavailableElements.Count > 0)
			{
				for (var imodel = 0; imodel < numModels; imodel++)
				{
					var model = _reader.Data[imodel];
					// Example: model "site" with element "e1" matches a registration made as
					// ("SITE", "E1").
					var upperModel = model.Name.ToUpperInvariant();
					if (_unavailableElements.ContainsKey(upperModel))
					{
						var elements = _unavailableElements[upperModel];
						for (var ielement = 0; ielement < model.ElementCount; ielement++)
						{
							var element = model[ielement];
							var upperElement = element.Name.ToUpperInvariant();
							if (elements.Contains(upperElement))
								element.IsUnavailable = true;
						}
					}
				}
			}

			return bytesRead;
		}

		public ListViewItem[] GetModelListViewItems(bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool includeInvalidModels)
		{
			if (_reader == null)
				return null;

			var numModels = _reader.Data.ModelCount;
			if (numModels == 0)
				return null;

			// Slots match model indices. A model that is skipped leaves a null slot, and those
			// slots are squeezed out below.
			var items = new ListViewItem[numModels];

			for (var i = 0; i < numModels; i++)
			{
				var model = _reader.Data[i];
				if (model.IsValid || includeInvalidModels)
				{
					// The error total comes from the model's own counters and ignores the include
					// flags. Only numItemValids is affected by the filters.
					var numItemErrors = model.InvalidElementCount + model.UnsupportedElementCount + model.UnavailableElementCount;
					var numItemValids = 0;
					for (var ielement = 0; ielement < model.ElementCount; ielement++)
					{
						var element = model[ielement];
						if ((element.IsValid || includeInvalidElements) && (element.IsSupported || includeUnsupportedElements) && (!element.IsUnavailable || includeUnavailableElements))
							numItemValids++;
					}

					items[i] = new ListViewItem(model.Name);
					items[i].SubItems.Add(numItemValids.ToString());
					items[i].SubItems.Add(numItemErrors.ToString());
					items[i].SubItems.Add(model.TimeStampString);
					items[i].Tag = model;
					items[i].Checked = model.IsSelected;
					items[i].ImageIndex = ModelImageIndex;

					// Invalid models appear only when includeInvalidModels is set, and their rows
					// are always unchecked, whatever IsSelected says.
					if (!model.IsValid)
					{
						items[i].ForeColor = InvalidItemColor;
						items[i].Checked = false;
					}
				}
			}

			// Remove all empty items.
			var numValids = items.Count(item => item != null);
			// When every model was filtered out, the method returns null, never an empty array.
			if (numValids == 0)
				return null;

			var validItems = new ListViewItem[numValids];
			var index = 0;

			foreach (var item in items)
			{
				if (item == null)
					continue;

				validItems[index] = item;
				index++;
			}

			return validItems;
		}

		/// <summary>
		/// Returns one row per element that passes the three filters, in model order, or null when
		/// none pass or the model is null.
		/// </summary>
		public ListViewItem[] GetElementListViewItems(MxModel model, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements)
		{
			if (model == null)
				return null;

			if (_reader == null)
				return null;

			var numElements = model.ElementCount;
			if (numElements == 0)
				return null;

			var items = new ListViewItem[numElements];

			for (var i = 0; i < numElements; i++)
			{
				var element = model[i];

				if (!element.IsValid && !includeInvalidElements)
					continue;

				if (!element.IsSupported && !includeUnsupportedElements)
					continue;

				if (element.IsUnavailable && !includeUnavailableElements)
					continue;

				items[i] = new ListViewItem(element.Name);
				items[i].SubItems.Add(element.SubReference);
				items[i].SubItems.Add(element.ElementType.ToString());
				items[i].SubItems.Add(element.NumRecords.ToString());
				items[i].Checked = element.IsSelected;
				items[i].ImageIndex = _elementImageIndex.ContainsKey(element.ElementType) ? _elementImageIndex[element.ElementType] : DefaultElementImageIndex;

				// Later assignments win, so a row that has several problems shows unavailable,
				// then unsupported, then invalid color, in that order of priority.
				if (!element.IsValid) items[i].ForeColor = InvalidItemColor;
				if (!element.IsSupported) items[i].ForeColor = UnsupportedItemColor;
				if (element.IsUnavailable) items[i].ForeColor = UnavailableItemColor;

				// Problem rows carry no Tag, so callers that read the Tag only ever get usable
				// elements.
				if (!element.IsValid || !element.IsSupported || element.IsUnavailable)
				{
					items[i].Checked = false;
					items[i].Tag = null;
				}
				else
				{
					items[i].Tag = element;
				}
			}

			// Remove all empty items.
			var numValids = items.Count(item => item != null);
			if (numValids == 0)
				return null;

			var validItems = new ListViewItem[numValids];
			var index = 0;

			foreach (var item in items)
			{
				if (item == null)
					continue;

				validItems[index] = item;
				index++;
			}

			return validItems;
		}

		/// <summary>
		/// Returns each element type that passes the filters once, in the order of the name-sorted
		/// dictionary below, or null when there is none. A null model throws in the helper.
		/// </summary>
		public ElementTypeNamePair[] GetUniqueElementTypes(MxModel model, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements)
		{
			var nameDict = GetUniqueElementTypeNamePairs(model, includeInvalidElements, includeUnsupportedElements, includeUnavailableElements);
			if (nameDict == null || nameDict.Count == 0)
				return null;

			var items = new ElementTypeNamePair[nameDict.Count];

			for (var i = 0; i < nameDict.Count; i++)
			{
				var kv = nameDict.ElementAt(i);
				items[i] = new ElementTypeNamePair
				{
					ElementType = kv.Key,
					Name = kv.Value
				};
			}

			return items;
		}

		/// <summary>
		/// Keeps the first element of each type, names it with the enum's ToString, and sorts by
		/// that name. Example: types seen as Triangle, Area, Triangle give the pairs {Area,
		/// Triangle}.
		/// </summary>
		private Dictionary<MxElementType, string> GetUniqueElementTypeNamePairs(MxModel model, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements)
		{
			var numElements = model.ElementCount;
			if (numElements == 0)
				return null;

			var nameDict = new Dictionary<MxElementType, string>();

			for (var i = 0; i < numElements; i++)
			{
				var element = model[i];

				if (!element.IsValid && !includeInvalidElements)
					continue;

				if (!element.IsSupported && !includeUnsupportedElements)
					continue;

				if (element.IsUnavailable && !includeUnavailableElements)
					continue;

				if (!nameDict.ContainsKey(element.ElementType))
				{
					nameDict.Add(element.ElementType, element.ElementType.ToString());
				}
			}

			// Returns the empty dictionary as is, and the caller turns it into null.
			if (nameDict.Count == 0)
				return nameDict;

			return nameDict.OrderBy(entry => entry.Value)
				.ToDictionary(
					sortedItem => sortedItem.Key,
					sortedItem => sortedItem.Value);
		}

		/// <summary>
		/// Drops any converted output. Then, for every selected element, it clears the element's
		/// data, deselects it and marks it unavailable, so the default filters hide it from later
		/// lists and selections.
		/// </summary>
		public void PrepareForReentry()
		{
			if (_reader == null)
				return;

			if (_vesperData != null)
			{
				_vesperData.Clear(false, true);
				_vesperData = null;
			}

			for (var modelindex = 0; modelindex < _reader.Data.ModelCount; modelindex++)
			{
				var model = _reader.Data[modelindex];
				for (var elementindex = 0; elementindex < model.ElementCount; elementindex++)
				{
					var element = model[elementindex];
					if (!element.IsSelected)
						continue;

					element.Clear(true);
					element.IsSelected = false;
					element.IsUnavailable = true;
				}
			}
		}

		/// <summary>
		/// Turns a mask into an anchored regex: # becomes a digit, ? any single character and * any
		/// run of characters. Other characters keep their regex meaning. An empty mask gives an
		/// empty pattern, which matches every name. Example: "P#*" becomes ^P\d.*$, which matches
		/// "P1" and "P12X" but not "PX". A mask with no wildcard, such as "ABC", is also wrapped in
		/// \b, which still matches only "ABC" in full.
		/// </summary>
		private static Regex RegexFromMask(string characterMask)
		{
			if (string.IsNullOrEmpty(characterMask))
				return new Regex("");

			var maskExpression = "^" + characterMask + "$";

			if (maskExpression.IndexOf('#') == -1 && maskExpression.IndexOf('*') == -1 && maskExpression.IndexOf('?') == -1)
				return new Regex("\\b" + maskExpression + "\\b");

			return new Regex(maskExpression.Replace("#", "\\d").Replace("?", ".").Replace("*", ".*"));
		}

		/// <summary>
		/// Sets IsSelected to flag on matching elements of the given type that pass the filters.
		/// The returned count includes elements that already had that state. The model must not be
		/// null.
		/// </summary>
		public int SelectElementsByType(MxModel model, MxElementType elementType, string mask, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool flag)
		{
			var num = 0;

			var expression = RegexFromMask(mask);

			for (var index = 0; index < model.ElementCount; index++)
			{
				var element = model[index];

				if (element.ElementType != elementType)
					continue;

				if (!element.IsValid && !includeInvalidElements)
					continue;

				if (!element.IsSupported && !includeUnsupportedElements)
					continue;

				if (element.IsUnavailable && !includeUnavailableElements)
					continue;

				if (!expression.IsMatch(element.Name))
					continue;

				element.IsSelected = flag;
				num++;
			}

			return num;
		}

		public int SelectElementsByName(MxModel model, string mask, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool flag)
		{
			var num = 0;

			var expression = RegexFromMask(mask);

			for (var index = 0; index < model.ElementCount; index++)
			{
				var element = model[index];

				if (!element.IsValid && !includeInvalidElements)
					continue;

				if (!element.IsSupported && !includeUnsupportedElements)
					continue;

				if (element.IsUnavailable && !includeUnavailableElements)
					continue;

				if (!expression.IsMatch(element.Name))
					continue;

				element.IsSelected = flag;
				num++;
			}

			return num;
		}

		/// <summary>
		/// Elements with no sub-reference are never matched, even by an empty mask.
		/// </summary>
		public int SelectElementsBySubRef(MxModel model, string mask, bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool flag)
		{
			var num = 0;

			var expression = RegexFromMask(mask);

			for (var index = 0; index < model.ElementCount; index++)
			{
				var element = model[index];

				if (!element.IsValid && !includeInvalidElements)
					continue;

				if (!element.IsSupported && !includeUnsupportedElements)
					continue;

				if (element.IsUnavailable && !includeUnavailableElements)
					continue;

				if (string.IsNullOrEmpty(element.SubReference))
					continue;

				if (!expression.IsMatch(element.SubReference))
					continue;

				element.IsSelected = flag;
				num++;
			}

			return num;
		}

		/// <summary>
		/// Applies flag across all models and needs Initialize to have run, because _reader is used
		/// without a null check.
		/// </summary>
		public int SelectAllElements(bool includeInvalidElements, bool includeUnsupportedElements, bool includeUnavailableElements, bool flag)
		{
			var num = 0;

			for (var modelIndex = 0; modelIndex < _reader.Data.ModelCount; modelIndex++)
			{
				var model = _reader.Data[modelIndex];

				for (var elementIndex = 0; elementIndex < model.ElementCount; elementIndex++)
				{
					var element = model[elementIndex];

					if (!element.IsValid && !includeInvalidElements)
						continue;

					if (!element.IsSupported && !includeUnsupportedElements)
						continue;

					if (element.IsUnavailable && !includeUnavailableElements)
						continue;

					element.IsSelected = flag;
					num++;
				}
			}

			return num;
		}

		/// <summary>
		/// Lists selected elements whose read failed. It returns an empty list, never null, when
		/// there is no reader or no model.
		/// </summary>
		public List<ModelElementPair> GetElementsWithErrors()
		{
			var errors = new List<ModelElementPair>();

			if (_reader == null)
				return errors;

			var numModels = _reader.Data.ModelCount;
			if (numModels == 0)
				return errors;

			for (var imodel = 0; imodel < numModels; imodel++)
			{
				var model = _reader.Data[imodel];
				for (var ielement = 0; ielement < model.ElementCount; ielement++)
				{
					var element = model[ielement];
					if (!element.IsSelected)
						continue;

					if (element.IsValidRead)
						continue;

					errors.Add(new ModelElementPair(model, element));
				}
			}

			return errors;
		}

		/// <summary>
		/// Combines the 2D bounds of selected elements that read correctly. If the boundary still
		/// reports IsMinMax, the method returns false and leaves the shift unchanged. Otherwise the
		/// shift is the negated minimum rounded to whole units: MinX 512345.6 gives ShiftX -512346.
		/// </summary>
		public bool ComputeShift()
		{
			var boundary = new Boundary();
			for (var imodel = 0; imodel < _reader.Data.ModelCount; imodel++)
			{
				var model = _reader.Data[imodel];
				for (var ielement = 0; ielement < model.ElementCount; ielement++)
				{
					var element = model[ielement];
					if (!element.IsSelected)
						continue;

					if (!element.IsValidRead)
						continue;

					boundary.Apply(element.Boundary2D);
				}
			}

			if (boundary.IsMinMax)
				return false;

			ShiftX = System.Math.Round(-boundary.MinX, 0);
			ShiftY = System.Math.Round(-boundary.MinY, 0);
			return true;
		}

		/// <summary>
		/// Returns null when there is no reader or nothing is selected and read correctly.
		/// Otherwise it returns the pairs that CanBuild rejected, and leaves the converted data in
		/// _vesperData for Write.
		/// </summary>
		public List<ModelElementPair> Convert()
		{
			if (_reader == null)
				return null;

			var modelElementPairs = new List<ModelElementPair>();

			// Create a list of all valid, selected elements.
			for (var imodel = 0; imodel < _reader.Data.ModelCount; imodel++)
			{
				var model = _reader.Data[imodel];
				for (var ielement = 0; ielement < model.ElementCount; ielement++)
				{
					var element = model[ielement];

					if (!element.IsSelected)
						continue;

					if (!element.IsValidRead)
						continue;

					modelElementPairs.Add(new ModelElementPair(model, element));
				}
			}

			if (modelElementPairs.Count == 0)
				return null;

			var numConverted = 0;
			// Example: with 4 elements each one adds 25, so the events report 1, 2, 3, 4. With 200
			// elements each adds 0.5, so the event at element 3 (1.5) reports 1 and the one at
			// element 5 (2.5) reports 2.
			var percentageInc = 100.0f / modelElementPairs.Count;
			var nextPercentage = 1.0f;

			// Initialize Vesper output.
			_vesperData = new VesperData(1, UseDoublePrecision);

			// Add source file info.
			_vesperData.Elements.Add(new VesperInfoMxSource(Path.GetFileName(_reader.FileName), Path.GetDirectoryName(_reader.FileName)));

			// Add scene offset info.
			_vesperData.Elements.Add(new VesperInfoSceneShift(ShiftX, ShiftY));

			var undoneModelElementPairs = new List<ModelElementPair>();

			// One package is reused for every element; only Pair changes on each pass.
			var pkg = new ConversionPackage(null, DefaultMaterialId, DefaultZ, ShiftX, ShiftY, Materials, WireColors);

			foreach (var modelElementPair in modelElementPairs)
			{
				var element = modelElementPair.Element;

				VesperElement newElement = null;

				pkg.Pair = modelElementPair;

				// If element is not possible to be converted, then add it to undoneModelElementPairs.  
				// Otherwise, convert the element and add the converted element to the Vesper element list.
				if (!element.CanBuild(MxBuildTarget.Vesper))
				{
					undoneModelElementPairs.Add(modelElementPair);
					// Rejected elements still count toward progress, so the percentage reaches the
					// end of the list.
					numConverted++;
					continue;
				}

				// A type with no case here leaves newElement null. Such an element is skipped
				// quietly and is not listed as undone.
				switch (element.ElementType)
				{
					case MxElementType.MXCadastreString:
						newElement = ((MxCadastreString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXPointString:
						newElement = ((MxPointString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXAreaString:
						newElement = ((MxAreaString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXContourString:
						newElement = ((MxContourString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXCrossSectionString:
						newElement = ((MxCrossSectionString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXEndAreaString:
						newElement = ((MxEndAreaString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXFeatureString:
						newElement = ((MxFeatureString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXInterfaceString:
						newElement = ((MxInterfaceString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXLongSectionString:
						newElement = ((MxLongSectionString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXMassHaulString:
						newElement = ((MxMassHaulString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXMasterString:
						newElement = ((MxMasterString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXOsppString:
						newElement = ((MxOsppString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXVolumeString:
						newElement = ((MxVolumeString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXSchemeVolumeString:
						newElement = ((MxSchemeVolumeString)element).GenerateVesperElement(pkg);
						break;

					case MxElementType.MXTriangleString:
						newElement = ((MxTriangulation)element).GenerateVesperElement(pkg);
						break;
				}

				// Add the converted element to the Vesper element list.
				if (newElement != null)
					_vesperData.Elements.Add(newElement);

				numConverted++;

				// Check if we should fire a conversion progress event.
				var curVal = numConverted * percentageInc;
				if (curVal > nextPercentage)
				{
					FireConversionProgressEvent((int)nextPercentage, numConverted, modelElementPair);

					nextPercentage += 1.0f;
				}
			}

			return undoneModelElementPairs;
		}

		/// <summary>
		/// Returns the first model whose name matches, ignoring case under the invariant culture,
		/// or null.
		/// </summary>
		public MxModel GetModel(string name)
		{
			if (_reader == null)
				return null;

			var numModels = _reader.Data.ModelCount;
			if (numModels == 0)
				return null;

			for (var i = 0; i < numModels; i++)
			{
				var model = _reader.Data[i];
				if (string.Compare(model.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0)
					return model;
			}

			return null;
		}

		/// <summary>
		/// Searches the elements of every model whose name matches and returns the first element
		/// that matches.
		/// </summary>
		public MxElement GetElement(string modelName, string elementName)
		{
			if (_reader == null)
				return null;

			var numModels = _reader.Data.ModelCount;
			if (numModels == 0)
				return null;

			for (var i = 0; i < numModels; i++)
			{
				var model = _reader.Data[i];
				if (string.Compare(_reader.Data[i].Name, modelName, StringComparison.InvariantCultureIgnoreCase) != 0)
					continue;

				for (var j = 0; j < model.ElementCount; j++)
					if (string.Compare(model[j].Name, elementName, StringComparison.InvariantCultureIgnoreCase) == 0)
						return model[j];
			}

			return null;
		}

		/// <summary>
		/// Does nothing when Convert has not produced data. Afterwards the data is cleared and
		/// released, so writing again needs another Convert.
		/// </summary>
		public void Write(string fileName)
		{
			if (_vesperData == null)
				return;

			// Add event handlers for writing progress.
			_vesperData.OnWriteIndexProgress += VesperDataOnWriteIndexProgress;
			_vesperData.OnWriteProgress += VesperDataOnWriteProgress;

			// Write data.
			_vesperData.Write(fileName);

			// Remove event handlers for writing progress.
			_vesperData.OnWriteIndexProgress -= VesperDataOnWriteIndexProgress;
			_vesperData.OnWriteProgress -= VesperDataOnWriteProgress;

			// Delete Vesper data.
			_vesperData.Clear(false, true);
			_vesperData = null;
		}

		/// <summary>
		/// The Vesper event arguments are dropped. Subscribers learn only that progress happened.
		/// </summary>
		private void VesperDataOnWriteProgress(object sender, VesperWriteProgressEventArgs e)
		{
			var handler = OnWriteProgress;
			if (handler != null)
				handler(this, new EventArgs());
		}

		private void VesperDataOnWriteIndexProgress(object sender, VesperWriteIndexProgressEventArgs e)
		{
			var handler = OnWriteIndexProgress;
			if (handler != null)
				handler(this, new EventArgs());
		}

		private void FireConversionProgressEvent(int percentage, int numElementsConverted, ModelElementPair pair)
		{
			var handler = OnConversionProgress;
			if (handler != null)
				handler(this, new ConversionProgressEventArgs(percentage, numElementsConverted, pair));
		}

		/// <summary>
		/// Upper-cased model name mapped to the upper-cased element names filled by
		/// AddUnavailableElement.
		/// </summary>
		private readonly Dictionary<string, List<string>> _unavailableElements = new Dictionary<string, List<string>>();

		private readonly List<MxElementType> _additionalUnsupportedElementTypes = new List<MxElementType>();

		private readonly Dictionary<MxElementType, int> _elementImageIndex = new Dictionary<MxElementType, int>();

		private readonly List<MaterialExpressionPair> _materials = new List<MaterialExpressionPair>();

		private readonly List<WireColorExpressionPair> _wireColors = new List<WireColorExpressionPair>();

		/// <summary>
		/// Created by Convert and released by Write, Recycle or PrepareForReentry.
		/// </summary>
		private VesperData _vesperData;

		private MxReader _reader;
	}

	/// <summary>
	/// An element type paired with its display name; GetUniqueElementTypes sets the name to the
	/// enum's ToString.
	/// </summary>
	public class ElementTypeNamePair
	{
		public MxElementType ElementType { get; set; }
		public string Name { get; set; }
	}
}

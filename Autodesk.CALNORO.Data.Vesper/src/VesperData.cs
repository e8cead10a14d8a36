/*
 * Reads and writes a binary file made of a fixed header, a run of element data chunks and a
 * trailing index that describes those elements as a tree. Writing emits the header with a zero
 * placeholder for the index offset, then each element's chunk, then the index, and finally seeks
 * back to patch the placeholder with the index's position. Reading is split into two steps. Scan
 * reads only the header and index and builds empty element objects that know their file positions.
 * ReadSelected then reopens the same file and loads the data of the top-level elements marked as
 * selected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.CALNORO.Data.Vesper
{
	public class VesperData
	{
		/// <summary>
		/// While reading, this holds the index location taken from the header; while writing, it
		/// holds the position of the header placeholder that WriteIndex later overwrites.
		/// </summary>
		private long _indexOffsetPosition = -1;
		private readonly List<VesperElement> _elements = new List<VesperElement>();

		public event EventHandler<VesperReadIndexEventArgs> OnReadIndex;
		public event EventHandler<VesperReadIndexProgressEventArgs> OnReadIndexProgress;
		public event EventHandler<VesperReadEventArgs> OnRead;
		public event EventHandler<VesperReadProgressEventArgs> OnReadProgress;
		public event EventHandler<VesperWriteIndexEventArgs> OnWriteIndex;
		public event EventHandler<VesperWriteIndexProgressEventArgs> OnWriteIndexProgress;
		public event EventHandler<VesperWriteEventArgs> OnWrite;
		public event EventHandler<VesperWriteProgressEventArgs> OnWriteProgress;

		public string AssociatedFileName { get; set; }

		public int DataVersion { get; set; }
		public bool DoublePrecision { get; set; }

		#region Header/Index Data Item Definitions
		public long IndexPosition { get; set; }
		#endregion

		public IList<VesperElement> Elements { get { return _elements; } }

		#region Methods
		/// <summary>
		/// Each constructor calls Initialize first, so any version or precision passed in overrides
		/// the defaults of -1 and true.
		/// </summary>
		public VesperData() { Initialize(); }
		public VesperData(int dataVersion) { Initialize(); DataVersion = dataVersion; }
		public VesperData(bool doublePrecision) { Initialize(); DoublePrecision = doublePrecision; }
		public VesperData(int dataVersion, bool doublePrecision) { Initialize(); DataVersion = dataVersion; DoublePrecision = doublePrecision; }

		// Initialization
		private void Initialize()
		{
			DataVersion = -1;
			DoublePrecision = true;
			IndexPosition = -1;
		}

		// Read
		public void Scan(string fileName)
		{
			// The name is kept so that ReadSelected can reopen the same file later. The header
			// must be read before the index, because it supplies both the index offset and the
			// precision used to decode each index entry.
			AssociatedFileName = fileName;

			try {
				using (BinaryReader br = new BinaryReader(File.Open(fileName, FileMode.Open, FileAccess.Read))) {
					ReadFileHeader(br);
					ScanIndex(br);
				}
			} catch (Exception e) {
				throw new VesperException(Localizer.Get("ExceptionReading"), e, VesperExceptionReason.FileIO);
			}
		}
		private void ScanIndex(BinaryReader br)
		{
			try {
				// This seeks to the offset read by ReadFileHeader. Scanning creates elements and
				// records their positions but reads none of their data.
				br.BaseStream.Seek(_indexOffsetPosition, SeekOrigin.Begin);
				int elementCount = br.ReadInt32();

				float modulo = 100;
				// Progress fires at most once per element and trails the true percentage. For
				// example, with 200 elements the modulo is 0.5, so i=3 (1.5 > 1) reports 1 and i=5
				// (2.5 > 2) reports 2. With zero elements the loop does not run.
				if (elementCount != 0) modulo = 100f / elementCount;

				float previousValue = 1;
				for (int i = 0; i < elementCount; i++) {
					if (i * modulo > previousValue) {
						if (OnReadIndexProgress != null) OnReadIndexProgress(this, new VesperReadIndexProgressEventArgs(br.BaseStream.Position, (int)previousValue));
						previousValue += 1;
					}

					ScanIndexItem(br, null);

				}
			} catch (Exception e) {
				throw new VesperException(Localizer.Get("ExceptionReadingIndex"), e, VesperExceptionReason.FileIO);
			}
		}
		private void ScanIndexItem(BinaryReader br, VesperElement parentElement)
		{
			string elementType = VesperFormat.ReadBinString(br);
			int storedVersion = br.ReadInt32();
			// File positions take 8 bytes when DoublePrecision is set and 4 bytes otherwise, which
			// mirrors how WriteIndex stores them.
			long filePosition = DoublePrecision ? br.ReadInt64() : br.ReadInt32();
			int indexChildElementCount = br.ReadInt32();

			// The position passed to the event is the position after this entry's fixed fields
			// have been read, not the element's data position.
			if (OnReadIndex != null) OnReadIndex(this, new VesperReadIndexEventArgs(elementType, storedVersion, indexChildElementCount, br.BaseStream.Position));

			// CreateVesperElement attaches the new element to parentElement, or to the root list
			// when the parent is null. This lets the recursion below rebuild the tree in the same
			// depth-first order that WriteIndex produced.
			VesperElement element = CreateVesperElement(elementType, filePosition, storedVersion, parentElement);
			if (element == null)
				throw new VesperException(Localizer.Get("ExceptionUnsupportedElement"), VesperExceptionReason.Creation);

			for (int i = 0; i < indexChildElementCount; i++) {
				ScanIndexItem(br, element);
			}
		}
		private void ReadFileHeader(BinaryReader br)
		{
			try {
				// Check the header ... must have "DVSP2000"
				char[] fileType = br.ReadChars(8);
				// The signature is read with the reader's default encoding, so the eight ASCII
				// characters that WriteHeader emits come back one byte each.
				if (fileType[0] != 'D' || fileType[1] != 'V' || fileType[2] != 'S' || fileType[3] != 'P' || fileType[4] != '2' || fileType[5] != '0' || fileType[6] != '0' || fileType[7] != '0') {
					throw new VesperException(Localizer.Get("ExceptionBadHeader"), VesperExceptionReason.FileIO);
				}

				DataVersion = br.ReadInt32();

				int doublePrecisionFlag = br.ReadInt32();
				DoublePrecision = (doublePrecisionFlag != 0);

				// The width of the offset field depends on the precision flag just read, so the
				// flag must be read first.
				_indexOffsetPosition = DoublePrecision ? br.ReadInt64() : br.ReadInt32();

			} catch (Exception e) {
				throw new VesperException(Localizer.Get("ExceptionReadingHeader"), e, VesperExceptionReason.FileIO);
			}
		}

		/// <summary>
		/// AssociatedFileName must already be set by Scan or Write. Only the top-level elements in
		/// _elements are checked for IsSelected; each element's Read is responsible for its own
		/// children.
		/// </summary>
		public void ReadSelected()
		{
			try {
				using (BinaryReader br = new BinaryReader(File.Open(AssociatedFileName, FileMode.Open, FileAccess.Read))) {
					List<VesperElement> elements = (from t in _elements where t.IsSelected select t).ToList();

					float modulo = 100;
					if (elements.Count != 0) modulo = 100f / elements.Count;

					float previousValue = 1;
					for (int i = 0; i < elements.Count; i++) {
						// OnRead fires before the progress check and before the element is read,
						// and it reports the element's indexed position.
						if (OnRead != null) OnRead(this, new VesperReadEventArgs(elements[i], elements[i].FilePosition));
						if (i * modulo > previousValue) {
							if (OnReadProgress != null) OnReadProgress(this, new VesperReadProgressEventArgs(elements[i], br.BaseStream.Position, (int)previousValue));
							previousValue += 1;
						}

						// Each element seeks to its own FilePosition, so the stream position left
						// behind by the previous element does not matter.
						elements[i].Read(br, DoublePrecision);
					}
				}
			} catch (Exception e) {
				throw new VesperException(Localizer.Get("ExceptionReading"), e, VesperExceptionReason.FileIO);
			}
		}

		// Writing
		public void Write(string fileName)
		{
			// The target file is created or truncated. The order of header, element chunks and
			// index is required: WriteIndex records each element's FilePosition, and the element
			// Write methods set those positions.
			AssociatedFileName = fileName;

			try {
				using (BinaryWriter bw = new BinaryWriter(File.Open(fileName, FileMode.Create))) {
					WriteHeader(bw);

					float modulo = 100;
					if (_elements.Count != 0) modulo = 100f / _elements.Count;

					float previousValue = 1;
					for (int i = 0; i < _elements.Count; i++) {
						if (OnWrite != null) OnWrite(this, new VesperWriteEventArgs(_elements[i], bw.BaseStream.Position));
						// This uses the same trailing progress scheme as ScanIndex, based on the
						// number of top-level elements.
						if (i * modulo > previousValue) {
							if (OnWriteProgress != null) OnWriteProgress(this, new VesperWriteProgressEventArgs(_elements[i], bw.BaseStream.Position, (int)previousValue));
							previousValue += 1;
						}

						_elements[i].Write(bw, DoublePrecision);
					}
					WriteIndex(bw);
				}
			} catch (Exception e) {
				throw new VesperException(Localizer.Get("ExceptionWriting"), e, VesperExceptionReason.FileIO);
			}
		}
		private void WriteHeader(BinaryWriter bw)
		{
			int doublePrecisionFlag = 1;

			try {
				// Signature is ASCII text "DVSP2000"
				bw.Write('D');
				bw.Write('V');
				bw.Write('S');
				bw.Write('P');
				bw.Write('2');
				bw.Write('0');
				bw.Write('0');
				bw.Write('0');

				bw.Write(DataVersion);

				// Double Precision Flag
				if (DoublePrecision) {
					bw.Write(doublePrecisionFlag);

					// Remember current position to set ChunkLength and remember index position
					_indexOffsetPosition = bw.BaseStream.Position;
					bw.Write((long)0);
				}
				else {
					doublePrecisionFlag = 0;
					bw.Write(doublePrecisionFlag);

					// Remember current position to set ChunkLength and remember index position
					_indexOffsetPosition = bw.BaseStream.Position;
					bw.Write(0);
				}
			} catch (Exception e) {
				throw new VesperException(Localizer.Get("ExceptionWritingHeader"), e, VesperExceptionReason.FileIO);
			}
		}
		private void WriteIndex(BinaryWriter bw)
		{
			try {
				// The index is a list of structures containing info about the element type,
				// storage version, file index and a child element count for parent-child
				// relationships.

				// Element count
				float modulo = 100;
				if (_elements.Count != 0) modulo = 100f / _elements.Count;

				float previousValue = 1;

				// Remember the index position before backing up to write the offset
				// and then restoring the indexes position
				long indexPosition = bw.BaseStream.Position;
				// The index begins wherever the last element chunk ended, and that position is
				// also exposed through IndexPosition.
				IndexPosition = indexPosition;

				// This patches the header placeholder with the index position and then returns to
				// the end of the data, so the index is written after the element chunks.
				bw.BaseStream.Seek(_indexOffsetPosition, SeekOrigin.Begin);
				VesperFormat.WriteActualChunkLength(bw, DoublePrecision, indexPosition);

				bw.BaseStream.Seek(indexPosition, SeekOrigin.Begin);

				// The index stores only the top-level count here; each entry written below carries
				// its own child count, which makes the structure recursive.
				bw.Write(_elements.Count);

				for (int i = 0; i < _elements.Count; i++) {
					if (i * modulo > previousValue) {
						if (OnWriteIndexProgress != null) OnWriteIndexProgress(this, new VesperWriteIndexProgressEventArgs(_elements[i], bw.BaseStream.Position, (int)previousValue));
						previousValue += 1;
					}

					WriteIndex(bw, _elements[i]);
				}
			} catch (Exception e) {
				throw new VesperException(Localizer.Get("ExceptionWritingIndex"), e, VesperExceptionReason.FileIO);
			}
		}
		/// <summary>
		/// Each entry holds the type name, the element version, the file position and the child
		/// count, followed by the child entries. This is the same layout that ScanIndexItem reads
		/// back.
		/// </summary>
		private void WriteIndex(BinaryWriter bw, VesperElement element)
		{
			try {
				if (OnWriteIndex != null) OnWriteIndex(this, new VesperWriteIndexEventArgs(element, bw.BaseStream.Position));

				// The type is stored as the enum name, which CreateVesperElement later parses back
				// into the enum.
				VesperFormat.WriteBinString(bw, element.ElementType.ToString());
				bw.Write(element.ElementVersion);

				if (DoublePrecision) bw.Write(element.FilePosition);
				else bw.Write((int)element.FilePosition);

				// Element count
				bw.Write(element.Elements.Count);
				for (int i = 0; i < element.Elements.Count; i++) {
					WriteIndex(bw, element.Elements[i]);
				}
			} catch (Exception e) {
				throw new VesperException(Localizer.Get("ExceptionWritingIndex"), e, VesperExceptionReason.FileIO);
			}
		}


		// Misc
		public void Clear(bool initialize, bool removeElements)
		{
			// Each element is cleared with the same flags before the root list is emptied.
			// Initialize resets DataVersion, DoublePrecision and IndexPosition, but it does not
			// reset AssociatedFileName.
			for (int i = 0; i < _elements.Count; i++)
				_elements[i].Clear(initialize, removeElements);

			if (removeElements) _elements.Clear();

			if (initialize) Initialize();
		}
		/// <summary>
		/// Each top-level match is added before the matches found in its own subtree. When nothing
		/// matches, the method returns null rather than an empty list.
		/// </summary>
		public IList<VesperElement> GetElements(VesperElementType elementType, bool recurse)
		{
			List<VesperElement> elements = new List<VesperElement>();

			for (int i = 0; i < _elements.Count; i++) {
				if (_elements[i].ElementType == elementType) elements.Add(_elements[i]);
				if (recurse) {
					IList<VesperElement> subElements = _elements[i].GetElements(elementType, recurse);
					if (subElements != null) elements.AddRange(subElements);
				}
			}

			return (elements.Count == 0) ? null : elements;
		}

		// Create Method
		private VesperElement CreateVesperElement(string elementType, long filePosition, int storedVersion, VesperElement parentElement)
		{
			VesperElement element = null;

			VesperElementType ourType = VesperElementType.Undefined;
			try {
				// Enum.Parse throws on a name that is not defined, which leaves ourType as
				// Undefined. That value then falls into the default case below.
				ourType = (VesperElementType)Enum.Parse(typeof(VesperElementType), elementType);
			} catch {
				// Unknown types fall through to a VesperUndefinedElement.
			}

			switch (ourType) {
				// === Containers
					// Special Container (doesn't store data but does store children)
				case VesperElementType.ContainerCivil3DSite:
					element = new VesperContainerCivil3DSite();
					break;

				// === Info Elements
				case VesperElementType.InfoSceneShift:
					element = new VesperInfoSceneShift();
					break;

					// Specific Info - Source
				case VesperElementType.InfoCivil3DSource:
					element = new VesperInfoCivil3DSource();
					break;
				case VesperElementType.InfoMxSource:
					element = new VesperInfoMxSource();
					break;
				case VesperElementType.InfoTwelveDSource:
					element = new VesperInfoTwelveDSource();
					break;
				case VesperElementType.InfoXmlSource:
					element = new VesperInfoXmlSource();
					break;


				// === Tags
				case VesperElementType.TagCivil3DSurface:
					element = new VesperTagCivil3DSurface();
					break;
				case VesperElementType.TagCivil3DAlignment:
					element = new VesperTagCivil3DAlignment();
					break;
				case VesperElementType.TagCivil3DProfile:
					element = new VesperTagCivil3DProfile();
					break;
				case VesperElementType.TagCivil3DLandFeatureLine:
					element = new VesperTagCivil3DLandFeatureLine();
					break;
				case VesperElementType.TagCivil3DCorridorFeatureLine:
					element = new VesperTagCivil3DCorridorFeatureLine();
					break;
				case VesperElementType.TagCivil3DCorridorBaseLine:
					element = new VesperTagCivil3DCorridorBaseLine();
					break;
				case VesperElementType.TagCivil3DCorridorRegion:
					element = new VesperTagCivil3DCorridorRegion();
					break;

				case VesperElementType.TagCivil3DCorridorSurface:
					element = new VesperTagCivil3DCorridorSurface();
					break;
				case VesperElementType.TagCivil3DCorridorSurfaceVertexStationsOffsetsElevations:
					element = new VesperTagCivil3DCorridorSurfaceStationsOffsetsElevations();
					break;
				case VesperElementType.TagCivil3DCorridorSurfaceVertexPointCodes:
					element = new VesperTagCivil3DCorridorSurfacePointCodes();
					break;
				case VesperElementType.TagCivil3DCorridorSurfaceFaceStatus:
					element = new VesperTagCivil3DCorridorSurfaceFaceStatus();
					break;
				case VesperElementType.TagCivil3DCorridorSurfaceFaceData:
					element = new VesperTagCivil3DCorridorSurfaceFaceData();
					break;

				case VesperElementType.TagMxElementInfo:
					element = new VesperTagMxElementInfo();
					break;
				case VesperElementType.TagMxEdgeReferences:
					element = new VesperTagMxEdgeReferences();
					break;
				case VesperElementType.TagTwelveDElementInfo:
					element = new VesperTagTwelveDElementInfo();
					break;
				case VesperElementType.TagXmlElementInfo:
					element = new VesperTagXmlElementInfo();
					break;

				// === Geometry Elements
				case VesperElementType.TriangleMesh:
					element = new VesperTriangleMesh();
					break;
				case VesperElementType.Shape:
					element = new VesperShape();
					break;
				case VesperElementType.Points3D:
					element = new VesperPoints3D();
					break;
				case VesperElementType.Alignment:
					element = new VesperAlignment();
					break;
				case VesperElementType.Civil3DPointGroup:
					element = new VesperCivil3DPointGroup();
					break;
				case VesperElementType.Civil3DPipeNetwork:
					element = new VesperCivil3DPipeNetwork();
					break;

				default:
					// For undefined/unknown elements we simply skip over their data based on
					// the file position and the ChunkLength value it has stored in the file.
					element = new VesperUndefinedElement();
					break;
			}

			// Set basic values
			element.FilePosition = filePosition;
			element.StoredVersion = storedVersion;

			// Add it to the specified parent or to the list of elements if no parent
			if (parentElement != null) parentElement.AddElement(element);
			else _elements.Add(element);

			return element;
		}
		#endregion
	}
}

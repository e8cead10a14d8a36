using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper
{
	/// <summary>
	/// This class is the base class for all elements in the Vesper format.
	/// </summary>
	/// <seealso cref="VesperWriter"/>
	/// <seealso cref="VesperReader"/>
	/// <seealso cref="VesperPoint"/>
	/// <seealso cref="VesperLine"/>
	/// <seealso cref="VesperShape"/>
	/// <seealso cref="VesperSpline"/>
	/// <seealso cref="VesperText"/>
	/// <seealso cref="VesperImage"/>
	/// <seealso cref="VesperTagMSTick"/>
	/// <seealso cref="VesperTagScaleBar"/>
	/// <seealso cref="VesperLayer"/>
	/// <seealso cref="VesperView"/>
	/// <seealso cref="VesperCamera"/>
	public abstract class VesperElement : IDisposable
	{
		/// <summary>
		/// Gets the element type.
		/// </summary>
		public virtual VesperElementType ElementType
		{
			get
			{
				return VesperElementType.Undefined;
			}
		}

		/// <summary>
		/// Gets the element version.
		/// </summary>
		public virtual int ElementVersion
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Gets if individual reading of the element is allowed.
		/// </summary>
		public virtual bool AllowIndividualReading
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets if this element is allowed to be selected.
		/// </summary>
		public virtual bool AllowSelection
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets or sets the stored version.
		/// </summary>
		/// <remarks>
		/// This is set after reading from a file.  This is used
		/// to check for a version change since the classes can
		/// be read and modified.
		/// </remarks>
		public int StoredVersion { get; set; }

		/// <summary>
		/// Gets or sets the file position.
		/// </summary>
		/// <remarks>
		/// This is the offset within the file pointing to the chunk head for this element.
		/// </remarks>
		public long FilePosition { get; set; }

		/// <summary>
		/// Gets or sets the written flag.
		/// </summary>
		/// <remarks>
		/// Set after the element is written to a file.
		/// </remarks>
		public bool IsWritten { get; set; }

		/// <summary>
		/// Gets or sets the read flag.
		/// </summary>
		/// <remarks>
		/// Set after the element is read from a file.
		/// </remarks>
		public bool IsRead { get; set; }

		/// <summary>
		/// Gets or sets the selected flag.
		/// </summary>
		/// <remarks>
		/// This flag should be used to denote a selected element.
		/// </remarks>
		public bool IsSelected { get; set; }

		/// <summary>
		/// Gets or sets the parent element.
		/// </summary>
		public VesperElement ParentElement { get; set; }

		/// <summary>
		/// Gets the stored sub-elements.
		/// </summary>
		public IList<VesperElement> Elements
		{
			get
			{
				return _elements;
			}
		}
		private readonly List<VesperElement> _elements = new List<VesperElement>();

    /// <summary>
    /// Creates a new <see cref="VesperElement"/>.
    /// </summary>
    protected VesperElement()
		{
			// -1 means the element has no chunk in the file yet; Write replaces it with the chunk
			// head.
			FilePosition = -1;
			StoredVersion = -1;
			Initialize();
		}

    /// <summary>
    /// Initializes all the element data.
    /// </summary>
    void Initialize()
		{
			// Initialize resets FilePosition to -1, so a Clear with initialize set breaks the link
			// to the file chunk, and a later Read seeks to -1 and fails.
			FilePosition = -1;
			IsWritten = false;
			IsRead = false;
		}

    /// <summary>
    /// Disposes of the element.
    /// </summary>
    public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes of managed and unmanaged resources
		/// </summary>
		/// <param name="disposing">true to cleanup managed and unmanaged resources</param>
		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Adds sub element.
		/// </summary>
		/// <param name="element">The element to add.</param>
		public void AddElement(VesperElement element)
		{
			// The parent link is set on the child here; it is not removed when the element is
			// taken off the list.
			_elements.Add(element);
			element.ParentElement = this;
		}

		/// <summary>
		/// Gets elements of a specified type that are direct children of this element
		/// </summary>
		/// <param name="elementType">The type of child element to retrieve</param>
		/// <param name="recurse">If true sub-nodes are also queried</param>
		/// <returns>A list of elements that match the element type</returns>
		public IList<VesperElement> GetElements(VesperElementType elementType, bool recurse)
		{
			// The search is depth-first, with each matching child added before its own
			// descendants.
			List<VesperElement> list = new List<VesperElement>();
			for (int i = 0; i < _elements.Count; i++)
			{
				if (_elements[i].ElementType == elementType)
					list.Add(_elements[i]);

				if (recurse)
				{
					IList<VesperElement> childList = _elements[i].GetElements(elementType, recurse);
					// A recursive call returns null rather than an empty list when nothing
					// matches, so it is checked before AddRange.
					if (childList != null)
						list.AddRange(childList);
				}
			}

			// Callers get null, not an empty list, when there is no match.
			if (list.Count == 0)
				return null;

			return list;
		}
		
    /// <summary>
    /// Reads an element from a binary file.
    /// </summary>
    /// <param name="br">The <see cref="BinaryReader"/> to read from.</param>
    /// <exception cref="VesperException">Thrown if an error occurs while reading.</exception>
    public virtual void Read(BinaryReader br)
		{
			Read(br, true);
		}

		/// <summary>
		/// Reads an element from a binary file.
		/// </summary>
		/// <param name="br">The <see cref="BinaryReader"/> to read from.</param>
		/// <param name="doublePrecision">If true (default) elements are read/written using double precision</param>
		/// <exception cref="VesperException">Thrown if an error occurs while reading.</exception>
		public virtual void Read(BinaryReader br, bool doublePrecision)
		{
			// Subclasses that are stored in files must override both the Read and the Write
			// overloads; the base versions always throw.
			throw new VesperException(Localizer.Get("ExceptionNotImplemented"), VesperExceptionReason.FileIO);
		}

		/// <summary>
		/// Writes the element to a binary file.
		/// </summary>
		/// <param name="bw">The <see cref="BinaryWriter"/> to write to.</param>
		/// <exception cref="VesperException">Thrown if an error occurs while writing.</exception>
		public virtual void Write(BinaryWriter bw)
		{
			Write(bw, true);
		}

		/// <summary>
		/// Writes an element to a binary file.
		/// </summary>
		/// <param name="bw">The <see cref="BinaryWriter"/> to write to.</param>
		/// <param name="doublePrecision">If true (default) elements are read/written using double precision</param>
		/// <exception cref="VesperException">Thrown if an error occurs while writing.</exception>
		public virtual void Write(BinaryWriter bw, bool doublePrecision)
		{
			throw new VesperException(Localizer.Get("ExceptionNotImplemented"), VesperExceptionReason.FileIO);
		}

    /// <summary>
    /// Clears the element
    /// </summary>
    /// <param name="initialize">Sets to initialized state if true.</param>
    /// <param name="removeElements">Removes sub elements if true.</param>
    public virtual void Clear(bool initialize, bool removeElements)
		{
			// Clear sub elements
			for (int i = 0; i < _elements.Count; i++)
			{
				// Children are cleared recursively before any removal, so they are reset even
				// though the list itself may then be emptied.
				_elements[i].Clear(initialize, removeElements);
			}

			// Remove sub elements
			if (removeElements)
				_elements.Clear();

			if (initialize)
				Initialize();
		}

    /// <summary>
    /// Returns the element as a string.
    /// </summary>
    /// <returns>Returns this element inn string format.</returns>
    public virtual string AsString()
		{
			StringBuilder sb = new StringBuilder();
			// This base dump is the header that every subclass AsString places in front of its own
			// fields.
			sb.AppendFormat("Allow Individual Reading : {0}\n", AllowIndividualReading);
			sb.AppendFormat("File Position : {0}\n", FilePosition);
			sb.AppendFormat("IsWritten : {0}\n", IsWritten);
			sb.AppendFormat("IsRead : {0}\n", IsRead);
			sb.AppendFormat("Element Count : {0}\n", _elements.Count);
			if (ParentElement != null)
				sb.AppendFormat("Parent Element Type : {0}\n\n", ParentElement.ElementType);
			else
				sb.Append("Parent Element Type : null\n\n");
			return sb.ToString();
		}
	}
}

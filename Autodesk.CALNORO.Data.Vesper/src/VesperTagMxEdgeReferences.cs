using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper
{
	/// <summary>
	/// Contains the MxEdge references.
	/// </summary>
	public class VesperTagMxEdgeReferences : VesperElement
	{
		/// <summary>
		/// Gets the reference list.
		/// </summary>
		public IList<string> References
		{
			get
			{
				return _references;
			}
		}
		private readonly List<string> _references = new List<string>();

		/// <summary>
		/// Gets the element type.
		/// </summary>
		public override VesperElementType ElementType
		{
			get
			{
				return VesperElementType.TagMxEdgeReferences;
			}
		}

		/// <summary>
		/// The version of the element.
		/// </summary>
		public override int ElementVersion
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Gets if individual reading is allowed.
		/// </summary>
		public override bool AllowIndividualReading
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets if selection is allowed.
		/// </summary>
		public override bool AllowSelection
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Creates a new <see cref="VesperTagMxEdgeReferences"/>.
		/// </summary>
		public VesperTagMxEdgeReferences()
		{
		}

		/// <summary>
		/// Reads an element from a binary file.
		/// </summary>
		/// <param name="br">The <see cref="BinaryReader"/> to read from.</param>
		/// <exception cref="VesperException">Thrown if an error occurs while reading.</exception>
		public override void Read(BinaryReader br)
		{
			Read(br, true);
		}

		/// <summary>
		/// Reads an element from a binary file.
		/// </summary>
		/// <param name="br">The <see cref="BinaryReader"/> to read from.</param>
		/// <param name="doublePrecision">If true (default) elements are read/written using double precision</param>
		/// <exception cref="VesperException">Thrown if an error occurs while reading.</exception>
		public override void Read(BinaryReader br, bool doublePrecision)
		{
			try
			{
				// Reading always starts from the stored chunk head, so FilePosition must be set
				// before Read is called; with the default of -1 the seek throws and is reported as
				// a read failure.
				br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);

				// The chunk length is read only to move past it; the bytes after it are taken as
				// the payload.
				long chunkLength = VesperFormat.ReadChunkLength(br, doublePrecision);

				int i;
				// The count prefix comes first and has to match what Write emits: an Int32
				// followed by that many strings.
				int count = br.ReadInt32();
				_references.Clear();
				for (i = 0; i < count; i++)
					_references.Add(VesperFormat.ReadBinString(br));

				// Sub-elements are read in list order, so the Elements list must already hold the
				// children in the same order they were written.
				for (i = 0; i < Elements.Count; i++)
				{
					Elements[i].Read(br, doublePrecision);
				}
			}
			catch (Exception ex)
			{
				// Every failure, including a bad seek or an early end of stream, is wrapped so
				// that callers only need to handle VesperException.
				throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), ElementType), ex, VesperExceptionReason.FileIO);
			}

			// Set read flag
			IsRead = true;
		}

		/// <summary>
		/// Writes the element to a binary file.
		/// </summary>
		/// <param name="bw">The <see cref="BinaryWriter"/> to write to.</param>
		/// <exception cref="VesperException">Thrown if an error occurs while writing.</exception>
		public override void Write(BinaryWriter bw)
		{
			Write(bw, true);
		}

		/// <summary>
		/// Writes an element to a binary file.
		/// </summary>
		/// <param name="bw">The <see cref="BinaryWriter"/> to write to.</param>
		/// <param name="doublePrecision">If true (default) elements are read/written using double precision</param>
		/// <exception cref="VesperException">Thrown if an error occurs while writing.</exception>
		public override void Write(BinaryWriter bw, bool doublePrecision)
		{
			long chunkHead = -1;

			try
			{
				// The chunk head is written first and patched later, once the payload size is
				// known.
				chunkHead = VesperFormat.WriteChunkHead(bw, doublePrecision);

				// Write the count before the strings, in the layout Read expects.
				bw.Write(_references.Count);
				foreach (string reference in _references)
					VesperFormat.WriteBinString(bw, reference);

				for (int i = 0; i < Elements.Count; i++)
				{
					Elements[i].Write(bw, doublePrecision);
				}

				// Calculate chunk length and update
				VesperFormat.WriteChunkLength(bw, doublePrecision, chunkHead);
			}
			catch (Exception ex)
			{
				throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), ex, VesperExceptionReason.FileIO);
			}

			IsWritten = true;
			// FilePosition is updated only after a successful write, so a later Read seeks back to
			// this chunk.
			FilePosition = chunkHead;
		}

		/// <summary>
		/// Clears the element.
		/// </summary>
		/// <param name="initialize">Sets to initialized state</param>
		/// <param name="removeElements">Removes sub elements</param>
		public override void Clear(bool initialize, bool removeElements)
		{
			// References are cleared here as well, because the base Clear only resets the flags
			// and sub-elements.
			_references.Clear();

			base.Clear(initialize, removeElements);
		}

		/// <summary>
		/// Returns the element as a string.
		/// </summary>
		public override string AsString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(base.AsString());

			for (int i = 0; i < _references.Count; i++)
				sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}\n", i, _references[i]);
			return sb.ToString();
		}
	}
}

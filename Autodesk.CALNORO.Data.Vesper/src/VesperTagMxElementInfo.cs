using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper
{
	/// <summary>
	/// Contains ITF MxElementInfo.
	/// </summary>
	public class VesperTagMxElementInfo : VesperElement
	{
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the SubReference.
		/// </summary>
		public string SubReference { get; set; }

		/// <summary>
		/// Gets or sets the element MxType.
		/// </summary>
		public string MxElementType { get; set; }

		/// <summary>
		/// Gets or sets the model name.
		/// </summary>
		public string ModelName{ get; set; }

		/// <summary>
		/// Gets or sets the Wireframe color of the element RED.
		/// </summary>
		public int WireColorRed { get; set; }

		/// <summary>
		/// Gets or sets the Wireframe color of the element GREEN.
		/// </summary>
		public int WireColorGreen { get; set; }

		/// <summary>
		/// Gets or sets the Wireframe color of the element BLUE.
		/// </summary>
		public int WireColorBlue { get; set; }

		/// <summary>
		/// Gets or sets the last model modified time (timestamp format).
		/// </summary>
		/// <remarks>
		/// If this element is at the file level, the value is the earliest time
		/// among all the models.
		/// </remarks>
		public string LastModified { get; set; }

		/// <summary>
		/// Gets the element type.
		/// </summary>
		public override VesperElementType ElementType
		{
			get
			{
				return VesperElementType.TagMxElementInfo;
			}
		}
		/// <summary>
		/// Gets the element Version.
		/// </summary>
		public override int ElementVersion
		{
			get
			{
				return 1;
			}
		}
		/// <summary>
		/// Gets if individual reading of the element is allowed.
		/// </summary>
		public override bool AllowIndividualReading
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Gets if this element is allowed to be selected.
		/// </summary>
		public override bool AllowSelection
		{
			get
			{
				return false;
			}
		}

		#region Constructors

		/// <summary>
		/// Creates a new <see cref="VesperTagMxElementInfo"/>.
		/// </summary>
		public VesperTagMxElementInfo()
		{
			Initialize();
		}

		/// <summary>
		/// Creates a new <see cref="VesperTagMxElementInfo"/>.
		/// </summary>
		/// <param name="name">the name of the element.</param>
		/// <param name="subReference">the sub-reference of the element.</param>
		/// <param name="elementType">the element type.</param>
		/// <param name="modelName">the name of the model.</param>
		/// <param name="r">the red component (0-255) of the wireframe color.</param>
		/// <param name="g">the green component (0-255) of the wireframe color.</param>
		/// <param name="b">the blue component (0-255) of the wireframe color.</param>
		/// <param name="lastModified">The last modified date/time of the element (file-level is the earliest modified time with any child element). Timestamp format.</param>
		public VesperTagMxElementInfo(string name, string subReference, string elementType, string modelName, int r, int g, int b, string lastModified)
		{
			// Initialize runs first, so any value not given here still ends up holding its
			// default.
			Initialize();

			Name = name;
			SubReference = subReference;
			MxElementType = elementType;
			ModelName = modelName;
			WireColorRed = r;
			WireColorGreen = g;
			WireColorBlue = b;
			LastModified = lastModified;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Initializes the element.
		/// </summary>
		void Initialize()
		{
			Name = string.Empty; 
			SubReference = string.Empty; 
			MxElementType = string.Empty; 
			ModelName = string.Empty;
			WireColorRed = 0;
			WireColorGreen = 0;
			WireColorBlue = 0;
			LastModified = string.Empty;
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
				br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);

				long chunkLength = VesperFormat.ReadChunkLength(br, doublePrecision);

				// The field order here differs from the constructor order: LastModified is read
				// before the three colour ints, and Write must keep the same order.
				Name					= VesperFormat.ReadBinString(br);
				SubReference= VesperFormat.ReadBinString(br);
				MxElementType = VesperFormat.ReadBinString(br);
				ModelName = VesperFormat.ReadBinString(br);
				LastModified = VesperFormat.ReadBinString(br);
				// The colour components are stored as full Int32 values; the 0-255 range is not
				// enforced when reading or writing.
				WireColorRed = br.ReadInt32();
				WireColorGreen =  br.ReadInt32();
				WireColorBlue =br.ReadInt32();

				for (int i = 0; i < Elements.Count; i++)
				{
					Elements[i].Read(br, doublePrecision);
				}
			}
			catch (Exception ex)
			{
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
				chunkHead = VesperFormat.WriteChunkHead(bw, doublePrecision);

				// A null string property is passed straight to WriteBinString; Initialize puts
				// string.Empty in every string so new instances avoid null.
				VesperFormat.WriteBinString(bw, Name);
				VesperFormat.WriteBinString(bw, SubReference);
				VesperFormat.WriteBinString(bw, MxElementType);
				VesperFormat.WriteBinString(bw, ModelName);
				VesperFormat.WriteBinString(bw, LastModified);
				bw.Write(WireColorRed);
				bw.Write(WireColorGreen);
				bw.Write(WireColorBlue);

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
	
			IsWritten			= true;
			// The chunk head is stored only after a successful write, so Read can seek back to it.
			FilePosition	= chunkHead;
		}

		/// <summary>
		/// Clears the element.
		/// </summary>
		/// <param name="initialize">Sets to initialized state</param>
		/// <param name="removeElements">Removes sub elements</param>
		public override void Clear(bool initialize, bool removeElements)
		{
 			// The base is cleared first, and this class's own fields are reset only when
 			// initialize is true; otherwise the values survive the Clear.
 			base.Clear(initialize, removeElements);

			if (initialize)
				Initialize();
		}

		/// <summary>
		/// Returns the element as a string.
		/// </summary>
		public override string AsString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(base.AsString());

      sb.AppendFormat("Name : {0}\n", Name);
      sb.AppendFormat("SubRef : {0}\n", SubReference);
      sb.AppendFormat("Element Type : {0}\n", MxElementType);
      sb.AppendFormat("Model Name : {0}\n", ModelName);
      sb.AppendFormat("Last Modified : {0}\n", LastModified);
      sb.AppendFormat("Wire R : {0}\n", WireColorRed);
      sb.AppendFormat("Wire G : {0}\n", WireColorGreen);
      sb.AppendFormat("Wire B : {0}\n", WireColorBlue);
			return sb.ToString();
		}
		#endregion
	}
}

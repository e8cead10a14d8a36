using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper
{
	/// <summary>
	/// Contains ITF TwelveDElementInfo.
	/// </summary>
	public class VesperTagTwelveDElementInfo : VesperElement
	{
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the element type.
		/// </summary>
		public string TwelveDElementType { get; set; }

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
				return VesperElementType.TagTwelveDElementInfo;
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
		/// Creates a new <see cref="VesperTagTwelveDElementInfo"/>.
		/// </summary>
		public VesperTagTwelveDElementInfo()
		{
			Initialize();
		}

		/// <summary>
		/// Creates a new <see cref="VesperTagTwelveDElementInfo"/>.
		/// </summary>
		/// <param name="name">the name of the element.</param>
		/// <param name="elementType">the element type.</param>
		/// <param name="modelName">the name of the model.</param>
		/// <param name="r">the red component (0-255) of the wireframe color.</param>
		/// <param name="g">the green component (0-255) of the wireframe color.</param>
		/// <param name="b">the blue component (0-255) of the wireframe color.</param>
		/// <param name="lastModified">The last modified date/time of the element (file-level is the earliest modified time with any child element). Timestamp format.</param>
		public VesperTagTwelveDElementInfo(string name, string elementType, string modelName, int r, int g, int b, string lastModified)
		{
			Initialize();

			Name = name;
			TwelveDElementType = elementType;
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
			TwelveDElementType = string.Empty; 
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

				// This class has no SubReference, so its layout is four strings then three ints;
				// it cannot share a reader with the Mx element info.
				Name					= VesperFormat.ReadBinString(br);
				TwelveDElementType= VesperFormat.ReadBinString(br);
				ModelName = VesperFormat.ReadBinString(br);
				// LastModified is stored before the colours, the same order Write uses.
				LastModified = VesperFormat.ReadBinString(br);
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
				// The chunk head is written first so that WriteChunkLength can patch in the length
				// once the payload and children are written.
				chunkHead = VesperFormat.WriteChunkHead(bw, doublePrecision);

				VesperFormat.WriteBinString(bw, Name);
				VesperFormat.WriteBinString(bw, TwelveDElementType);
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
			// FilePosition is set only after a successful write, so a later Read seeks back to
			// this chunk.
			FilePosition	= chunkHead;
		}

		/// <summary>
		/// Clears the element.
		/// </summary>
		/// <param name="initialize">Sets to initialized state</param>
		/// <param name="removeElements">Removes sub elements</param>
		public override void Clear(bool initialize, bool removeElements)
		{
 			// Only the base state is cleared unless initialize is true; in that case the name,
 			// type, model, colours and timestamp are reset too.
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
      sb.AppendFormat("12D Element Type : {0}\n", TwelveDElementType);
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

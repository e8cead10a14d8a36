/*
 * Holds a site record of four strings and moves it to and from a binary stream as one chunk that
 * also encloses any child elements. Write opens the chunk with VesperFormat.WriteChunkHead, writes
 * Handle, Description, LayerName and Name, has each child in Elements write itself, then calls
 * WriteChunkLength with the head position and keeps that position in FilePosition. Read seeks back
 * to FilePosition and takes the same fields in the same order, so the two methods must change
 * together. Failures in either direction reach the caller as a VesperException with reason FileIO.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper {
	public class VesperContainerCivil3DSite : VesperElement {

		#region Member Variables/Properties
		public override VesperElementType ElementType { get { return VesperElementType.ContainerCivil3DSite; } }

		public override int ElementVersion { get { return (1); } }

		/// <summary>
		/// True here, while the tag classes beside this one return false.
		/// </summary>
		public override bool AllowIndividualReading { get { return (true); } }

		public override bool AllowSelection { get { return (false); } }

		public string Handle { get; set; }

		public string Description { get; set; }

		public string LayerName { get; set; }

		public string Name { get; set; }
		#endregion


		#region Initialization
		public VesperContainerCivil3DSite() {
			Initialize();
		}


		/// <summary>
		/// Initialize runs first, but every argument then replaces its default unchecked, so a null
		/// argument leaves that property null rather than empty.
		/// </summary>
		public VesperContainerCivil3DSite(string handle, string description, string layerName, string name) {
			Initialize();
			Handle = handle;
			Description = description;
			LayerName = layerName;
			Name = name;
		}


		/// <summary>
		/// Every string starts empty rather than null; both constructors and Clear with initialize
		/// set true go through here.
		/// </summary>
		private void Initialize() {
			Handle = String.Empty;
			Description = String.Empty;
			LayerName = String.Empty;
			Name = String.Empty;
		}
		#endregion


		#region Read Methods
		public override void Read(BinaryReader br) { Read(br, true); }


		/// <summary>
		/// Read(br) calls this with doublePrecision true. FilePosition must already point at this
		/// chunk, as Write leaves it. The result of ReadChunkLength isn't used. IsRead turns true
		/// only when every field and child was read without an exception.
		/// </summary>
		public override void Read(BinaryReader br, bool doublePrecision) {
			try {
				br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
				VesperFormat.ReadChunkLength(br, doublePrecision);
				Handle = VesperFormat.ReadBinString(br);
				Description = VesperFormat.ReadBinString(br);
				LayerName = VesperFormat.ReadBinString(br);
				Name = VesperFormat.ReadBinString(br);
				for (int i = 0; i < Elements.Count; i++) Elements[i].Read(br, doublePrecision);
			}
			catch (Exception e) {
				throw new VesperException(String.Format(CultureInfo.InvariantCulture,
					Localizer.Get("ExceptionReadingElement"), ElementType), e, VesperExceptionReason.FileIO);
			}
			IsRead = true;
		}
		#endregion


		#region Write Methods
		public override void Write(BinaryWriter bw) { Write(bw, true); }


		/// <summary>
		/// The position goes into a local and reaches FilePosition only after the try block, so a
		/// failed write leaves FilePosition and IsWritten unchanged.
		/// </summary>
		public override void Write(BinaryWriter bw, bool doublePrecision) {
			long filePosition = -1;
			try {
				filePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
				VesperFormat.WriteBinString(bw, Handle);
				VesperFormat.WriteBinString(bw, Description);
				VesperFormat.WriteBinString(bw, LayerName);
				VesperFormat.WriteBinString(bw, Name);
				for (int i = 0; i < Elements.Count; i++) Elements[i].Write(bw, doublePrecision);
				// Runs after the children, so the chunk it closes already holds all their bytes.
				VesperFormat.WriteChunkLength(bw, doublePrecision, filePosition);
			}
			catch (Exception e) {
				throw new VesperException(String.Format(CultureInfo.InvariantCulture,
					Localizer.Get("ExceptionWritingElement"), ElementType), e, VesperExceptionReason.FileIO);
			}
			IsWritten = true;
			FilePosition = filePosition;
		}
		#endregion


		#region Internal Functionality
		public override void Clear(bool initialize, bool removeElements) {
			base.Clear(initialize, removeElements);
			if (initialize) Initialize();
		}


		public override String AsString() {
			var sb = new StringBuilder();
			sb.Append(base.AsString());
			sb.AppendFormat("Handle : {0}\n", Handle);
			sb.AppendFormat("Description : {0}\n", Description);
			sb.AppendFormat("Layer Name : {0}\n", LayerName);
			sb.AppendFormat("Name : {0}\n", Name);
			return (sb.ToString());
		}
		#endregion
	}
}

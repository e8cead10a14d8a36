using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper
{
	/// <summary>
	/// An element whose type this library does not know, or whose layout it does not interpret. Its
	/// own chunk data (the bytes after the chunk length, up to its first child) is kept unread as
	/// raw bytes and written back unchanged; its children are read and written like any others.
	/// </summary>
	public class VesperUndefinedElement : VesperElement
	{
		#region Element Data
		/// <summary>
		/// The element's own chunk bytes, without the chunk length and without child elements.
		/// </summary>
		public byte[] RawData { get; private set; }
		#endregion

		#region Methods
		public VesperUndefinedElement() { RawData = new byte[0]; }

		// Read
		public override void Read(BinaryReader br) { Read(br, true); }
		public override void Read(BinaryReader br, bool doublePrecision)
		{
			try {
				br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
				long chunkLength = VesperFormat.ReadChunkLength(br, doublePrecision);

				// The chunk length covers the children too; they start at the first child's chunk.
				long dataLength = (Elements.Count != 0) ? Elements[0].FilePosition - br.BaseStream.Position : chunkLength;
				RawData = br.ReadBytes((int)dataLength);
				if (RawData.Length != dataLength)
					throw new EndOfStreamException();

				// Read child elements
				for (int i = 0; i < Elements.Count; i++) {
					Elements[i].Read(br, doublePrecision);
				}
			} catch (Exception e) {
				throw new VesperException(String.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), ElementType), e, VesperExceptionReason.FileIO);
			}

			IsRead = true;
		}

		// Write
		public override void Write(BinaryWriter bw) { Write(bw, true); }
		public override void Write(BinaryWriter bw, bool doublePrecision)
		{
			long chunkLengthDataPosition = -1;
			try {
				chunkLengthDataPosition = VesperFormat.WriteChunkHead(bw, doublePrecision);

				bw.Write(RawData);

				// Write child elements
				for (int i = 0; i < Elements.Count; i++) {
					Elements[i].Write(bw, doublePrecision);
				}

				VesperFormat.WriteChunkLength(bw, doublePrecision, chunkLengthDataPosition);
			} catch (Exception e) {
				throw new VesperException(String.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), e, VesperExceptionReason.FileIO);
			}

			IsWritten = true;
			FilePosition = chunkLengthDataPosition;
		}

		// Misc
		public override void Clear(bool initialize, bool removeElements)
		{
			RawData = new byte[0];

			base.Clear(initialize, removeElements);
		}
		public override string AsString()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(base.AsString());

			sb.AppendFormat(CultureInfo.CurrentCulture, "Raw Data Bytes : {0}\n", RawData.Length);
			return sb.ToString();
		}
		#endregion
	}

	/// <summary>
	/// Civil design host tags whose layout is written by an exporter outside this library; their
	/// data is kept as raw bytes (see <see cref="VesperUndefinedElement"/>).
	/// </summary>
	public class VesperTagCivil3DAlignment : VesperUndefinedElement
	{
		public override VesperElementType ElementType { get { return VesperElementType.TagCivil3DAlignment; } }
	}

	public class VesperTagCivil3DCorridorBaseLine : VesperUndefinedElement
	{
		public override VesperElementType ElementType { get { return VesperElementType.TagCivil3DCorridorBaseLine; } }
	}

	public class VesperTagCivil3DCorridorRegion : VesperUndefinedElement
	{
		public override VesperElementType ElementType { get { return VesperElementType.TagCivil3DCorridorRegion; } }
	}

	public class VesperTagCivil3DCorridorSurface : VesperUndefinedElement
	{
		public override VesperElementType ElementType { get { return VesperElementType.TagCivil3DCorridorSurface; } }
	}

	public class VesperTagCivil3DCorridorSurfaceStationsOffsetsElevations : VesperUndefinedElement
	{
		public override VesperElementType ElementType { get { return VesperElementType.TagCivil3DCorridorSurfaceVertexStationsOffsetsElevations; } }
	}

	public class VesperTagCivil3DCorridorSurfacePointCodes : VesperUndefinedElement
	{
		public override VesperElementType ElementType { get { return VesperElementType.TagCivil3DCorridorSurfaceVertexPointCodes; } }
	}

	public class VesperTagCivil3DCorridorSurfaceFaceStatus : VesperUndefinedElement
	{
		public override VesperElementType ElementType { get { return VesperElementType.TagCivil3DCorridorSurfaceFaceStatus; } }
	}

	public class VesperTagCivil3DCorridorSurfaceFaceData : VesperUndefinedElement
	{
		public override VesperElementType ElementType { get { return VesperElementType.TagCivil3DCorridorSurfaceFaceData; } }
	}
}

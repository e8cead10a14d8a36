/*
 * Serializes a surface tag, made of four strings, a material id, two mapping repeat values and
 * point and face counts, followed by any child elements, in one chunk opened by WriteChunkHead and
 * closed by WriteChunkLength. Write stores the head position in FilePosition, and Read seeks there
 * and reads the fields back in Write's order. That order differs from the order the properties are
 * declared in: MaterialId and the two repeats come before PointCount and FaceCount.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper {
	public class VesperTagCivil3DSurface : VesperElement {
		#region Member Variables/Properties
		public override VesperElementType ElementType { get { return VesperElementType.TagCivil3DSurface; } }

		public override int ElementVersion { get { return (1); } }

		public override bool AllowIndividualReading { get { return (false); } }

		public override bool AllowSelection { get { return (false); } }

		public string Handle { get; set; }

		public string Description { get; set; }

		public string LayerName { get; set; }

		public string MaterialName { get; set; }

		public int PointCount { get; set; }

		public int FaceCount { get; set; }

		public int MaterialId { get; set; }

		public double MappingURepeat { get; set; }

		public double MappingVRepeat { get; set; }
		#endregion


		#region Initialization
		public VesperTagCivil3DSurface() {
			Initialize();
		}


		/// <summary>
		/// The parameter order matches the stream order, not the property order; values are
		/// assigned unchecked over the Initialize defaults.
		/// </summary>
		public VesperTagCivil3DSurface(string handle, string description, string layerName, string materialName,
				int materialId, double mappingURepeat, double mappingVRepeat, int pointCount, int faceCount) {
			Initialize();
			Handle = handle;
			Description = description;
			LayerName = layerName;
			MaterialName = materialName;
			MaterialId = materialId;
			MappingURepeat = mappingURepeat;
			MappingVRepeat = mappingVRepeat;
			PointCount = pointCount;
			FaceCount = faceCount;
		}


		/// <summary>
		/// Counts and MaterialId start at -1, while the two repeats start at 1.0 rather than 0.0.
		/// </summary>
		private void Initialize() {
			Handle = String.Empty;
			Description = String.Empty;
			LayerName = String.Empty;
			MaterialName = String.Empty;
			PointCount = -1;
			FaceCount = -1;
			MaterialId = -1;
			MappingURepeat = 1.0;
			MappingVRepeat = 1.0;
		}
		#endregion


		#region Read Methods
		public override void Read(BinaryReader br) { Read(br, true); }


		/// <summary>
		/// FilePosition must hold the chunk head position that Write stored. IsRead is set only
		/// after every field and child has been read.
		/// </summary>
		public override void Read(BinaryReader br, bool doublePrecision) {
			try {
				br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
				VesperFormat.ReadChunkLength(br, doublePrecision);
				Handle = VesperFormat.ReadBinString(br);
				Description = VesperFormat.ReadBinString(br);
				LayerName = VesperFormat.ReadBinString(br);
				MaterialName = VesperFormat.ReadBinString(br);
				MaterialId = br.ReadInt32();
				// The flag must match the one used for writing, or the 4- and 8-byte layouts get
				// mixed and PointCount, FaceCount and the children are read from the wrong bytes.
				if (doublePrecision) {
					MappingURepeat = br.ReadDouble();
					MappingVRepeat = br.ReadDouble();
				}
				else {
					MappingURepeat = br.ReadSingle();
					MappingVRepeat = br.ReadSingle();
				}
				PointCount = br.ReadInt32();
				FaceCount = br.ReadInt32();
				// Children follow the two counts, each read with the same precision flag.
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
		/// A failed write leaves IsWritten and FilePosition unchanged, since both are assigned
		/// after the try block.
		/// </summary>
		public override void Write(BinaryWriter bw, bool doublePrecision) {
			long filePosition = -1;
			try {
				filePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
				VesperFormat.WriteBinString(bw, Handle);
				VesperFormat.WriteBinString(bw, Description);
				VesperFormat.WriteBinString(bw, LayerName);
				VesperFormat.WriteBinString(bw, MaterialName);
				bw.Write(MaterialId);
				if (doublePrecision) {
					bw.Write(MappingURepeat);
					bw.Write(MappingVRepeat);
				}
				else {
					// Narrowing to float rounds beyond about seven significant digits; a repeat of
					// 1.0 survives exactly.
					bw.Write((float)MappingURepeat);
					bw.Write((float)MappingVRepeat);
				}
				// Counts are always 32-bit integers, whatever the precision flag.
				bw.Write(PointCount);
				bw.Write(FaceCount);
				for (int i = 0; i < Elements.Count; i++) Elements[i].Write(bw, doublePrecision);
				// Called once the children are written, so the chunk closes over them too.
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


		/// <summary>
		/// Prints the base text, then one line per field in declaration order, not stream order,
		/// formatted with the current culture.
		/// </summary>
		public override String AsString() {
			var sb = new StringBuilder();
			sb.Append(base.AsString());
			sb.AppendFormat("Handle : {0}\n", Handle);
			sb.AppendFormat("Description : {0}\n", Description);
			sb.AppendFormat("Layer Name : {0}\n", LayerName);
			sb.AppendFormat("Material Name : {0}\n", MaterialName);
			sb.AppendFormat("Material ID : {0}\n", MaterialId);
			sb.AppendFormat("U Repeat : {0}\n", MappingURepeat);
			sb.AppendFormat("V Repeat : {0}\n", MappingVRepeat);
			sb.AppendFormat("Point Count : {0}\n", PointCount);
			sb.AppendFormat("Face Count : {0}\n", FaceCount);
			return (sb.ToString());
		}
		#endregion
	}
}

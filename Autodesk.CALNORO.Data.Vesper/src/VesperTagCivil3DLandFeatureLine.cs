/*
 * Stores a land feature line tag, made of six strings naming it and its site, two point counts,
 * and six measurements of length, elevation and grade, and serializes it in a chunk that also
 * encloses child elements. Write brackets the fields with WriteChunkHead and WriteChunkLength,
 * writing the children between the last field and the length call, and keeps the head position in
 * FilePosition for Read to seek back to. Read takes the fields in exactly the order Write emits
 * them. With doublePrecision the six measurements occupy 48 bytes, without it 24.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper {
	public class VesperTagCivil3DLandFeatureLine : VesperElement {
		#region Member Variables/Properties
		public override VesperElementType ElementType { get { return VesperElementType.TagCivil3DLandFeatureLine; } }

		public override int ElementVersion { get { return (1); } }

		public override bool AllowIndividualReading { get { return (false); } }

		public override bool AllowSelection { get { return (false); } }

		public string Handle { get; set; }

		public string Description { get; set; }

		public string LayerName { get; set; }

		public string Name { get; set; }

		public string SiteName { get; set; }

		public string SiteHandle { get; set; }

		public Int32 ElevationPointCount { get; set; }

		public Int32 PiPointCount { get; set; }

		public Double Length2D { get; set; }

		public Double Length3D { get; set; }

		public Double MaximumElevation { get; set; }

		public Double MinimumElevation { get; set; }

		public Double MaximumGrade { get; set; }

		public Double MinimumGrade { get; set; }
		#endregion


		#region Initialization
		public VesperTagCivil3DLandFeatureLine() {
			Initialize();
		}

		/// <summary>
		/// Parameters come in the same order as the stream fields; each value replaces its
		/// Initialize default without checks, so null strings stay null.
		/// </summary>
		public VesperTagCivil3DLandFeatureLine(string handle, string description, string layerName, string name,
			string siteName, string siteHandle, int elevationPointCount, int piPointCount, double length2D,
			double length3D, double maximumElevation, double minimumElevation, double maximumGrade,
			double minimumGrade) {
			Initialize();
			Handle = handle;
			Description = description;
			LayerName = layerName;
			Name = name;
			SiteName = siteName;
			SiteHandle = siteHandle;
			ElevationPointCount = elevationPointCount;
			PiPointCount = piPointCount;
			Length2D = length2D;
			Length3D = length3D;
			MaximumElevation = maximumElevation;
			MinimumElevation = minimumElevation;
			MaximumGrade = maximumGrade;
			MinimumGrade = minimumGrade;
		}

		/// <summary>
		/// Unlike the corridor tag, both counts start at 0 rather than -1, and every measurement at
		/// 0.0.
		/// </summary>
		private void Initialize() {
			Handle = String.Empty;
			Description = String.Empty;
			LayerName = String.Empty;
			Name = String.Empty;
			SiteName = String.Empty;
			SiteHandle = String.Empty;
			ElevationPointCount = 0;
			PiPointCount = 0;
			Length2D = 0.0;
			Length3D = 0.0;
			MaximumElevation = 0.0;
			MinimumElevation = 0.0;
			MaximumGrade = 0.0;
			MinimumGrade = 0.0;
		}
		#endregion


		#region Read Methods
		public override void Read(BinaryReader br) { Read(br, true); }


		/// <summary>
		/// FilePosition must point at this element's chunk head before the call, which Write leaves
		/// it doing. Read(br) forwards here with doublePrecision true.
		/// </summary>
		public override void Read(BinaryReader br, bool doublePrecision) {
			try {
				br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
				VesperFormat.ReadChunkLength(br, doublePrecision);
				Handle = VesperFormat.ReadBinString(br);
				Description = VesperFormat.ReadBinString(br);
				LayerName = VesperFormat.ReadBinString(br);
				Name = VesperFormat.ReadBinString(br);
				SiteName = VesperFormat.ReadBinString(br);
				SiteHandle = VesperFormat.ReadBinString(br);
				ElevationPointCount = br.ReadInt32();
				PiPointCount = br.ReadInt32();
				// The flag has to equal the one used for writing: reading singles from a
				// double-precision chunk consumes 24 of the 48 stored bytes and misplaces every
				// child that follows.
				if (doublePrecision) {
					Length2D = br.ReadDouble();
					Length3D = br.ReadDouble();
					MaximumElevation = br.ReadDouble();
					MinimumElevation = br.ReadDouble();
					MaximumGrade = br.ReadDouble();
					MinimumGrade = br.ReadDouble();
				}
				else {
					Length2D = br.ReadSingle();
					Length3D = br.ReadSingle();
					MaximumElevation = br.ReadSingle();
					MinimumElevation = br.ReadSingle();
					MaximumGrade = br.ReadSingle();
					MinimumGrade = br.ReadSingle();
				}
				// Each child is read in list order after the six measurements, using the same
				// flag.
				for (int i = 0; i < Elements.Count; i++) Elements[i].Read(br, doublePrecision);
			}
			catch (Exception e) {
				throw new VesperException(String.Format(CultureInfo.InvariantCulture,
					Localizer.Get("ExceptionReadingElement"), ElementType), e, VesperExceptionReason.FileIO);
			}
			// Set only when no exception escaped the try block.
			IsRead = true;
		}
		#endregion


		#region Write Methods
		public override void Write(BinaryWriter bw) { Write(bw, true); }


		/// <summary>
		/// Field order here defines the layout that Read expects; any change must be mirrored
		/// there.
		/// </summary>
		public override void Write(BinaryWriter bw, bool doublePrecision) {
			long filePosition = -1;
			try {
				filePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
				VesperFormat.WriteBinString(bw, Handle);
				VesperFormat.WriteBinString(bw, Description);
				VesperFormat.WriteBinString(bw, LayerName);
				VesperFormat.WriteBinString(bw, Name);
				VesperFormat.WriteBinString(bw, SiteName);
				VesperFormat.WriteBinString(bw, SiteHandle);
				bw.Write(ElevationPointCount);
				bw.Write(PiPointCount);
				if (doublePrecision) {
					bw.Write(Length2D);
					bw.Write(Length3D);
					bw.Write(MaximumElevation);
					bw.Write(MinimumElevation);
					bw.Write(MaximumGrade);
					bw.Write(MinimumGrade);
				}
				else {
					// Casting to float loses precision beyond about seven significant digits: a
					// length of 1234567.891 is stored as 1234567.875 and read back as that value.
					bw.Write((float)Length2D);
					bw.Write((float)Length3D);
					bw.Write((float)MaximumElevation);
					bw.Write((float)MinimumElevation);
					bw.Write((float)MaximumGrade);
					bw.Write((float)MinimumGrade);
				}
				for (int i = 0; i < Elements.Count; i++) Elements[i].Write(bw, doublePrecision);
				// Comes after the children so the closed chunk spans them too.
				VesperFormat.WriteChunkLength(bw, doublePrecision, filePosition);
			}
			catch (Exception e) {
				throw new VesperException(String.Format(CultureInfo.InvariantCulture,
					Localizer.Get("ExceptionWritingElement"), ElementType), e, VesperExceptionReason.FileIO);
			}
			// Both assignments run only after a successful write, so FilePosition keeps its old
			// value when writing fails.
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
		/// One line per field after the base text; numbers go through the current culture because
		/// no format provider is given.
		/// </summary>
		public override String AsString() {
			var sb = new StringBuilder();
			sb.Append(base.AsString());
			sb.AppendFormat("Handle : {0}\n", Handle);
			sb.AppendFormat("Description : {0}\n", Description);
			sb.AppendFormat("Layer Name : {0}\n", LayerName);
			sb.AppendFormat("Name : {0}\n", Name);
			sb.AppendFormat("Site Name : {0}\n", SiteName);
			sb.AppendFormat("Site Handle : {0}\n", SiteHandle);
			sb.AppendFormat("Elevation Point Count : {0}\n", ElevationPointCount);
			sb.AppendFormat("PI Point Count : {0}\n", PiPointCount);
			sb.AppendFormat("Length 2D : {0}\n", Length2D);
			sb.AppendFormat("Length 3D : {0}\n", Length3D);
			sb.AppendFormat("Max Elevation : {0}\n", MaximumElevation);
			sb.AppendFormat("Min Elevation : {0}\n", MinimumElevation);
			sb.AppendFormat("Max Grade : {0}\n", MaximumGrade);
			sb.AppendFormat("Min Grade : {0}\n", MinimumGrade);
			return (sb.ToString());
		}
		#endregion
	}
}

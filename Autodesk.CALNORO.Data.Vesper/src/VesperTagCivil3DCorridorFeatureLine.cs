/*
 * Carries a corridor feature line tag, made of counts, indices, names, codes and a station range,
 * and serializes it as one chunk that also holds any child elements. Write starts the chunk with
 * WriteChunkHead, writes the fields in a fixed order, lets each child write itself, then passes
 * the head position to WriteChunkLength and stores it in FilePosition. Read seeks to FilePosition
 * and reads the same sequence, so the field order in the two methods must stay identical. The
 * doublePrecision flag decides whether the two stations take 8 or 4 bytes each; the integers and
 * strings don't depend on it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper {
	public class VesperTagCivil3DCorridorFeatureLine : VesperElement {
		#region Member Variables/Properties
		public override VesperElementType ElementType { get { return VesperElementType.TagCivil3DCorridorFeatureLine; } }

		public override int ElementVersion { get { return (1); } }

		public override bool AllowIndividualReading { get { return (false); } }

		public override bool AllowSelection { get { return (false); } }

		public int TotalKnotCount { get; set; }

		public string PointCode { get; set; }

		public int BaseLineType { get; set; }

		public int BaseLineIndex { get; set; }

		public int OffsetBaseLineIndex { get; set; }

		public int RegionIndex { get; set; }

		public string AssemblyName { get; set; }

		public string CorridorHandle { get; set; }

		public string CorridorName { get; set; }

		public string LayerName { get; set; }

		public string UserTopCode { get; set; }

		public string UserDatumCode { get; set; }

		public double RegionStartStation { get; set; }

		public double RegionEndStation { get; set; }
		#endregion


		#region Initialization
		public VesperTagCivil3DCorridorFeatureLine() {
			Initialize();
		}


		/// <summary>
		/// Parameters follow the order the fields take in the stream. Assignments are unchecked, so
		/// null strings and negative values pass straight into the properties.
		/// </summary>
		public VesperTagCivil3DCorridorFeatureLine(int totalKnotCount, string pointCode, int baseLineType,
													int baseLineIndex, int offsetBaseLineIndex, int regionIndex,
													string assemblyName, string corridorHandle, string corridorName,
													string layerName, string userTopCode, string userDatumCode,
													double regionStartStation, double regionEndStation) {
			Initialize();
			this.TotalKnotCount = totalKnotCount;
			this.PointCode = pointCode;
			this.BaseLineType = baseLineType;
			this.BaseLineIndex = baseLineIndex;
			this.OffsetBaseLineIndex = offsetBaseLineIndex;
			this.RegionIndex = regionIndex;
			this.AssemblyName = assemblyName;
			this.CorridorHandle = corridorHandle;
			this.CorridorName = corridorName;
			this.LayerName = layerName;
			this.UserTopCode = userTopCode;
			this.UserDatumCode = userDatumCode;
			this.RegionStartStation = regionStartStation;
			this.RegionEndStation = regionEndStation;
		}


		/// <summary>
		/// Counts and indices start at -1 and stations at 0.0, so after the parameterless
		/// constructor or Clear with initialize a -1 is what an index that was never assigned
		/// holds; strings start empty, not null.
		/// </summary>
		private void Initialize() {
			TotalKnotCount = -1;
			PointCode = String.Empty;
			BaseLineType = -1;
			BaseLineIndex = -1;
			OffsetBaseLineIndex = -1;
			RegionIndex = -1;
			AssemblyName = String.Empty;
			CorridorHandle = String.Empty;
			CorridorName = String.Empty;
			LayerName = String.Empty;
			UserTopCode = String.Empty;
			UserDatumCode = String.Empty;
			RegionStartStation = 0.0;
			RegionEndStation = 0.0;
		}
		#endregion


		#region Read Methods
		public override void Read(BinaryReader br) { Read(br, true); }


		/// <summary>
		/// Four 32-bit integers are read interleaved with strings exactly as Write laid them out;
		/// reading one field out of order would shift every later field and the children after
		/// them.
		/// </summary>
		public override void Read(BinaryReader br, bool doublePrecision) {
			try {
				br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
				VesperFormat.ReadChunkLength(br, doublePrecision);
				TotalKnotCount = br.ReadInt32();
				PointCode = VesperFormat.ReadBinString(br);
				BaseLineType = br.ReadInt32();
				BaseLineIndex = br.ReadInt32();
				OffsetBaseLineIndex = br.ReadInt32();
				RegionIndex = br.ReadInt32();
				AssemblyName = VesperFormat.ReadBinString(br);
				CorridorHandle = VesperFormat.ReadBinString(br);
				CorridorName = VesperFormat.ReadBinString(br);
				LayerName = VesperFormat.ReadBinString(br);
				UserTopCode = VesperFormat.ReadBinString(br);
				UserDatumCode = VesperFormat.ReadBinString(br);
				// The flag must match the one used when writing: reading singles from a
				// double-precision chunk takes 8 bytes where 16 were stored. ReadSingle widens to
				// double, so the value read equals the float that was written, not the original
				// double.
				if (doublePrecision) {
					RegionStartStation = br.ReadDouble();
					RegionEndStation = br.ReadDouble();
				}
				else {
					RegionStartStation = br.ReadSingle();
					RegionEndStation = br.ReadSingle();
				}
				// Children are read after this element's own fields, in list order, with the same
				// precision flag.
				for (int i = 0; i < Elements.Count; i++) Elements[i].Read(br, doublePrecision);
			}
			catch (Exception e) {
				throw new VesperException(String.Format(CultureInfo.InvariantCulture,
					Localizer.Get("ExceptionReadingElement"), ElementType), e, VesperExceptionReason.FileIO);
			}
			// Reached only when nothing above threw, so IsRead stays as it was after a failed
			// read.
			IsRead = true;
		}
		#endregion


		#region Write Methods
		public override void Write(BinaryWriter bw) { Write(bw, true); }


		/// <summary>
		/// IsWritten and FilePosition are set only after the try block finishes, so on a failed
		/// write both keep their earlier values and the caller gets a VesperException instead.
		/// </summary>
		public override void Write(BinaryWriter bw, bool doublePrecision) {
			long filePosition = -1;
			try {
				filePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
				bw.Write(TotalKnotCount);
				VesperFormat.WriteBinString(bw, PointCode);
				bw.Write(BaseLineType);
				bw.Write(BaseLineIndex);
				bw.Write(OffsetBaseLineIndex);
				bw.Write(RegionIndex);
				VesperFormat.WriteBinString(bw, AssemblyName);
				VesperFormat.WriteBinString(bw, CorridorHandle);
				VesperFormat.WriteBinString(bw, CorridorName);
				VesperFormat.WriteBinString(bw, LayerName);
				VesperFormat.WriteBinString(bw, UserTopCode);
				VesperFormat.WriteBinString(bw, UserDatumCode);
				if (doublePrecision) {
					bw.Write(RegionStartStation);
					bw.Write(RegionEndStation);
				}
				else {
					// Narrowing keeps about seven significant digits: a station of 1234567.891
					// goes out as 1234567.875.
					bw.Write((float)RegionStartStation);
					bw.Write((float)RegionEndStation);
				}
				for (int i = 0; i < Elements.Count; i++) Elements[i].Write(bw, doublePrecision);
				// Called after the children so the chunk it closes includes their bytes.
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
		/// The base text comes first, then one line per field, each ending in a bare newline.
		/// AppendFormat without a provider uses the current culture, so the stations may print with
		/// a comma as decimal separator.
		/// </summary>
		public override String AsString() {
			var sb = new StringBuilder();
			sb.Append(base.AsString());
			sb.AppendFormat("Total Knot Count : {0}\n", TotalKnotCount);
			sb.AppendFormat("Point Code : {0}\n", PointCode);
			sb.AppendFormat("BaseLine Type : {0}\n", BaseLineType);
			sb.AppendFormat("BaseLine Index : {0}\n", BaseLineIndex);
			sb.AppendFormat("Offset BaseLine Index : {0}\n", OffsetBaseLineIndex);
			sb.AppendFormat("Region Index : {0}\n", RegionIndex);
			sb.AppendFormat("Assembly Name : {0}\n", AssemblyName);
			sb.AppendFormat("Corridor Handle : {0}\n", CorridorHandle);
			sb.AppendFormat("Corridor Name : {0}\n", CorridorName);
			sb.AppendFormat("Layer Name : {0}\n", LayerName);
			sb.AppendFormat("User Top Code : {0}\n", UserTopCode);
			sb.AppendFormat("User Datum Code : {0}\n", UserDatumCode);
			sb.AppendFormat("Region Start Station : {0}\n", RegionStartStation);
			sb.AppendFormat("Region End Station : {0}\n", RegionEndStation);
			return (sb.ToString());
		}
		#endregion
	}
}

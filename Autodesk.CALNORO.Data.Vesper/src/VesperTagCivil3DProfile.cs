/*
 * Serializes a profile tag made of a name, an entity count, four station and size values and a
 * list of VesperProfilePointData, followed by any child elements, inside one chunk. Write puts the
 * point count right before the points so Read knows how many VesperFormat.Read must take; the list
 * items themselves are written and read by VesperFormat, not here. As in the other tags,
 * FilePosition links the two directions: Write records where the chunk head went, and Read seeks
 * there before reading the fields back in the same order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper {
	public class VesperTagCivil3DProfile : VesperElement {
		#region Member Variables/Properties
		public override VesperElementType ElementType { get { return VesperElementType.TagCivil3DProfile; } }

		public override int ElementVersion { get { return (1); } }

		public override bool AllowIndividualReading { get { return (false); } }

		public override bool AllowSelection { get { return (false); } }

		public String Name { get; set; }

		public Int32 NumberOfEntities { get; set; }

		public Double StartStation { get; set; }

		public Double EndStation { get; set; }

		public Double Length { get; set; }

		public Double Offset { get; set; }

		/// <summary>
		/// Returns the very list that Read fills and Write emits, so callers add points through it.
		/// The backing field is readonly, so the list instance is never replaced.
		/// </summary>
		public IList<VesperProfilePointData> Points {
			get { return (_points); }
		}
		private readonly List<VesperProfilePointData> _points = new List<VesperProfilePointData>();
		#endregion


		#region Initialization
		public VesperTagCivil3DProfile() {
			Initialize();
		}

		public VesperTagCivil3DProfile(string name, int numberOfEntities, double startStation, double endStation,
			double length, double offset) {
			Initialize();
			Name = name;
			NumberOfEntities = numberOfEntities;
			StartStation = startStation;
			EndStation = endStation;
			Length = length;
			Offset = offset;
		}

		/// <summary>
		/// Only Name is reset. The numeric properties keep their values and the point list is not
		/// emptied, so Clear with initialize set true leaves all of them as they were.
		/// </summary>
		private void Initialize() {
			Name = String.Empty;
		}
		#endregion


		#region Read Methods
		public override void Read(BinaryReader br) { Read(br, true); }


		/// <summary>
		/// Read(br) forwards here with doublePrecision true; the precision flag applies to the four
		/// floating values, the points and the children alike.
		/// </summary>
		public override void Read(BinaryReader br, bool doublePrecision) {
			try {
				br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
				VesperFormat.ReadChunkLength(br, doublePrecision);
				Name = VesperFormat.ReadBinString(br);
				NumberOfEntities = br.ReadInt32();
				if (doublePrecision) {
					StartStation = br.ReadDouble();
					EndStation = br.ReadDouble();
					Length = br.ReadDouble();
					Offset = br.ReadDouble();
				}
				else {
					StartStation = br.ReadSingle();
					EndStation = br.ReadSingle();
					Length = br.ReadSingle();
					Offset = br.ReadSingle();
				}
				// The count comes straight from the stream and decides how much VesperFormat.Read
				// consumes, so the children are read from wherever it stops.
				int numberOfPoints = br.ReadInt32();
				VesperFormat.Read(br, _points, numberOfPoints, doublePrecision);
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
		/// Layout: name, entity count, four floating values, point count, points, children. Read
		/// mirrors it field for field.
		/// </summary>
		public override void Write(BinaryWriter bw, bool doublePrecision) {
			long filePosition = -1;
			try {
				filePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
				VesperFormat.WriteBinString(bw, Name);
				bw.Write(NumberOfEntities);
				if (doublePrecision) {
					bw.Write(StartStation);
					bw.Write(EndStation);
					bw.Write(Length);
					bw.Write(Offset);
				}
				else {
					// Narrowing keeps about seven significant digits: a station of 1234567.891 is
					// stored as 1234567.875.
					bw.Write((float)StartStation);
					bw.Write((float)EndStation);
					bw.Write((float)Length);
					bw.Write((float)Offset);
				}
				// Written as a 32-bit integer ahead of the points, matching the ReadInt32 that
				// Read does before taking the list.
				bw.Write(_points.Count);
				VesperFormat.Write(bw, _points, doublePrecision);
				for (int i = 0; i < Elements.Count; i++) Elements[i].Write(bw, doublePrecision);
				// Called after the points and children so the chunk covers everything written
				// since the head.
				VesperFormat.WriteChunkLength(bw, doublePrecision, filePosition);
			}
			catch (Exception e) {
				throw new VesperException(String.Format(CultureInfo.InvariantCulture,
					Localizer.Get("ExceptionWritingElement"), ElementType), e, VesperExceptionReason.FileIO);
			}
			// Set only after a successful write; on failure both keep their previous values.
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
		/// Passing CurrentCulture gives the same formatting as the provider-less calls in the other
		/// tags. StartStation and EndStation print under the Region Start and Region End Station
		/// labels, and points are numbered from 0.
		/// </summary>
		public override String AsString() {
			var sb = new StringBuilder();
			sb.Append(base.AsString());
			sb.AppendFormat(CultureInfo.CurrentCulture, "Name : {0}\n", Name);
			sb.AppendFormat(CultureInfo.CurrentCulture, "Region Start Station : {0}\n", StartStation);
			sb.AppendFormat(CultureInfo.CurrentCulture, "Region End Station : {0}\n", EndStation);
			sb.AppendFormat(CultureInfo.CurrentCulture, "Length : {0}\n", Length);
			sb.AppendFormat(CultureInfo.CurrentCulture, "Offset : {0}\n", Offset);
			sb.AppendFormat(CultureInfo.CurrentCulture, "# of Entities : {0}\n", NumberOfEntities);
			sb.AppendFormat(CultureInfo.CurrentCulture, "# of Points : {0}\n", _points.Count);
			for (int i = 0; i < _points.Count; i++) {
				sb.AppendFormat(CultureInfo.CurrentCulture, "\n--- Point # {0} ---\n", i);
				sb.AppendFormat(CultureInfo.CurrentCulture, "Coordinate : {0}\n", _points[i].Coordinate);
				sb.AppendFormat(CultureInfo.CurrentCulture, "Station : {0}\n", _points[i].Station);
				sb.AppendFormat(CultureInfo.CurrentCulture, "Alignment Radius : {0}\n", _points[i].AlignmentRadius);
				sb.AppendFormat(CultureInfo.CurrentCulture, "Alignment Bearing : {0}\n", _points[i].AlignmentBearing);
				sb.AppendFormat(CultureInfo.CurrentCulture, "Alignment SubEntityType : {0}\n",
					_points[i].AlignmentSubEntityType);
				sb.AppendFormat(CultureInfo.CurrentCulture, "Alignment IsSubEntityStartOrEnd : {0}\n",
					_points[i].IsAlignmentSubEntityStartOrEnd);
				sb.AppendFormat(CultureInfo.CurrentCulture, "Profile Radius : {0}\n", _points[i].ProfileRadius);
				sb.AppendFormat(CultureInfo.CurrentCulture, "Profile Grade : {0}\n", _points[i].ProfileGrade);
				sb.AppendFormat(CultureInfo.CurrentCulture, "Profile EntityType : {0}\n",
					_points[i].ProfileEntityType);
				sb.AppendFormat(CultureInfo.CurrentCulture, "Profile IsEntityStartOrEnd : {0}\n",
					_points[i].IsProfileEntityStartOrEnd);
			}
			return (sb.ToString());
		}
		#endregion
	}
}

/*
 * Holds a list of VesperCivil3DPoint values and moves them to and from a binary chunk. Write emits
 * a chunk head, the point count as a 32-bit integer, the points and then the child elements, and
 * patches the chunk length last. Read seeks to FilePosition and consumes the same layout in the
 * same order. The doublePrecision flag is handed unchanged to VesperFormat and to each child
 * element.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper
{
	/// <summary>
	/// An element holding a list of civil design points.
	/// </summary>
	public class VesperCivil3DPointGroup : VesperElement
	{
		private readonly List<VesperCivil3DPoint> _points = new List<VesperCivil3DPoint>();

		#region Element Information
		public override VesperElementType ElementType { get { return VesperElementType.Civil3DPointGroup; } }
		public override int ElementVersion { get { return 1; } }
		public override bool AllowIndividualReading { get { return true; } }
		public override bool AllowSelection { get { return true; } }
		#endregion

		#region Element Data
		public IList<VesperCivil3DPoint> Points { get { return _points; } }
		#endregion

		#region Methods
		public VesperCivil3DPointGroup() { }

		// Read
		public override void Read(BinaryReader br) { Read(br, true); }
		/// <summary>
		/// Layout: chunk length, point count, then the points. Child elements are read after that.
		/// </summary>
		public override void Read(BinaryReader br, bool doublePrecision)
		{
			try {
				// Seeking first lets this element be read on its own, wherever the stream was
				// left. After Write, FilePosition holds the position returned by WriteChunkHead,
				// which is where ReadChunkLength starts.
				br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
				// The chunk length is read only to move past it; its value is not used here.
				VesperFormat.ReadChunkLength(br, doublePrecision);

				// The count comes before the points, so a count of 0 reads no points and goes
				// straight to the children.
				int pointCount = br.ReadInt32();
				VesperFormat.Read(br, _points, pointCount, doublePrecision);

				// Read child elements
				for (int i = 0; i < Elements.Count; i++) {
					Elements[i].Read(br, doublePrecision);
				}
			} catch (Exception e) {
				// Any failure, including one inside a child element, is rethrown as a FileIO
				// VesperException with the original as its inner exception. IsRead is then left
				// unset.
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

				bw.Write(_points.Count);
				VesperFormat.Write(bw, _points, doublePrecision);

				// Write child elements
				for (int i = 0; i < Elements.Count; i++) {
					Elements[i].Write(bw, doublePrecision);
				}

				// The length is patched only after the children are written, so it covers them as
				// well as the points.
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
			_points.Clear();

			base.Clear(initialize, removeElements);
		}
		public override string AsString()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(base.AsString());

			sb.AppendFormat(CultureInfo.CurrentCulture, "Number of Points : {0}\n", _points.Count);
			for (int i = 0; i < _points.Count; i++) {
				// The fourth component of Point is printed in parentheses after the three
				// coordinates, using the current culture.
				sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1} {2} : {3}, {4}, {5} ({6}) {7}\n", i, _points[i].Number, _points[i].Name, _points[i].Point[0], _points[i].Point[1], _points[i].Point[2], _points[i].Point[3], _points[i].RawDescription);
			}
			return sb.ToString();
		}
		#endregion
	}
}

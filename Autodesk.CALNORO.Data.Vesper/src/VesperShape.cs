/*
 * Holds a named shape made of splines, where each spline is a list of knots with a closed flag.
 * The shape is stored in its own data chunk in the Vesper file, and that chunk also contains the
 * data of its child elements. Write records the chunk's position in FilePosition so that the index
 * written by VesperData can point to it. Read seeks back to that position and decodes the same
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper
{
	public class VesperShape : VesperElement
	{
		private readonly List<VesperSpline> _splines = new List<VesperSpline>();
		
		#region Element Information
		public override VesperElementType ElementType { get { return VesperElementType.Shape; } }
		public override int ElementVersion { get { return 1; } }
		public override bool AllowIndividualReading { get { return true; } }
		public override bool AllowSelection { get { return true; } }
		#endregion

		#region Element Data
		public string Name { get; set; }
		public IList<VesperSpline> Splines { get { return _splines; } }
		/// <summary>
		/// The total is recomputed on every call; for example, two splines with 4 and 6 knots give
		/// 10.
		/// </summary>
		public int TotalKnotCount
		{
			get 
			{
				int count = 0;
				for (int i = 0; i < _splines.Count; i++)
					count += _splines[i].Knots.Count;
				return count;
			}
		}
		#endregion

		#region Methods
		public VesperShape() { Initialize(); }

		// Initialization
		private void Initialize()
		{
			Name = String.Empty;
		}

		// Read
		public override void Read(BinaryReader br) { Read(br, true); }
		public override void Read(BinaryReader br, bool doublePrecision)
		{
			try {
				// Move the base stream to the element's position in the file
				br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);

				// Read the length of this chunk
				VesperFormat.ReadChunkLength(br, doublePrecision);

				// Splines are appended to any already in the list.
				Name = VesperFormat.ReadBinString(br);

				int splineCount = br.ReadInt32();
				for (int i = 0; i < splineCount; i++) {
					VesperSpline spline = new VesperSpline();
					// The knot count comes before the closed flag within each spline, which is the
					// same order that Write uses.
					int knotCount = br.ReadInt32();

					spline.IsClosed = br.ReadBoolean();

					VesperFormat.Read(br, spline.Knots, knotCount, doublePrecision);

					_splines.Add(spline);
				}

				// Read child elements
				for (int i = 0; i < Elements.Count; i++) {
					// Child elements are read here because their chunks are nested inside this
					// one. Each child seeks to its own position.
					Elements[i].Read(br, doublePrecision);
				}
			} catch (Exception e) {
				throw new VesperException(String.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), ElementType), e, VesperExceptionReason.FileIO);
			}

			// IsRead is set only if no exception was thrown, since failures are rethrown above.
			IsRead = true;
		}

		// Write
		public override void Write(BinaryWriter bw) { Write(bw, true); }
		public override void Write(BinaryWriter bw, bool doublePrecision)
		{
			long chunkLengthDataPosition = -1;
			try {
				// WriteChunkHead returns the position of the chunk length field, which
				// WriteChunkLength fills in after the body and children are written. As a result,
				// the length also covers the child chunks.
				chunkLengthDataPosition = VesperFormat.WriteChunkHead(bw, doublePrecision);

				VesperFormat.WriteBinString(bw, Name);

				bw.Write(_splines.Count);
				for (int i = 0; i < _splines.Count; i++) {
					bw.Write(_splines[i].Knots.Count);
					bw.Write(_splines[i].IsClosed);

					VesperFormat.Write(bw, _splines[i].Knots, doublePrecision);
				}
				
				// Write child elements
				for (int i = 0; i < Elements.Count; i++) {
					Elements[i].Write(bw, doublePrecision);
				}

				VesperFormat.WriteChunkLength(bw, doublePrecision, chunkLengthDataPosition);
			} catch (Exception e) {
				throw new VesperException(String.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), e, VesperExceptionReason.FileIO);
			}

			IsWritten = true;
			// The index entry for this shape points at the chunk length field, which is exactly
			// where Read starts decoding.
			FilePosition = chunkLengthDataPosition;
		}

		// Misc
		public override void Clear(bool initialize, bool removeElements)
		{
			for (int i = 0; i < _splines.Count; i++) {
				_splines[i].Clear(initialize);
			}
			// The spline list is emptied whether or not removeElements is set.
			_splines.Clear();

			base.Clear(initialize, removeElements);

			if (initialize) Initialize();
		}
		public override string AsString()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(base.AsString());

			sb.AppendFormat(CultureInfo.CurrentCulture, "Name : {0}\n", Name);
			sb.AppendFormat(CultureInfo.CurrentCulture, "Number of Splines : {0}\n", _splines.Count);
			sb.AppendFormat(CultureInfo.CurrentCulture, "Total Knot Count : {0}\n", TotalKnotCount);

			for (int i = 0; i < _splines.Count; i++) {
				sb.AppendFormat(CultureInfo.CurrentCulture, "\n--- Spline # {0} ---\n", i);
				sb.AppendFormat(CultureInfo.CurrentCulture, "IsClosed : {0}\n", _splines[i].IsClosed);

				sb.AppendFormat(CultureInfo.CurrentCulture, "Knots : {0}\n\n", _splines[i].Knots.Count);
				for (int j = 0; j < _splines[i].Knots.Count; j++) {
					// Each knot is printed with its first three points, so every knot's Points
					// collection must hold at least three entries.
					sb.AppendFormat(CultureInfo.CurrentCulture, "[{0}] {1}/{2} : {3}, {4}, {5} ({6}, {7}, {8} - {9}, {10}, {11})\n", j, _splines[i].Knots[j].KnotType, _splines[i].Knots[j].LineType, _splines[i].Knots[j].Points[0].X, _splines[i].Knots[j].Points[0].Y, _splines[i].Knots[j].Points[0].Z, _splines[i].Knots[j].Points[1].X, _splines[i].Knots[j].Points[1].Y, _splines[i].Knots[j].Points[1].Z, _splines[i].Knots[j].Points[2].X, _splines[i].Knots[j].Points[2].Y, _splines[i].Knots[j].Points[2].Z);
				}
			}
			return sb.ToString();
		}
		#endregion
	}
}

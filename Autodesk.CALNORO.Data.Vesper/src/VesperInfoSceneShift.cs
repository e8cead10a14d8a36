/*
 * Defines three element types: a scene shift of three coordinates, a 12d drawing source of file
 * name and path, and an XML metadata source with file, project and application details. Each is
 * stored as one chunk. Read seeks to FilePosition, reads the chunk length, reads its own fields,
 * then has each child in Elements read in list order. Write writes the chunk head, its fields and
 * its children, then calls WriteChunkLength with the head position, and finally stores that
 * position in FilePosition so a later Read can seek back. Any failure is rethrown as a
 * VesperException with reason FileIO.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper
{
	/// <summary>
	// Holds a scene shift element
	/// </summary>
	public class VesperInfoSceneShift
		: VesperElement
	{
		#region Constructors
		public VesperInfoSceneShift()
		{ Initialize(); }
		/// <summary>
		/// Initialize runs first, so the given X and Y replace its zeros; ShiftZ keeps the
		/// auto-property default of 0.0.
		/// </summary>
		public VesperInfoSceneShift(double shiftX, double shiftY)
		{ Initialize(); ShiftX = shiftX; ShiftY = shiftY; }
		/// <summary>
		/// Called from both constructors and from Clear when initialize is true.
		/// </summary>
		private void Initialize()
		{
			ShiftX = 0.0;
			ShiftY = 0.0;
		}
		#endregion

		public override VesperElementType ElementType { get { return VesperElementType.InfoSceneShift; } }
		public override int ElementVersion { get { return 1; } }

		public override bool AllowIndividualReading { get { return true; } }
		public override bool AllowSelection { get { return false; } }

		public double ShiftX { get; set; }
		public double ShiftY { get; set; }
		public double ShiftZ { get; set; }

		#region Public functions
		/// <summary>
		/// Assumes double precision; a chunk written with single precision must be read through the
		/// two-argument overload.
		/// </summary>
		public override void Read(BinaryReader br)
		{
			Read(br, true);
		}
		public override void Read(BinaryReader br, bool doublePrecision)
		{
			try
			{
				// Seeking first lets this element be read on its own wherever the stream currently
				// is, but FilePosition must point at this chunk's head, as Write leaves it.
				br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
				// Called for its effect on the stream position; the returned value is not kept.
				VesperFormat.ReadChunkLength(br, doublePrecision);
				// Skips the three 32-bit integers that Write emits as truncated copies of the
				// shifts; their values are dropped and the fractional values below are used.
				for (int ic = 0; ic < 3; ic++)
				{
					br.ReadInt32();
				}
                // The flag picks 8-byte or 4-byte values and must match the flag used by Write, or
                // every later field and child is read from the wrong offset.
                if (doublePrecision) {
				    ShiftX = br.ReadDouble();
				    ShiftY = br.ReadDouble();
				    ShiftZ = br.ReadDouble();
                }
                else {
				    ShiftX = br.ReadSingle();
				    ShiftY = br.ReadSingle();
				    ShiftZ = br.ReadSingle();
                }
				// Children are read after this element's own fields, in list order, with the same
				// precision flag.
				for (int ic = 0; ic < Elements.Count; ic++)
				{
					Elements[ic].Read(br, doublePrecision);
				}
			}
			catch (Exception e)
			{ throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), ElementType), e, VesperExceptionReason.FileIO); }
			// Reached only without an exception, since the catch always rethrows, so a failed read
			// leaves IsRead unchanged.
			IsRead = true;
		}
		public override void Write(BinaryWriter bw)
		{
			Write(bw, true);
		}
		public override void Write(BinaryWriter bw, bool doublePrecision)
		{
			long thisFilePosition = -1;
			try
			{
				// The position returned here is kept both for WriteChunkLength and for
				// FilePosition.
				thisFilePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
				// The cast truncates toward zero, so 2.7 is written as 2 and -2.7 as -2.
				bw.Write((int)ShiftX);
				bw.Write((int)ShiftY);
				bw.Write((int)ShiftZ);
				if (doublePrecision)
				{
					bw.Write(ShiftX);
					bw.Write(ShiftY);
					bw.Write(ShiftZ);
				}
				else
				{
					// Single precision keeps about seven significant digits; for example
					// 123456789.5 is stored as 123456792.
					bw.Write((float)ShiftX);
					bw.Write((float)ShiftY);
					bw.Write((float)ShiftZ);
				}
				for (int ic = 0; ic < Elements.Count; ic++)
				{
					Elements[ic].Write(bw, doublePrecision);
				}
				VesperFormat.WriteChunkLength(bw, doublePrecision, thisFilePosition);
			}
			catch (Exception e)
			{ throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), e, VesperExceptionReason.FileIO); }
			// Both flags are set only after the whole chunk, children included, has been written;
			// if writing throws, the previous FilePosition is kept.
			IsWritten = true;
			FilePosition = thisFilePosition;
		}
		/// <summary>
		/// The base is cleared first; when initialize is false the field values are left as they
		/// were.
		/// </summary>
		public override void Clear(bool initialize, bool removeElements)
		{
			base.Clear(initialize, removeElements);
			if (initialize)
			{ Initialize(); }
		}
		/// <summary>
		/// AppendFormat uses the current culture here, so 1.5 may appear as "1,5", unlike the
		/// invariant culture used for the exception messages.
		/// </summary>
		public override string AsString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(base.AsString());
			sb.AppendFormat("Shift X : {0}\n", ShiftX);
			sb.AppendFormat("Shift Y : {0}\n", ShiftY);
			sb.AppendFormat("Shift Z : {0}\n", ShiftZ);
			return sb.ToString();
		}
		#endregion
	}

	/// <summary>
	// Holds information on the 12d drawing source
	/// </summary>
	public class VesperInfoTwelveDSource
		: VesperElement
	{
		#region Constructors
		public VesperInfoTwelveDSource()
		{ Initialize(); }
		public VesperInfoTwelveDSource(string drawingFileName, string drawingFilePath)
		{ Initialize(); FileName = drawingFileName; FilePath = drawingFilePath; }
		private void Initialize()
		{
			FileName = string.Empty;
			FilePath = string.Empty;
		}
		#endregion

		public override VesperElementType ElementType { get { return VesperElementType.InfoTwelveDSource; } }
		public override int ElementVersion { get { return 1; } }

		public override bool AllowIndividualReading { get { return true; } }
		public override bool AllowSelection { get { return false; } }

		public string FileName { get; set; }
		public string FilePath { get; set; }

		#region Public functions
		public override void Read(BinaryReader br)
		{
			Read(br, true);
		}
		public override void Read(BinaryReader br, bool doublePrecision)
		{
			try
			{
				br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
				VesperFormat.ReadChunkLength(br, doublePrecision);
				// The two strings are read in the same order that Write passes them to
				// WriteBinString.
				FileName = VesperFormat.ReadBinString(br);
				FilePath = VesperFormat.ReadBinString(br);
				for (int ic = 0; ic < Elements.Count; ic++)
				{
					Elements[ic].Read(br, doublePrecision);
				}
			}
			catch (Exception e)
			{ throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), ElementType), e, VesperExceptionReason.FileIO); }
			// As in the scene shift, this is set only when no exception has occurred.
			IsRead = true;
		}
		public override void Write(BinaryWriter bw)
		{
			Write(bw, true);
		}
		public override void Write(BinaryWriter bw, bool doublePrecision)
		{
			long thisFilePosition = -1;
			try
			{
				thisFilePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
				VesperFormat.WriteBinString(bw, FileName);
				VesperFormat.WriteBinString(bw, FilePath);
				// Like the scene shift, this method calls WriteChunkLength with the head
				// position, so the chunk length is written back after the children.
				for (int ic = 0; ic < Elements.Count; ic++)
				{
					Elements[ic].Write(bw, doublePrecision);
				}
				VesperFormat.WriteChunkLength(bw, doublePrecision, thisFilePosition);
			}
			catch (Exception e)
			{ throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), e, VesperExceptionReason.FileIO); }
			IsWritten = true;
			// Recording the head position lets a later Read seek straight to this chunk.
			FilePosition = thisFilePosition;
		}
		public override void Clear(bool initialize, bool removeElements)
		{
			base.Clear(initialize, removeElements);
			if (initialize)
			{ Initialize(); }
		}
		public override string AsString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(base.AsString());
			sb.AppendFormat("Drawing File : {0}\n", FileName);
			sb.AppendFormat("Drawing Path : {0}\n", FilePath);
			return sb.ToString();
		}
		#endregion
	}

	/// <summary>
	// Holds a xml metadata source element
	/// </summary>
	public class VesperInfoXmlSource
		: VesperElement
	{
		#region Constructors
		public VesperInfoXmlSource()
		{ Initialize(); }
		public VesperInfoXmlSource(string fileName, string filePath)
		{ Initialize(); FileName = fileName; FilePath = filePath; }
		/// <summary>
		/// Resets all eight properties, including the six that the two-argument constructor does
		/// not take.
		/// </summary>
		private void Initialize()
		{
			FileName = string.Empty;
			FilePath = string.Empty;
			ProjectName = string.Empty;
			ProjectDescription = string.Empty;
			AppName = string.Empty;
			AppManufacturer = string.Empty;
			AppVersion = string.Empty;
			// -1 is the value before any read or assignment.
			LinearUnit = -1;
		}
		#endregion

		public override VesperElementType ElementType { get { return VesperElementType.InfoXmlSource; } }
		public override int ElementVersion { get { return 1; } }

		public override bool AllowIndividualReading { get { return true; } }
		public override bool AllowSelection { get { return false; } }

		public string FileName { get; set; }
		public string FilePath { get; set; }
		public string ProjectName { get; set; }
		public string ProjectDescription { get; set; }
		public string AppName { get; set; }
		public string AppManufacturer { get; set; }
		public string AppVersion { get; set; }
		public int LinearUnit { get; set; }

		#region Public functions
		public override void Read(BinaryReader br)
		{
			Read(br, true);
		}
		public override void Read(BinaryReader br, bool doublePrecision)
		{
			try
			{
				// Same seek-then-read pattern as the other two elements; FilePosition must be set
				// before calling.
				br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
				VesperFormat.ReadChunkLength(br, doublePrecision);
				FileName = VesperFormat.ReadBinString(br);
				FilePath = VesperFormat.ReadBinString(br);
				ProjectName = VesperFormat.ReadBinString(br);
				ProjectDescription = VesperFormat.ReadBinString(br);
				AppName = VesperFormat.ReadBinString(br);
				AppManufacturer = VesperFormat.ReadBinString(br);
				AppVersion = VesperFormat.ReadBinString(br);
				// LinearUnit is a plain 4-byte integer after the seven strings, and the precision
				// flag does not affect it.
				LinearUnit = br.ReadInt32();
				for (int ic = 0; ic < Elements.Count; ic++)
				{
					Elements[ic].Read(br, doublePrecision);
				}
			}
			catch (Exception e)
			{ throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), ElementType), e, VesperExceptionReason.FileIO); }
			IsRead = true;
		}
		public override void Write(BinaryWriter bw)
		{
			Write(bw, true);
		}
		public override void Write(BinaryWriter bw, bool doublePrecision)
		{
			long thisFilePosition = -1;
			try
			{
				thisFilePosition = VesperFormat.WriteChunkHead(bw, doublePrecision);
				// This order has to match Read. Like the 12d source, this element calls
				// WriteChunkLength after writing its children.
				VesperFormat.WriteBinString(bw, FileName);
				VesperFormat.WriteBinString(bw, FilePath);
				VesperFormat.WriteBinString(bw, ProjectName);
				VesperFormat.WriteBinString(bw, ProjectDescription);
				VesperFormat.WriteBinString(bw, AppName);
				VesperFormat.WriteBinString(bw, AppManufacturer);
				VesperFormat.WriteBinString(bw, AppVersion);
				// Written as a 4-byte integer whatever doublePrecision is, matching the ReadInt32
				// in Read.
				bw.Write(LinearUnit);
				for (int ic = 0; ic < Elements.Count; ic++)
				{
					Elements[ic].Write(bw, doublePrecision);
				}
				VesperFormat.WriteChunkLength(bw, doublePrecision, thisFilePosition);
			}
			catch (Exception e)
			{ throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), e, VesperExceptionReason.FileIO); }
			// Set only after a complete write; on failure the VesperException propagates and the
			// previous FilePosition is kept.
			IsWritten = true;
			FilePosition = thisFilePosition;
		}
		public override void Clear(bool initialize, bool removeElements)
		{
			base.Clear(initialize, removeElements);
			if (initialize)
			{ Initialize(); }
		}
		public override string AsString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(base.AsString());
			// Only the file name and path are printed; the project, application and unit fields do
			// not appear in this text.
			sb.AppendFormat("XML File : {0}\n", FileName);
			sb.AppendFormat("XML Path : {0}\n", FilePath);
			return sb.ToString();
		}
		#endregion
	}
}

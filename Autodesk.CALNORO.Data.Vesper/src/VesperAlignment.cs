/*
 * Holds one alignment: a name, an entity count, start and end stations, and an ordered list of
 * alignment point records. It stores all of these as one length-prefixed chunk. Write reserves the
 * length field, writes the fields and points through VesperFormat, writes each sub-element inside
 * the same chunk, and then fills in the length. Read seeks to the FilePosition that Write
 * recorded, skips the length, and reads the same fields in the same order. It must use the
 * precision flag the chunk was written with. Clear empties the points, and AsString dumps every
 * field and point for inspection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper
{
    // ##########################################################################

    public class VesperAlignment : VesperElement
    {
        #region Public Properties

        public override VesperElementType ElementType { get { return VesperElementType.Alignment; } }
        public override int ElementVersion { get { return 1; } }
        public override bool AllowIndividualReading { get { return true; } }
        public override bool AllowSelection { get { return true; } }
        /// <summary>
        /// Name is reset to an empty string by Initialize. The other three scalars keep whatever
        /// was last assigned or read.
        /// </summary>
        public string Name { get; set; }
        public int NumberOfEntities { get; set; }
        public double StartStation { get; set; }
        public double EndStation { get; set; }
        /// <summary>
        /// Returns the backing list itself rather than a copy, so callers add points directly.
        /// Write stores however many the list holds at that moment.
        /// </summary>
        public IList<VesperAlignmentPointData> Points { get { return _points; } }

        #endregion
        #region Protected Members

        /// <summary>
        /// The set of points along the alignment.
        /// </summary>
        private readonly List<VesperAlignmentPointData> _points = new List<VesperAlignmentPointData>();

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public VesperAlignment()
        {
            // Name starts as an empty string, which WriteBinString stores as a zero length and
            // ReadBinString returns as an empty string.
            Initialize();
        }

        #endregion
        #region Protected Methods

        private void Initialize()
        {
            Name = string.Empty;
        }

        #region Read/Write

        /// <summary>
        /// Reads in the contents of the Vesper element.
        /// </summary>
        /// <param name="br"></param>
        public override void Read(BinaryReader br)
        {
            // The parameterless overload assumes double precision. A chunk written with single
            // precision must be read through the overload with false, or every width after the
            // name is misread.
            Read(br, true);
        }

        /// <summary>
        /// Reads in the contents of the Vesper element.
        /// </summary>
        /// <param name="br"></param>
        public override void Read(BinaryReader br, bool doublePrecision)
        {
            // Any failure inside is rethrown as a VesperException with reason FileIO, for example
            // a seek past the end, a short stream or a failing sub-element. IsRead is set only
            // when everything succeeded.
            try
            {
                // Seek to the correct location.
                br.BaseStream.Seek(this.FilePosition, SeekOrigin.Begin);

                // Read in the length of this element.
                VesperFormat.ReadChunkLength(br, doublePrecision);

                // The read order must mirror Write exactly: length field, name, entity count, two
                // stations, point count, then the points.
                this.Name = VesperFormat.ReadBinString(br);

                // NumberOfEntities is stored as read. Nothing here compares it with the number of
                // points.
                this.NumberOfEntities = (int)br.ReadInt32();

                // Read in the start and end stations of the alignment.
                if (doublePrecision)
                {
                    this.StartStation = (double)br.ReadDouble();
                    this.EndStation = (double)br.ReadDouble();
                }
                else // Single Precision.
                {
                    // Single-precision stations come back with float precision only. For example,
                    // 12345.678 written as a float reads back as 12345.677734375.
                    this.StartStation = (double)br.ReadSingle();
                    this.EndStation = (double)br.ReadSingle();
                }

                // This count decides how many point records are consumed. VesperFormat.Read
                // appends to _points, so a second Read without Clear adds the same records again.
                int numPoints = (int)br.ReadInt32();

                VesperFormat.Read(br, _points, numPoints, doublePrecision);

                // Read in all SubElements.
                for (int i = 0; i < this.Elements.Count; ++i)
                {
                    // Sub-elements read with this element's precision flag. The element Read
                    // implementations shown here each seek to their own FilePosition before
                    // reading.
                    this.Elements[i].Read(br, doublePrecision);
                }
            }
            catch (Exception ex)
            {
                // The caught exception is kept as the inner exception. The message is the
                // localized "ExceptionReadingElement" text formatted with this element's type.
                throw new VesperException(
                    string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"),
                    this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            this.IsRead = true;
        }

        /// <summary>
        /// Write the contents of the Vesper element.
        /// </summary>
        /// <param name="bw"></param>
        public override void Write(BinaryWriter bw)
        {
            // Like Read, the parameterless overload writes double precision.
            Write(bw, true);
        }

        /// <summary>
        /// Write the contents of the Vesper element.
        /// </summary>
        /// <param name="bw"></param>
        public override void Write(BinaryWriter bw, bool doublePrecision)
        {
            // The offset where this chunk's length field starts; it is later passed to
            // WriteChunkLength and kept as FilePosition.
            long lengthPosition = -1;
            try
            {
                // Write the element chunk head.
                lengthPosition = VesperFormat.WriteChunkHead(bw, doublePrecision);

                VesperFormat.WriteBinString(bw, this.Name);

                bw.Write((int)this.NumberOfEntities);

                if (doublePrecision)
                {
                    bw.Write((double)this.StartStation);
                    bw.Write((double)this.EndStation);
                }
                else
                {
                    // Casting to float drops digits beyond single precision, so large stations do
                    // not survive a single-precision round trip exactly.
                    bw.Write((float)this.StartStation);
                    bw.Write((float)this.EndStation);
                }

                // The count is written before the records because VesperFormat.Write emits only
                // the records, and Read needs the count to know how many to consume.
                bw.Write((int)_points.Count);

                VesperFormat.Write(bw, _points, doublePrecision);

                // Write out all SubElements.
                for (int i = 0; i < this.Elements.Count; ++i)
                {
                    // Sub-elements are written inside this chunk, before the length is filled in,
                    // so the stored length covers them too.
                    this.Elements[i].Write(bw, doublePrecision);
                }

                // Now that all data has been written out, we can correct the length statement.
                VesperFormat.WriteChunkLength(bw, doublePrecision, lengthPosition);
            }
            catch (Exception ex)
            {
                throw new VesperException(
                    string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"),
                    this.ElementType), ex, VesperExceptionReason.FileIO);
            }

            this.IsWritten = true;
            // FilePosition points at the length field, which is exactly where Read seeks. It is
            // updated only after a successful write.
            this.FilePosition = lengthPosition;
        }

        #endregion

        public override void Clear(bool initialize, bool removeElements)
        {
            // Points are cleared whatever the flags are. Name is reset only when initialize is
            // true, and the entity count and stations are never reset here.
            _points.Clear();

            base.Clear(initialize, removeElements);

            if (initialize)
                Initialize();
        }

        /// <summary>
        /// All values are formatted with the current culture, so decimal separators follow the
        /// running thread. Point blocks are numbered from 0.
        /// </summary>
        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();

            // Output the indirect string.
            sb.Append(base.AsString());

            // Output the local members.

            sb.AppendFormat(CultureInfo.CurrentCulture, "Name : {0}\n", Name);

            sb.AppendFormat(CultureInfo.CurrentCulture, "Start Station : {0}\n", StartStation);

            sb.AppendFormat(CultureInfo.CurrentCulture, "End Station : {0}\n", EndStation);

            sb.AppendFormat(CultureInfo.CurrentCulture, "# of Entities : {0}\n", NumberOfEntities);

            sb.AppendFormat(CultureInfo.CurrentCulture, "# of Points : {0}\n", _points.Count);

            for (int i = 0; i < _points.Count; i++)
            {
                sb.AppendFormat(CultureInfo.CurrentCulture, "\n--- Point # {0} ---\n", i);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Coordinate : {0}\n", _points[i].Coordinate);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Station : {0}\n", _points[i].Station);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Radius : {0}\n", _points[i].Radius);
                sb.AppendFormat(CultureInfo.CurrentCulture, "Bearing : {0}\n", _points[i].Bearing);
                sb.AppendFormat(CultureInfo.CurrentCulture, "SubEntityType : {0}\n", _points[i].SubEntityType);
                sb.AppendFormat(CultureInfo.CurrentCulture, "IsSubEntityStartOrEnd : {0}\n", _points[i].IsSubEntityStartOrEnd);
            }

            return sb.ToString();
        }

        #endregion
    }

    // ##########################################################################
}

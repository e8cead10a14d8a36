using System.IO;

namespace Autodesk.CALNORO.Data.Vesper
{
    // ##########################################################################

    using System;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// Stores the source drawing name, path and application version as three length-prefixed
    /// strings.
    /// </summary>
    public class VesperInfoCivil3DSource : VesperElement
    {
        #region Public Properties

        public override VesperElementType ElementType { get { return VesperElementType.InfoCivil3DSource; } }
        public override int ElementVersion { get { return 1; } }
        public override bool AllowIndividualReading { get { return true; } }
        /// <summary>
        /// Marked as not selectable, unlike alignments.
        /// </summary>
        public override bool AllowSelection { get { return false; } }
        public string DrawingFileName { get; set; }
        public string DrawingFilePath { get; set; }
        public string ApplicationVersion { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public VesperInfoCivil3DSource()
        {
            Initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="drawingFileName"></param>
        /// <param name="drawingFilePath"></param>
        /// <param name="applicationVersion"></param>
        public VesperInfoCivil3DSource(string drawingFileName, string drawingFilePath, string applicationVersion)
        {
            // Defaults are set first, so Initialize supplies any value the caller does not set
            // here.
            Initialize();

            DrawingFileName = drawingFileName;
            DrawingFilePath = drawingFilePath;
            ApplicationVersion = applicationVersion;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Starts every string empty so that AsString never shows null.
        /// </summary>
        private void Initialize()
        {
            DrawingFileName = string.Empty;
            DrawingFilePath = string.Empty;
            ApplicationVersion = string.Empty;
        }

        #region Read/Write

        /// <summary>
        /// Reads in the contents of the Vesper element.
        /// </summary>
        /// <param name="br"></param>
        public override void Read(BinaryReader br)
        {
            Read(br, true);
        }

        /// <summary>
        /// Reads in the contents of the Vesper element.
        /// </summary>
        /// <param name="br"></param>
        public override void Read(BinaryReader br, bool doublePrecision)
        {
            // Failures are wrapped in a VesperException; IsRead is set only after success.
            try
            {
                // Seek to the correct location.
                br.BaseStream.Seek(this.FilePosition, SeekOrigin.Begin);

                // Read in the length of this element.
                VesperFormat.ReadChunkLength(br, doublePrecision);

                // The three strings are read in the order Write writes them: file name, path,
                // version.
                this.DrawingFileName = VesperFormat.ReadBinString(br);

                this.DrawingFilePath = VesperFormat.ReadBinString(br);

                this.ApplicationVersion = VesperFormat.ReadBinString(br);

                // Read in all SubElements.
                for (int i = 0; i < this.Elements.Count; ++i)
                {
                    // Each sub-element seeks to its own position before reading.
                    this.Elements[i].Read(br, doublePrecision);
                }
            }
            catch (Exception ex)
            {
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
            Write(bw, true);
        }

        /// <summary>
        /// Write the contents of the Vesper element.
        /// </summary>
        /// <param name="bw"></param>
        public override void Write(BinaryWriter bw, bool doublePrecision)
        {
            // Stays -1 if the head write throws; the exception propagates, so FilePosition keeps
            // its old value.
            long lengthPosition = -1;
            try
            {
                // Write the element chunk head.
                lengthPosition = VesperFormat.WriteChunkHead(bw, doublePrecision);

                // Null or empty values are stored as zero length and come back as empty strings.
                VesperFormat.WriteBinString(bw, this.DrawingFileName);

                VesperFormat.WriteBinString(bw, this.DrawingFilePath);

                VesperFormat.WriteBinString(bw, this.ApplicationVersion);

                // Write out all SubElements.
                for (int i = 0; i < this.Elements.Count; ++i)
                {
                    // Nested elements must be written before the length is patched so that they
                    // count toward it.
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

            // Set only after the whole chunk and its length were written.
            this.IsWritten = true;
            // Later reads seek here, to the chunk's length field.
            this.FilePosition = lengthPosition;
        }

        #endregion

        /// <summary>
        /// There is no local collection to clear; with initialize set, the three strings are reset
        /// to empty.
        /// </summary>
        public override void Clear(bool initialize, bool removeElements)
        {
            base.Clear(initialize, removeElements);

            if (initialize)
                Initialize();
        }

        /// <summary>
        /// Builds a display text appended to the base element's text; it is not read back.
        /// </summary>
        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();

            // Output the indirect string.
            sb.Append(base.AsString());

            // Output the local members.
            sb.AppendFormat("Drawing File : {0}\n", DrawingFileName);
            // Uses the current culture through the overload that takes no format provider.
            sb.AppendFormat("Drawing Path : {0}\n", DrawingFilePath);
            sb.AppendFormat("C3D Version : {0}\n", ApplicationVersion);

            return sb.ToString();
        }

        #endregion
    }

    // ##########################################################################
}

using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper
{
    // ##########################################################################

    public class VesperInfoMxSource : VesperElement
    {
        #region Public Properties

        /// <summary>
        /// The layout is two strings, file name and file path, followed by any sub-elements.
        /// </summary>
        public override VesperElementType ElementType { get { return VesperElementType.InfoMxSource; } }
        public override int ElementVersion { get { return 1; } }
        public override bool AllowIndividualReading { get { return true; } }
        /// <summary>
        /// Marked as not selectable.
        /// </summary>
        public override bool AllowSelection { get { return false; } }
        public string FileName { get; set; }
        public string FilePath { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public VesperInfoMxSource()
        {
            Initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public VesperInfoMxSource(string drawingFileName, string drawingFilePath)
        {
            // Reset first, then the caller's names are applied.
            Initialize();

            FileName = drawingFileName;
            FilePath = drawingFilePath;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Starts both strings empty so display and write do not get null.
        /// </summary>
        private void Initialize()
        {
            FileName = string.Empty;
            FilePath = string.Empty;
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
            // Read failures are wrapped, and IsRead stays false.
            try
            {
                // Seek to the correct location.
                br.BaseStream.Seek(this.FilePosition, SeekOrigin.Begin);

                // Read in the length of this element.
                VesperFormat.ReadChunkLength(br, doublePrecision);

                // The field order must match Write: name, then path.
                this.FileName = VesperFormat.ReadBinString(br);

                this.FilePath = VesperFormat.ReadBinString(br);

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
            // Stays -1 if the chunk head write fails.
            long lengthPosition = -1;
            try
            {
                // Write the element chunk head.
                lengthPosition = VesperFormat.WriteChunkHead(bw, doublePrecision);

                // A null or empty name is written as zero length plus the terminating byte.
                VesperFormat.WriteBinString(bw, this.FileName);

                VesperFormat.WriteBinString(bw, this.FilePath);

                // Write out all SubElements.
                for (int i = 0; i < this.Elements.Count; ++i)
                {
                    // Sub-elements sit inside this chunk, so they must come before the length
                    // patch.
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
            // The recorded position is the chunk's length field, where Read seeks.
            this.FilePosition = lengthPosition;
        }

        #endregion

        /// <summary>
        /// The base class does the clearing; with initialize set, both names are reset to empty.
        /// </summary>
        public override void Clear(bool initialize, bool removeElements)
        {
            base.Clear(initialize, removeElements);

            if (initialize)
                Initialize();
        }

        public override string AsString()
        {
            StringBuilder sb = new StringBuilder();

            // Output the indirect string.
            sb.Append(base.AsString());

            // Output the local members.
            sb.AppendFormat("Drawing File : {0}\n", FileName);
            // The label reads "Drawing Path" for the source file path; the text is for display
            // only.
            sb.AppendFormat("Drawing Path : {0}\n", FilePath);

            return sb.ToString();
        }

        #endregion
    }

    // ##########################################################################
}

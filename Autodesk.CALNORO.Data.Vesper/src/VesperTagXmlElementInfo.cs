using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper
{
    /// <summary>
    /// Contains generic XML element information
    /// </summary>
    public class VesperTagXmlElementInfo : VesperElement
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a description of the element.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a context code for structured data identification.
        /// </summary>
        public string ContextCode { get; set; }

        /// <summary>
        /// Gets or sets the last modified date.
        /// </summary>
        public string LastModified { get; set; }

        /// <summary>
        /// Gets or sets a XML element type code.
        /// </summary>
        public int XmlElementType { get; set; }

        /// <summary>
        /// Gets or sets the Wireframe color of the element RED.
        /// </summary>
        public int WireColorRed { get; set; }

        /// <summary>
        /// Gets or sets the Wireframe color of the element GREEN.
        /// </summary>
        public int WireColorGreen { get; set; }

        /// <summary>
        /// Gets or sets the Wireframe color of the element BLUE.
        /// </summary>
        public int WireColorBlue { get; set; }

        /// <summary>
        /// Stores additional feature-names
        /// </summary>
        public string[] FeatureNames { get; set; }

        /// <summary>
        /// Stores any additional feature values
        /// </summary>
        public string[] FeatureCodes { get; set; }

        /// <summary>
        /// Gets the element type.
        /// </summary>
        public override VesperElementType ElementType
        {
            get
            {
                return VesperElementType.TagXmlElementInfo;
            }
        }

        /// <summary>
        /// Returns the current element version.
        /// </summary>
        public override int ElementVersion
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Gets the individual reading flag.
        /// </summary>
        public override bool AllowIndividualReading
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the selection allowed flag.
        /// </summary>
        public override bool AllowSelection
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a new <see cref="VesperTagXmlElementInfo"/>.
        /// </summary>
        public VesperTagXmlElementInfo()
        {
            Initialize();
        }

        /// <summary>
        /// Initializes the element.
        /// </summary>
        private void Initialize()
        {
            Name = string.Empty;
            Description = string.Empty;
            ContextCode = string.Empty;
            LastModified = string.Empty;

            // -1 marks the element type as not set, as opposed to 0.
            XmlElementType = -1;
            WireColorRed = 0;
            WireColorGreen = 0;
            WireColorBlue = 0;
        }

        /// <summary>
        /// Reads an element from a binary file.
        /// </summary>
        /// <param name="br">The <see cref="BinaryReader"/> to read from.</param>
        /// <exception cref="VesperException">Thrown if an error occurs while reading.</exception>
        public override void Read(BinaryReader br)
        {
            Read(br, true);
        }

        /// <summary>
        /// Reads an element from a binary file.
        /// </summary>
        /// <param name="br">The <see cref="BinaryReader"/> to read from.</param>
        /// <param name="doublePrecision">If true (default) elements are read/written using double precision</param>
        /// <exception cref="VesperException">Thrown if an error occurs while reading.</exception>
        public override void Read(BinaryReader br, bool doublePrecision)
        {
            try
            {
                br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);

                var chunkLength = VesperFormat.ReadChunkLength(br, doublePrecision);

                Name = VesperFormat.ReadBinString(br);
                Description = VesperFormat.ReadBinString(br);
                ContextCode = VesperFormat.ReadBinString(br);
                LastModified = VesperFormat.ReadBinString(br);

                XmlElementType = br.ReadInt32();
                WireColorRed = br.ReadInt32();
                WireColorGreen = br.ReadInt32();
                WireColorBlue = br.ReadInt32();
                // Features are stored as name/code pairs after this count; zero means there are
                // none.
                var customDataSize = br.ReadInt32();
                // When the count is zero, FeatureNames and FeatureCodes keep whatever they held
                // before the Read, which is null on a fresh instance.
                if (customDataSize != 0)
                {
                    // A negative count makes the array allocation throw, and that failure is
                    // reported as a read error.
                    FeatureNames = new string[customDataSize];
                    FeatureCodes = new string[customDataSize];

                    for (var i = 0; i < customDataSize; i++)
                    {
                        FeatureNames[i] = VesperFormat.ReadBinString(br);
                        FeatureCodes[i] = VesperFormat.ReadBinString(br);
                    }
                }

                for (var i = 0; i < Elements.Count; i++)
                {
                    Elements[i].Read(br, doublePrecision);
                }
            }
            catch (Exception ex)
            {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), ElementType), ex, VesperExceptionReason.FileIO);
            }

            IsRead = true;
        }

        /// <summary>
        /// Writes the element to a binary file.
        /// </summary>
        /// <param name="bw">The <see cref="BinaryWriter"/> to write to.</param>
        /// <exception cref="VesperException">Thrown if an error occurs while writing.</exception>
        public override void Write(BinaryWriter bw)
        {
            Write(bw, true);
        }

        /// <summary>
        /// Writes an element to a binary file.
        /// </summary>
        /// <param name="bw">The <see cref="BinaryWriter"/> to write to.</param>
        /// <param name="doublePrecision">If true (default) elements are read/written using double precision</param>
        /// <exception cref="VesperException">Thrown if an error occurs while writing.</exception>
        public override void Write(BinaryWriter bw, bool doublePrecision)
        {
            long chunkHead = -1;

            try
            {
                chunkHead = VesperFormat.WriteChunkHead(bw, doublePrecision);

                VesperFormat.WriteBinString(bw, Name);
                VesperFormat.WriteBinString(bw, Description);
                VesperFormat.WriteBinString(bw, ContextCode);
                VesperFormat.WriteBinString(bw, LastModified);

                bw.Write(XmlElementType);
                bw.Write(WireColorRed);
                bw.Write(WireColorGreen);
                bw.Write(WireColorBlue);

                // Both arrays must be non-null and the same length, or a count of zero is written,
                // so unequal arrays silently lose every feature.
                if (FeatureNames != null && FeatureCodes != null)
                {
                    if (FeatureNames.Length == FeatureCodes.Length)
                    {
                        // The pair count must come before the pairs, because Read sizes both
                        // arrays from it.
                        bw.Write(FeatureNames.Length);
                        for (var i = 0; i < FeatureNames.Length; i++)
                        {
                            VesperFormat.WriteBinString(bw, FeatureNames[i]);
                            VesperFormat.WriteBinString(bw, FeatureCodes[i]);
                        }
                    }
                    else
                    {
                        var nrOfFeatures = 0;
                        bw.Write(nrOfFeatures);
                    }
                }
                else
                {
                    var nrOfFeatures = 0;
                    bw.Write(nrOfFeatures);
                }

                for (var i = 0; i < Elements.Count; i++)
                {
                    Elements[i].Write(bw, doublePrecision);
                }

                // Calculate chunk length and update
                VesperFormat.WriteChunkLength(bw, doublePrecision, chunkHead);
            }
            catch (Exception ex)
            {
                throw new VesperException(string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType), ex, VesperExceptionReason.FileIO);
            }
    
            IsWritten = true;
            FilePosition = chunkHead;
        }

        /// <summary>
        /// Clears the element.
        /// </summary>
        /// <param name="initialize">Sets to initialized state</param>
        /// <param name="removeElements">Removes sub elements</param>
        public override void Clear(bool initialize, bool removeElements)
        {
            base.Clear(initialize, removeElements);

            // Initialize does not reset FeatureNames and FeatureCodes, so they survive a Clear
            // even with initialize set.
            if (initialize)
                Initialize();
        }

        /// <summary>
        /// Returns the element as a string.
        /// </summary>
        public override string AsString()
        {
            var sb = new StringBuilder();
            sb.Append(base.AsString());

            sb.AppendFormat("Name : {0}\n", Name);
            sb.AppendFormat("Description : {0}\n", Description);
            sb.AppendFormat("ContextCode : {0}\n", ContextCode);
            sb.AppendFormat("Last Modified : {0}\n", LastModified);
            sb.AppendFormat("XmlElementType : {0}\n", XmlElementType);
            sb.AppendFormat("Wire R : {0}\n", WireColorRed);
            sb.AppendFormat("Wire G : {0}\n", WireColorGreen);
            sb.AppendFormat("Wire B : {0}\n", WireColorBlue);

            // The pairs are listed only when both arrays line up, the same rule Write uses.
            if (FeatureNames != null && FeatureCodes != null && FeatureNames.Length == FeatureCodes.Length)
            {
                for (var i = 0; i < FeatureNames.Length; i++)
                {
                    sb.AppendFormat("Feature : {0} = {1}\n", FeatureNames[i], FeatureCodes[i]);
                }
            }

            return sb.ToString();
        }
    }
}

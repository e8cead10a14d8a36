/*
 * Reads a GENIO text file in two passes. Scan walks the file once, line by line, and builds models
 * by name. It adds one element per 080 or 090 statement, with the byte offset of that line and the
 * format, order and angle options in force at that point. If KeepDataInMemory is set, ReadContent
 * then has each valid, supported element read its own data back from FileName and records whether
 * that worked. After that, each model validates what was scanned. All results live in the single
 * GenioData instance, which each ReadContent call and Dispose clear.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// Scans a GENIO file into models and elements, then (with KeepDataInMemory) reads the data of
    /// every valid, supported element.
    ///
    /// Statements read (free format, as 016's writers produce them):
    ///   MODEL,name      starts (or goes back to) the model of that name
    ///   GENIO           starts a GENIO section of the current model
    ///   001 / 003 / 017 format, order and angle options; they apply to the strings that follow
    ///   080,...         a string (see OptionString); its kind comes from the subreference code
    ///   090,...         a triangulation (see OptionTriangulation), eight lines a triangle
    ///   999             ends the section; lines outside GENIO sections (alignments) are skipped
    ///   FINISH          ends the file
    /// Each element keeps the offset of its 080/090 line; its Read seeks there later.
    /// </summary>
    public class GenioReader : IDisposable
    {
        /// <summary>
        /// Keys are compared after the subreference is upper-cased, so "mxz" matches too. Several
        /// codes share one type: MXX, MXXH and MXXP all give a cross-section string, and MXT and
        /// MX@S both give a text string.
        /// </summary>
        private static readonly Dictionary<string, GenioElementType> StringTypeCodes = new Dictionary<string, GenioElementType>
        {
            { "MXZ", GenioElementType.MXContourString },
            { "MXZL", GenioElementType.MXContourString },
            { "MXO", GenioElementType.MXOsppString },
            { "MXS", GenioElementType.MXFeatureString },
            { "MXP", GenioElementType.MXPointString },
            { "MXSS", GenioElementType.MXSurveyStationString },
            { "MXSB", GenioElementType.MXSurveyObservationString },
            { "MXSO", GenioElementType.MXSurveyObjectString },
            { "MXX", GenioElementType.MXCrossSectionString },
            { "MXXH", GenioElementType.MXCrossSectionString },
            { "MXXP", GenioElementType.MXCrossSectionString },
            { "MXI", GenioElementType.MXInterfaceString },
            { "MXL", GenioElementType.MXLongSectionString },
            { "MXM", GenioElementType.MXMasterString },
            { "MXA", GenioElementType.MXAreaString },
            { "MXC", GenioElementType.MXCadastreString },
            { "MXE", GenioElementType.MXEndAreaString },
            { "MXH", GenioElementType.MXMassHaulString },
            { "MXSV", GenioElementType.MXSchemeVolumeString },
            { "MXV", GenioElementType.MXVisibilityString },
            { "MXW", GenioElementType.MXVolumeString },
            { "MXG", GenioElementType.MXGeometryString },
            { "MXDI", GenioElementType.MXDrainageInletString },
            { "MXDP", GenioElementType.MXDrainagePipeString },
            { "MXDM", GenioElementType.MXDrainageManholeString },
            { "MXT", GenioElementType.MXTextString },
            { "MX@S", GenioElementType.MXTextString },
        };

        /// <summary>
        /// This one instance is refilled on every ReadContent call; clearing it first keeps models
        /// from an earlier read from piling up.
        /// </summary>
        private readonly GenioData _data = new GenioData();

        public string FileName { get; set; }

        public GenioBuildTarget BuildTarget { get; set; }

        /// <summary>
        /// When false, only the scan runs, and elements hold their headers and file offsets but no
        /// data.
        /// </summary>
        public bool KeepDataInMemory { get; set; }

        public bool EnableDebugBackdoor { get; set; }

        /// <summary>
        /// Checked in AddElement: a later string whose name is already in the model is dropped
        /// without an error.
        /// </summary>
        public bool IgnoreDuplicateStrings { get; set; }

        /// <summary>
        /// This and the next three flags are passed only to triangulation reads; string elements
        /// ignore them.
        /// </summary>
        public bool SkipNullTriangles { get; set; }

        public bool SkipAdjoiningTriangleData { get; set; }

        public bool SkipPointLabelReferences { get; set; }

        public bool OptimizedTriangleReading { get; set; }

        public GenioData Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Scans the file (and reads the element data when KeepDataInMemory is set).
        /// </summary>
        /// <returns>Elapsed time in milliseconds.</returns>
        public long ReadContent()
        {
            // FileName must be set before ReadContent; a missing or absent file throws before any
            // data is cleared.
            if (string.IsNullOrEmpty(FileName))
            {
                throw new GenioException(Localizer.GetString("ExceptionFileNotSpecified"), GenioErrorReason.GenioReader);
            }

            if (!File.Exists(FileName))
            {
                throw new GenioException(Localizer.GetString("ExceptionFileNotFound") + FileName, GenioErrorReason.GenioReader);
            }

            Stopwatch watch = Stopwatch.StartNew();
            // Models from an earlier call are dropped here, so the result reflects this file only.
            _data.Clear();

            Scan();

            for (int i = 0; i < _data.ModelCount; i++)
            {
                GenioModel model = _data[i];
                if (KeepDataInMemory)
                {
                    for (int j = 0; j < model.ElementCount; j++)
                    {
                        ReadElement(model[j]);
                    }
                }

                // Validation runs for every model, whether or not its element data was read, and
                // only after all of that model's reads.
                model.ValidateScannedData();
            }

            watch.Stop();
            return watch.ElapsedMilliseconds;
        }

        /// <summary>
        /// The format, order and angle options live in locals for the whole file. They are not
        /// reset by 999 or MODEL lines, so each element gets the options from the latest 001, 003
        /// or 017 line above it, or null if none has appeared yet.
        /// </summary>
        private void Scan()
        {
            GenioModel model = null;
            bool inGenio = false;
            OptionFormat format = null;
            OptionOrder order = null;
            OptionAngle angle = null;
            // Set after a 090 statement so that the triangle lines that follow are passed over
            // without being tested as keywords.
            int skipLines = 0;

            using (var stream = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            {
                long lineNumber = 0;
                long offset;
                string line;
                while ((line = ReadLine(stream, out offset)) != null)
                {
                    // The count is raised before the skip test, so skipped triangle lines still
                    // count and later line numbers stay true to the file.
                    lineNumber++;
                    if (skipLines > 0)
                    {
                        skipLines--;
                        continue;
                    }

                    // The upper-cased copy is used only for keyword tests; the model name is taken
                    // from the original line, so its case is kept.
                    string upper = line.ToUpperInvariant();
                    if (upper.StartsWith("MODEL", StringComparison.Ordinal))
                    {
                        // Drops the five keyword letters and trims spaces, commas and tabs from
                        // both ends, so "MODEL, Road ," gives "Road".
                        string name = line.Substring(5).Trim(' ', ',', '\t');
                        if (name.Length == 0)
                        {
                            throw new GenioException(Localizer.GetString("ErrFoundNamelessModel"), GenioErrorReason.GenioReader, lineNumber);
                        }

                        // A model named again later, in any case, reuses the existing model, so
                        // its elements collect in one place under the first spelling.
                        model = _data.GetModel(name);
                        if (model == null)
                        {
                            model = new GenioModel(name, lineNumber, offset);
                            _data.AddModel(model);
                        }

                        // A MODEL line closes any open GENIO section, so a new GENIO line is
                        // needed before more statements count.
                        inGenio = false;
                        continue;
                    }

                    if (upper.StartsWith("FINISH", StringComparison.Ordinal))
                    {
                        // Everything after FINISH is ignored, including any later models.
                        break;
                    }

                    if (upper.StartsWith("GENIO", StringComparison.Ordinal))
                    {
                        if (model == null)
                        {
                            throw new GenioException(Localizer.GetString("ErrFoundInvalidModel"), GenioErrorReason.GenioReader, lineNumber);
                        }

                        inGenio = true;
                        continue;
                    }

                    // Lines that are not statements, and every line outside a GENIO section, are
                    // passed over here.
                    if (!inGenio || !IsStatement(line))
                    {
                        // Element data, or lines outside a GENIO section.
                        continue;
                    }

                    // Only the first three characters pick the case; statement codes not listed
                    // are ignored.
                    switch (line.Substring(0, 3))
                    {
                        case "999":
                            inGenio = false;
                            break;
                        case "001":
                            format = new OptionFormat(line, lineNumber, offset);
                            break;
                        case "003":
                            order = new OptionOrder(line, lineNumber, offset);
                            break;
                        case "017":
                            angle = new OptionAngle(line, lineNumber, offset);
                            break;
                        case "080":
                            var stringOption = new OptionString(line, lineNumber, offset);
                            // A string element gets whichever format, order and angle options are
                            // current, which may be null.
                            AddElement(model, CreateStringElement(stringOption), format, order, angle);
                            break;
                        case "090":
                            var triangulationOption = new OptionTriangulation(line, lineNumber, offset);
                            var triangulation = new GenioTriangulation(triangulationOption);
                            // A triangulation takes only the format option. AddElement is given
                            // nulls and leaves its options alone for triangulations, so order and
                            // angle never reach it.
                            triangulation.FormatOption = format;
                            if (format != null)
                            {
                                // Format validation runs only once a 001 statement has been seen.
                                triangulation.DefaultTriangulationFormatValidation();
                            }

                            AddElement(model, triangulation, null, null, null);
                            // Each triangle takes eight lines, so for 100 triangles the next 800
                            // lines are skipped unread.
                            skipLines = 8 * triangulationOption.NumTriangles;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A statement is three digits alone or followed by a comma or a letter ("080,", "001FORMAT");
        /// data lines ("0.1D+01...", "  12  ...") are not.
        /// </summary>
        private static bool IsStatement(string line)
        {
            // For example, "080,ROAD" and "001FORMAT" pass, while "0.1D+01" fails at the '.' in
            // its second character.
            if (line.Length < 3 || !char.IsDigit(line[0]) || !char.IsDigit(line[1]) || !char.IsDigit(line[2]))
            {
                return false;
            }

            // A line of three digits and trailing blanks, such as "999  ", also passes through the
            // Trim test, but "123 45" does not.
            return line.Length == 3 || line[3] == ',' || char.IsLetter(line[3]) || line.Trim().Length == 3;
        }

        private void AddElement(GenioModel model, GenioElement element, OptionFormat format, OptionOrder order, OptionAngle angle)
        {
            // Triangulations keep the FormatOption that Scan set; every other element takes all
            // three options passed in, nulls included.
            if (!(element is GenioTriangulation))
            {
                element.FormatOption = format;
                element.OrderOption = order;
                element.AngleOption = angle;
            }

            // The first element with a given name wins; later duplicates are dropped and never
            // read.
            if (IgnoreDuplicateStrings && model.IsElementDuplicate(element.Name))
            {
                return;
            }

            model.AddElement(element);
        }

        private static GenioElement CreateStringElement(OptionString option)
        {
            GenioElementType type;
            // Subreference is never null, since OptionString sets it to empty before parsing.
            string code = option.Subreference.ToUpperInvariant();
            if (!StringTypeCodes.TryGetValue(code, out type))
            {
                // No type code: a 3D string is a feature string, anything else is not known.
                type = option.Dimension == 3 ? GenioElementType.MXFeatureString : GenioElementType.Undefined;
            }

            switch (type)
            {
                case GenioElementType.MXContourString: return new GenioContourString(option);
                case GenioElementType.MXOsppString: return new GenioOsppString(option);
                case GenioElementType.MXFeatureString: return new GenioFeatureString(option);
                case GenioElementType.MXPointString: return new GenioPointString(option);
                case GenioElementType.MXSurveyStationString: return new GenioSurveyStationString(option);
                case GenioElementType.MXSurveyObservationString: return new GenioSurveyObservationString(option);
                case GenioElementType.MXSurveyObjectString: return new GenioSurveyObjectString(option);
                case GenioElementType.MXCrossSectionString: return new GenioCrossSectionString(option);
                case GenioElementType.MXInterfaceString: return new GenioInterfaceString(option);
                case GenioElementType.MXLongSectionString: return new GenioLongSectionString(option);
                case GenioElementType.MXMasterString: return new GenioMasterString(option);
                case GenioElementType.MXAreaString: return new GenioAreaString(option);
                case GenioElementType.MXCadastreString: return new GenioCadastreString(option);
                case GenioElementType.MXEndAreaString: return new GenioEndAreaString(option);
                case GenioElementType.MXMassHaulString: return new GenioMassHaulString(option);
                case GenioElementType.MXSchemeVolumeString: return new GenioSchemeVolumeString(option);
                case GenioElementType.MXVisibilityString: return new GenioVisibilityString(option);
                case GenioElementType.MXVolumeString: return new GenioVolumeString(option);
                case GenioElementType.MXGeometryString: return new GenioGeometryString(option);
                case GenioElementType.MXDrainageInletString: return new GenioDrainageInletString(option);
                case GenioElementType.MXDrainagePipeString: return new GenioDrainagePipeString(option);
                case GenioElementType.MXDrainageManholeString: return new GenioDrainageManholeString(option);
                case GenioElementType.MXTextString: return new GenioTextString(option);
                default: return new GenioUndefinedString(option);
            }
        }

        /// <summary>
        /// Invalid or unsupported elements are skipped and keep their IsValidRead and
        /// ErrorCondition as they were. Any exception is caught per element, so one failed read
        /// does not stop the rest.
        /// </summary>
        private void ReadElement(GenioElement element)
        {
            if (!element.IsValid || !element.IsSupported)
            {
                return;
            }

            bool read;
            try
            {
                if (element is GenioTriangulation)
                {
                    // Triangulations use the skip flags and a progress callback, and ReadOptimized
                    // is used instead of Read when OptimizedTriangleReading is set.
                    read = OptimizedTriangleReading
                        ? element.ReadOptimized(FileName, SkipNullTriangles, SkipPointLabelReferences, SkipAdjoiningTriangleData, OnTriangulationProgress)
                        : element.Read(FileName, SkipNullTriangles, SkipPointLabelReferences, SkipAdjoiningTriangleData, OnTriangulationProgress);
                }
                else
                {
                    read = element.Read(FileName);
                }
            }
            catch (Exception ex)
            {
                // The element's reader is closed before the failure is recorded. Only a
                // GenioException's own message is kept; any other exception gets the generic text.
                element.CloseReader();
                read = false;
                element.ErrorCondition = ex is GenioException ? ex.Message : Localizer.GetString("ErrElementReadFailed");
            }

            element.IsValidRead = read;
            // A read that returns false without giving a reason still gets the generic failure
            // text, so a failed element always carries a message.
            if (!read && string.IsNullOrEmpty(element.ErrorCondition))
            {
                element.ErrorCondition = Localizer.GetString("ErrElementReadFailed");
            }
        }

        private static void OnTriangulationProgress(string elementName, int currentPoints, int totalPoints)
        {
            // Reading runs without a progress display.
        }

        /// <summary>
        /// Reads one line (ASCII, ended by LF or CR LF) and gives the byte offset of its start.
        /// </summary>
        private static string ReadLine(Stream stream, out long offset)
        {
            // Reading byte by byte keeps stream.Position at the start of each next line, so the
            // offset is exact; a buffered reader would move Position ahead. Each byte becomes one
            // char as it stands.
            offset = stream.Position;
            var sb = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != -1)
            {
                if (b == '\n')
                {
                    break;
                }

                sb.Append((char)b);
            }

            // A blank line returns "", not null; null comes only at end of stream with nothing
            // read. A last line with no newline is still returned.
            if (b == -1 && sb.Length == 0)
            {
                return null;
            }

            // One trailing CR from a CR LF ending is removed; a lone CR is not taken as a line
            // break.
            if (sb.Length > 0 && sb[sb.Length - 1] == '\r')
            {
                sb.Length--;
            }

            return sb.ToString();
        }

        public void Dispose()
        {
            // Disposing only clears the models; Scan's file stream is already closed by its using
            // block.
            _data.Clear();
        }
    }
}

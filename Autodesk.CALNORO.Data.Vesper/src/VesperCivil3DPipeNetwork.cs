/*
 * Models one pipe network element as a name, handle and description plus lists of pipe and
 * structure records, and moves it to and from a binary stream. Write emits a chunk head, the three
 * strings, both counts, every pipe, every structure and then each child element, and stores the
 * position returned for the head in FilePosition. Read seeks back to FilePosition and consumes the
 * same fields in the same order. The doublePrecision flag picks 8-byte doubles or 4-byte floats
 * for every real value, so a chunk must be read with the flag it was written with. Clear empties
 * the lists, and AsString dumps every field as text.
 */
namespace Autodesk.CALNORO.Data.Vesper
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using Ignytion.Math.Core;

    #endregion

    /// <summary>
    ///   Civil 3D Pipe Network data Vesper element
    /// </summary>
    public class VesperCivil3DPipeNetwork : VesperElement
    {
        #region Private Fields

        /// <summary>
        /// Pipe records in stream order; the Pipes property hands out this same list, so edits made
        /// through it are what Write emits, and Read appends to it without clearing it first.
        /// </summary>
        private readonly List<VesperCivil3DPipe> _pipes = new List<VesperCivil3DPipe>();

        /// <summary>
        /// Structure records, shared through Structures the same way; they are written after all
        /// pipes, so no pipe data follows a structure in the stream.
        /// </summary>
        private readonly List<VesperCivil3DPipeStructure> _structures = new List<VesperCivil3DPipeStructure>();

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="VesperCivil3DPipeNetwork" /> class.
        /// </summary>
        /// <remarks>Default constructor.</remarks>
        public VesperCivil3DPipeNetwork()
        {
            // Starts the three header strings as empty rather than null, so a fresh element can be
            // written or printed as is.
            Initialize();
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="VesperCivil3DPipeNetwork" /> class.
        /// </summary>
        /// <param name="name">
        ///   Name
        /// </param>
        /// <param name="description">
        ///   Description
        /// </param>
        /// <param name="handle">
        ///   Network Handle
        /// </param>
        public VesperCivil3DPipeNetwork(string name, string description, string handle)
        {
            // Runs first so the assignments below override the empty defaults; the parameter order
            // (name, description, handle) differs from the stream order, where Handle comes
            // second.
            Initialize();
            Name = name;
            Description = description;
            Handle = handle;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Fixed kind tag for this element; Read and Write also format it into their error
        /// messages.
        /// </summary>
        public override VesperElementType ElementType
        {
            get { return VesperElementType.Civil3DPipeNetwork; }
        }

        /// <summary>
        /// Returns a constant 1; nothing in this class branches on it.
        /// </summary>
        public override int ElementVersion
        {
            get { return 1; }
        }

        public override bool AllowIndividualReading
        {
            get { return true; }
        }

        public override bool AllowSelection
        {
            get { return true; }
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Handle { get; set; }

        /// <summary>
        /// Returns the live backing list, not a copy; the count Write stores is taken from it at
        /// write time.
        /// </summary>
        public IList<VesperCivil3DPipe> Pipes
        {
            get { return _pipes; }
        }

        public IList<VesperCivil3DPipeStructure> Structures
        {
            get { return _structures; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Resets only the three header strings; the pipe and structure lists are left untouched,
        /// which is why Clear empties them separately.
        /// </summary>
        private void Initialize()
        {
            Name = String.Empty;
            Description = String.Empty;
            Handle = String.Empty;
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///   Read the Civil 3D data from file using the passed BinaryReader object
        /// </summary>
        /// <param name="br">
        ///   (BinaryReader) BinaryReader object to be used in the read process
        /// </param>
        public override void Read(BinaryReader br)
        {
            // Without a flag the chunk is assumed to hold doubles; a chunk written with Write(bw,
            // false) must be read with Read(br, false).
            Read(br, true);
        }

        /// <summary>
        /// Repositions to FilePosition, then reads the header strings, both counts, all pipes, all
        /// structures and finally each child in Elements, in the order Write produces. Any
        /// exception is wrapped in a VesperException with reason FileIO, and IsRead is set only
        /// when every step succeeded. Records are appended to the current lists, so reading twice
        /// without Clear yields each record twice.
        /// </summary>
        public override void Read(BinaryReader br, bool doublePrecision)
        {
            try {
                // Seeking from the start of the stream makes this read independent of where the
                // previous element left the stream; it relies on FilePosition having been set, for
                // example by Write.
                br.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
                // Consumes the chunk's leading length field; its return value is not used here, so
                // the reads below rely solely on the field order.
                VesperFormat.ReadChunkLength(br, doublePrecision);
                Name = VesperFormat.ReadBinString(br);
                Handle = VesperFormat.ReadBinString(br);
                Description = VesperFormat.ReadBinString(br);
                // Both counts come before any record, so the pipe count is followed directly by
                // the structure count; for 3 pipes and 2 structures the stream holds 3, then 2,
                // then 3 pipe records, then 2 structure records.
                var pipeCount = br.ReadInt32();
                
                var structCount = br.ReadInt32();
                // A negative or zero count makes the loop body never run, and a count larger than
                // the data ends in an end-of-stream error that the catch below wraps.
                for (var i = 0; i < pipeCount; i++)
                {
                    var pipe = new VesperCivil3DPipe();
                    // The pipe is added before its fields are read, so if a read fails partway the
                    // list keeps a partly filled pipe.
                    _pipes.Add(pipe);
                    pipe.Name = VesperFormat.ReadBinString(br);
                    pipe.DisplayName = VesperFormat.ReadBinString(br);
                    pipe.Description = VesperFormat.ReadBinString(br);
                    pipe.PartDescription = VesperFormat.ReadBinString(br);
                    pipe.PartSizeName = VesperFormat.ReadBinString(br);
                    pipe.PartSubType = VesperFormat.ReadBinString(br);
                    pipe.StartStructureHandle = VesperFormat.ReadBinString(br);
                    pipe.EndStructureHandle = VesperFormat.ReadBinString(br);
                    // Five 32-bit integers follow the eight strings; this class only copies them
                    // and does not interpret their values.
                    pipe.HORType = br.ReadInt32();
                    pipe.PSEType = br.ReadInt32();
                    pipe.FlowDirection = br.ReadInt32();
                    pipe.FlowDirectionMethod = br.ReadInt32();
                    pipe.CrossSectionalShape = br.ReadInt32();
                    // Each pipe carries 19 real values (six point coordinates and 13 scalars): 152
                    // bytes in double mode, 76 bytes in single mode.
                    if (doublePrecision)
                    {
                           // C# evaluates arguments left to right, so the three reads fill X, Y
                           // and Z in the same order Write emits them.
                           pipe.StartPoint = new Vec3D(br.ReadDouble(), br.ReadDouble(), br.ReadDouble());
                           pipe.EndPoint = new Vec3D(br.ReadDouble(), br.ReadDouble(), br.ReadDouble());
                        pipe.Bearing = br.ReadDouble();
                        pipe.Radius = br.ReadDouble();
                        pipe.Slope = br.ReadDouble();
                        pipe.InnerDiameterOrWidth = br.ReadDouble();
                        pipe.InnerHeight = br.ReadDouble();
                        pipe.OuterDiameterOrWidth = br.ReadDouble();
                        pipe.OuterHeight = br.ReadDouble();
                        pipe.MinimumCover = br.ReadDouble();
                        pipe.MaximumCover = br.ReadDouble();
                        pipe.Length2DCenterToCenter = br.ReadDouble();
                        pipe.Length3DCenterToCenter = br.ReadDouble();
                        pipe.Length2DToInsideEdge = br.ReadDouble();
                        pipe.Length3DToInsideEdge = br.ReadDouble();
                    }
                    else
                    {
                           // Floats are widened to double; a coordinate of 1234567.89 written in
                           // single mode reads back as 1234567.875, because floats of that size
                           // can only step by 0.125.
                           pipe.StartPoint = new Vec3D(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                           pipe.EndPoint = new Vec3D(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                        pipe.Bearing = br.ReadSingle();
                        pipe.Radius = br.ReadSingle();
                        pipe.Slope = br.ReadSingle();
                        pipe.InnerDiameterOrWidth = br.ReadSingle();
                        pipe.InnerHeight = br.ReadSingle();
                        pipe.OuterDiameterOrWidth = br.ReadSingle();
                        pipe.OuterHeight = br.ReadSingle();
                        pipe.MinimumCover = br.ReadSingle();
                        pipe.MaximumCover = br.ReadSingle();
                        pipe.Length2DCenterToCenter = br.ReadSingle();
                        pipe.Length3DCenterToCenter = br.ReadSingle();
                        pipe.Length2DToInsideEdge = br.ReadSingle();
                        pipe.Length3DToInsideEdge = br.ReadSingle();
                    }
                }

                // Structures start right after the last pipe's final real value, so any change to
                // the pipe layout shifts every structure read.
                for (var i = 0; i < structCount; i++)
                {
                    var structure = new VesperCivil3DPipeStructure();
                    // As with pipes, the structure joins the list before its fields are read.
                    _structures.Add(structure);
                    structure.Name = VesperFormat.ReadBinString(br);
                    structure.DisplayName = VesperFormat.ReadBinString(br);
                    structure.NetworkName = VesperFormat.ReadBinString(br);
                    structure.NetworkId = VesperFormat.ReadBinString(br);
                    structure.Cover = VesperFormat.ReadBinString(br);
                    structure.Frame = VesperFormat.ReadBinString(br);
                    structure.Grate = VesperFormat.ReadBinString(br);
                    structure.Material = VesperFormat.ReadBinString(br);
                    structure.PartDefId = VesperFormat.ReadBinString(br);
                    structure.PartDescription = VesperFormat.ReadBinString(br);
                    structure.PartSizeName = VesperFormat.ReadBinString(br);
                    structure.PartSubType = VesperFormat.ReadBinString(br);
                    // Four integers follow the twelve strings, in the order BoundingShape,
                    // ConnectedPartCount, ConnectedPipesCount, PartType; the counts are stored as
                    // read and not checked against the pipe list.
                    structure.BoundingShape = br.ReadInt32();
                    structure.ConnectedPartCount = br.ReadInt32();
                    structure.ConnectedPipesCount = br.ReadInt32();
                    structure.PartType = br.ReadInt32();
                    // Each structure carries 19 real values (three position coordinates and 16
                    // scalars), so 152 bytes as doubles or 76 as floats.
                    if (doublePrecision)
                    {
                        structure.Position = new Vec3D(br.ReadDouble(), br.ReadDouble(), br.ReadDouble());
                        structure.Rotation = br.ReadDouble();
                        structure.Height = br.ReadDouble();
                        structure.FrameHeight = br.ReadDouble();
                        structure.FrameDiameter = br.ReadDouble();
                        structure.WallThickness = br.ReadDouble();
                        structure.FloorThickness = br.ReadDouble();
                        structure.ConeHeight = br.ReadDouble();
                        structure.RimElevation = br.ReadDouble();
                        structure.RimToSumpHeight = br.ReadDouble();
                        structure.SumpDepth = br.ReadDouble();
                        structure.SumpElevation = br.ReadDouble();
                        structure.BarrelPipeClearance = br.ReadDouble();
                        structure.DiameterOrWidth = br.ReadDouble();
                        structure.InnerDiameterOrWidth = br.ReadDouble();
                        structure.Length = br.ReadDouble();
                        structure.InnerLength = br.ReadDouble();
                    }
                    else
                    {
                        structure.Position = new Vec3D(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                        structure.Rotation = br.ReadSingle();
                        structure.Height = br.ReadSingle();
                        structure.FrameHeight = br.ReadSingle();
                        structure.FrameDiameter = br.ReadSingle();
                        structure.WallThickness = br.ReadSingle();
                        structure.FloorThickness = br.ReadSingle();
                        structure.ConeHeight = br.ReadSingle();
                        structure.RimElevation = br.ReadSingle();
                        structure.RimToSumpHeight = br.ReadSingle();
                        structure.SumpDepth = br.ReadSingle();
                        structure.SumpElevation = br.ReadSingle();
                        structure.BarrelPipeClearance = br.ReadSingle();
                        structure.DiameterOrWidth = br.ReadSingle();
                        structure.InnerDiameterOrWidth = br.ReadSingle();
                        structure.Length = br.ReadSingle();
                        structure.InnerLength = br.ReadSingle();
                    }
                }

                // Child elements are read with this chunk's precision flag and only after all
                // structure records, matching the order Write uses.
                for (var i = 0; i < Elements.Count; i++)
                {
                    Elements[i].Read(br, doublePrecision);
                }
            }
            catch (Exception e)
            {
                // Any failure, including one from a child, surfaces as a VesperException whose
                // message is a localized template filled with ElementType in invariant culture,
                // with the original exception kept as the inner one.
                throw new VesperException(
                    string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionReadingElement"), ElementType),
                    e,
                    VesperExceptionReason.FileIO);
            }
            // Reached only when no exception was thrown, so a failed read never sets IsRead.
            IsRead = true;
        }

        /// <summary>
        ///   Write the Civil 3D data to file using the passed BinaryWriter object
        /// </summary>
        /// <param name="bw">
        ///   (BinaryWriter) BinaryWriter object to be used in the write process
        /// </param>
        public override void Write(BinaryWriter bw)
        {
            // Defaults to double precision, matching Read(br).
            Write(bw, true);
        }

        /// <summary>
        /// Emits the chunk head, the header strings as Name, Handle, Description, both counts,
        /// every pipe, every structure and each child, then finalizes the chunk using the head
        /// position. On success it marks the element written and stores that head position in
        /// FilePosition, which is where Read seeks later.
        /// </summary>
        public override void Write(BinaryWriter bw, bool doublePrecision)
        {
            // Stays -1 only if WriteChunkHead throws; the catch then rethrows, so -1 never reaches
            // FilePosition.
            var tellPos = -1L;

            try
            {
                // The returned position is needed twice: by WriteChunkLength at the end and as
                // FilePosition after success.
                tellPos = VesperFormat.WriteChunkHead(bw, doublePrecision);

                VesperFormat.WriteBinString(bw, Name);
                VesperFormat.WriteBinString(bw, Handle);
                VesperFormat.WriteBinString(bw, Description);

                // Counts are taken from the lists here and the loops below walk the same lists, so
                // the number of records written equals these counts as long as the lists are not
                // changed meanwhile.
                bw.Write(_pipes.Count);
                bw.Write(_structures.Count);

                foreach (var pipe in _pipes)
                {
                    VesperFormat.WriteBinString(bw, pipe.Name);
                    VesperFormat.WriteBinString(bw, pipe.DisplayName);
                    VesperFormat.WriteBinString(bw, pipe.Description);
                    VesperFormat.WriteBinString(bw, pipe.PartDescription);
                    VesperFormat.WriteBinString(bw, pipe.PartSizeName);
                    VesperFormat.WriteBinString(bw, pipe.PartSubType);
                    VesperFormat.WriteBinString(bw, pipe.StartStructureHandle);
                    VesperFormat.WriteBinString(bw, pipe.EndStructureHandle);
                    bw.Write(pipe.HORType);
                    bw.Write(pipe.PSEType);
                    bw.Write(pipe.FlowDirection);
                    bw.Write(pipe.FlowDirectionMethod);
                    bw.Write(pipe.CrossSectionalShape);
                    // In single mode every double is cast to float before writing; for example 0.1
                    // is stored as the nearest float and reads back as 0.100000001490116, and
                    // doubles beyond float range become infinity.
                    if (doublePrecision)
                    {
                        bw.Write(pipe.StartPoint.X);
                        bw.Write(pipe.StartPoint.Y);
                        bw.Write(pipe.StartPoint.Z);
                        bw.Write(pipe.EndPoint.X);
                        bw.Write(pipe.EndPoint.Y);
                        bw.Write(pipe.EndPoint.Z);
                        bw.Write(pipe.Bearing);
                        bw.Write(pipe.Radius);
                        bw.Write(pipe.Slope);
                        bw.Write(pipe.InnerDiameterOrWidth);
                        bw.Write(pipe.InnerHeight);
                        bw.Write(pipe.OuterDiameterOrWidth);
                        bw.Write(pipe.OuterHeight);
                        bw.Write(pipe.MinimumCover);
                        bw.Write(pipe.MaximumCover);
                        bw.Write(pipe.Length2DCenterToCenter);
                        bw.Write(pipe.Length3DCenterToCenter);
                        bw.Write(pipe.Length2DToInsideEdge);
                        bw.Write(pipe.Length3DToInsideEdge);
                    }
                    else
                    {
                        bw.Write((float) pipe.StartPoint.X);
                        bw.Write((float) pipe.StartPoint.Y);
                        bw.Write((float) pipe.StartPoint.Z);
                        bw.Write((float) pipe.EndPoint.X);
                        bw.Write((float) pipe.EndPoint.Y);
                        bw.Write((float) pipe.EndPoint.Z);
                        bw.Write((float) pipe.Bearing);
                        bw.Write((float) pipe.Radius);
                        bw.Write((float) pipe.Slope);
                        bw.Write((float) pipe.InnerDiameterOrWidth);
                        bw.Write((float) pipe.InnerHeight);
                        bw.Write((float) pipe.OuterDiameterOrWidth);
                        bw.Write((float) pipe.OuterHeight);
                        bw.Write((float) pipe.MinimumCover);
                        bw.Write((float) pipe.MaximumCover);
                        bw.Write((float) pipe.Length2DCenterToCenter);
                        bw.Write((float) pipe.Length3DCenterToCenter);
                        bw.Write((float) pipe.Length2DToInsideEdge);
                        bw.Write((float) pipe.Length3DToInsideEdge);
                    }
                }
                // Structures follow all pipes with no separator, mirroring the read loop.
                foreach (var structure in _structures)
                {
                    VesperFormat.WriteBinString(bw, structure.Name);
                    VesperFormat.WriteBinString(bw, structure.DisplayName);
                    VesperFormat.WriteBinString(bw, structure.NetworkName);
                    VesperFormat.WriteBinString(bw, structure.NetworkId);
                    VesperFormat.WriteBinString(bw, structure.Cover);
                    VesperFormat.WriteBinString(bw, structure.Frame);
                    VesperFormat.WriteBinString(bw, structure.Grate);
                    VesperFormat.WriteBinString(bw, structure.Material);
                    VesperFormat.WriteBinString(bw, structure.PartDefId);
                    VesperFormat.WriteBinString(bw, structure.PartDescription);
                    VesperFormat.WriteBinString(bw, structure.PartSizeName);
                    VesperFormat.WriteBinString(bw, structure.PartSubType);
                    bw.Write(structure.BoundingShape);
                    bw.Write(structure.ConnectedPartCount);
                    bw.Write(structure.ConnectedPipesCount);
                    bw.Write(structure.PartType);
                    if (doublePrecision)
                    {
                        bw.Write(structure.Position.X);
                        bw.Write(structure.Position.Y);
                        bw.Write(structure.Position.Z);
                        bw.Write(structure.Rotation);
                        bw.Write(structure.Height);
                        bw.Write(structure.FrameHeight);
                        bw.Write(structure.FrameDiameter);
                        bw.Write(structure.WallThickness);
                        bw.Write(structure.FloorThickness);
                        bw.Write(structure.ConeHeight);
                        bw.Write(structure.RimElevation);
                        bw.Write(structure.RimToSumpHeight);
                        bw.Write(structure.SumpDepth);
                        bw.Write(structure.SumpElevation);
                        bw.Write(structure.BarrelPipeClearance);
                        bw.Write(structure.DiameterOrWidth);
                        bw.Write(structure.InnerDiameterOrWidth);
                        bw.Write(structure.Length);
                        bw.Write(structure.InnerLength);
                    }
                    else
                    {
                        bw.Write((float) structure.Position.X);
                        bw.Write((float) structure.Position.Y);
                        bw.Write((float) structure.Position.Z);
                        bw.Write((float) structure.Rotation);
                        bw.Write((float) structure.Height);
                        bw.Write((float) structure.FrameHeight);
                        bw.Write((float) structure.FrameDiameter);
                        bw.Write((float) structure.WallThickness);
                        bw.Write((float) structure.FloorThickness);
                        bw.Write((float) structure.ConeHeight);
                        bw.Write((float) structure.RimElevation);
                        bw.Write((float) structure.RimToSumpHeight);
                        bw.Write((float) structure.SumpDepth);
                        bw.Write((float) structure.SumpElevation);
                        bw.Write((float) structure.BarrelPipeClearance);
                        bw.Write((float) structure.DiameterOrWidth);
                        bw.Write((float) structure.InnerDiameterOrWidth);
                        bw.Write((float) structure.Length);
                        bw.Write((float) structure.InnerLength);
                    }
                }


                // Children are written inside this chunk, before its length is finalized, using
                // this chunk's precision flag.
                for (var i = 0; i < Elements.Count; i++)
                {
                    Elements[i].Write(bw, doublePrecision);
                }

                // Runs after the children are written, so whatever it records for the chunk is
                // computed with them already in the stream; it takes the head position saved
                // earlier.
                VesperFormat.WriteChunkLength(bw, doublePrecision, tellPos);
            }
            catch (Exception e)
            {
                // Wraps any failure the same way Read does, using the writing-error template.
                throw new VesperException(
                    string.Format(CultureInfo.InvariantCulture, Localizer.Get("ExceptionWritingElement"), ElementType),
                    e,
                    VesperExceptionReason.FileIO);
            }

            // Set only after a successful write; FilePosition is updated here too, so a failed
            // write leaves the previous FilePosition in place.
            IsWritten = true;
            FilePosition = tellPos;
        }

        /// <summary>
        ///   Clear all data of this Vesper element
        /// </summary>
        /// <param name="initialize">
        ///   True if the data elements of the Vesper element should be cleared too
        /// </param>
        /// <param name="removeElements">
        ///   True if all sub vesper elements should be removed too
        /// </param>
        public override void Clear(bool initialize, bool removeElements)
        {
            // The lists are emptied on every call, whatever the flags; only the header strings
            // depend on initialize.
            _pipes.Clear();
            _structures.Clear();
            // Base clearing runs before the strings are reset; removeElements is used only by the
            // base class call.
            base.Clear(initialize, removeElements);

            if (initialize)
            {
                // Resets Name, Description and Handle to empty strings.
                Initialize();
            }
        }

        /// <summary>
        ///   Get a string representation of the element
        /// </summary>
        /// <returns>
        ///   string that represents the vesper element
        /// </returns>
        public override string AsString()
        {
            // Starts with the base class text, then the header fields, the two counts, one block
            // per pipe and one per structure.
            var builder = new StringBuilder();
            builder.Append(base.AsString());

            // CurrentCulture governs number formatting, so a slope of 1.5 prints as 1,5 under a
            // culture that uses a comma decimal separator; lines end in a bare newline character
            // on every platform.
            builder.AppendFormat(CultureInfo.CurrentCulture, "Name : {0}\n", Name);
            builder.AppendFormat(CultureInfo.CurrentCulture, "Handle : {0}\n", Handle);
            builder.AppendFormat(CultureInfo.CurrentCulture, "Description : {0}\n", Description);
            builder.AppendFormat(CultureInfo.CurrentCulture, "Number of Pipes : {0}\n", _pipes.Count);
            builder.AppendFormat(CultureInfo.CurrentCulture, "Number of Structures : {0}\n", _structures.Count);

            // Pipe blocks start with the index in brackets, e.g. "Pipe [0] Name : ...", and their
            // detail lines are indented by two spaces.
            for (var i = 0; i < _pipes.Count; i++)
            {
                builder.AppendFormat(CultureInfo.CurrentCulture, "Pipe [{0}] Name : {1}, Description : {2}\n", i,
                                     _pipes[i].Name, _pipes[i].Description);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  DisplayName : {0}\n", _pipes[i].DisplayName);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  PartDescription : {0}\n",
                                     _pipes[i].PartDescription);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  PartSizeName : {0}\n", _pipes[i].PartSizeName);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  PartSubType : {0}\n", _pipes[i].PartSubType);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  StartStructureHandle : {0}\n",
                                     _pipes[i].StartStructureHandle);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  EndStructureHandle : {0}\n",
                                     _pipes[i].EndStructureHandle);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  HORType : {0}\n", _pipes[i].HORType);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  PSEType : {0}\n", _pipes[i].PSEType);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  FlowDirection : {0}\n", _pipes[i].FlowDirection);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  FlowDirectionMethod : {0}\n",
                                     _pipes[i].FlowDirectionMethod);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  CrossSectionalShape : {0}\n",
                                     _pipes[i].CrossSectionalShape);
                // Points are printed through Vec3D's own string form.
                builder.AppendFormat(CultureInfo.CurrentCulture, "  StartPoint : {0}\n",
                                     _pipes[i].StartPoint);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  EndPoint : {0}\n",
                                     _pipes[i].EndPoint);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  Bearing : {0}\n", _pipes[i].Bearing);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  Radius : {0}\n", _pipes[i].Radius);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  Slope : {0}\n", _pipes[i].Slope);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  InnerDiameterOrWidth : {0}\n",
                                     _pipes[i].InnerDiameterOrWidth);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  InnerHeight : {0}\n", _pipes[i].InnerHeight);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  OuterDiameterOrWidth : {0}\n",
                                     _pipes[i].OuterDiameterOrWidth);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  OuterHeight : {0}\n", _pipes[i].OuterHeight);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  MinimumCover : {0}\n", _pipes[i].MinimumCover);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  MaximumCover : {0}\n", _pipes[i].MaximumCover);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  Length2DCenterToCenter : {0}\n",
                                     _pipes[i].Length2DCenterToCenter);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  Length3DCenterToCenter : {0}\n",
                                     _pipes[i].Length3DCenterToCenter);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  Length2DToInsideEdge : {0}\n",
                                     _pipes[i].Length2DToInsideEdge);
                builder.AppendFormat(CultureInfo.CurrentCulture, "  Length3DToInsideEdge : {0}\n",
                                     _pipes[i].Length3DToInsideEdge);
            }
            // Structure detail lines are indented by one space and appear in a different order
            // from the stream layout; BoundingShape comes second here but after the twelve strings
            // in the stream.
            for (var i = 0; i < _structures.Count; i++) {
            
                builder.AppendFormat(CultureInfo.CurrentCulture, "Struct [{0}] Name : {1}\n", i,
                    _structures[i].Name);
                builder.AppendFormat(CultureInfo.CurrentCulture, " BoundingShape : {0}\n",
                    _structures[i].BoundingShape);
                builder.AppendFormat(CultureInfo.CurrentCulture, " Cover : {0}\n", _structures[i].Cover);
                builder.AppendFormat(CultureInfo.CurrentCulture, " Frame : {0}\n", _structures[i].Frame);
                builder.AppendFormat(CultureInfo.CurrentCulture, " Grate : {0}\n", _structures[i].Grate);
                builder.AppendFormat(CultureInfo.CurrentCulture, " ConnectedPartCount : {0}\n",
                    _structures[i].ConnectedPartCount);
                builder.AppendFormat(CultureInfo.CurrentCulture, " ConnectedPipesCount : {0}\n",
                    _structures[i].ConnectedPipesCount);
                builder.AppendFormat(CultureInfo.CurrentCulture, " NetworkId : {0}\n", _structures[i].NetworkId);
                builder.AppendFormat(CultureInfo.CurrentCulture, " NetworkName : {0}\n", _structures[i].NetworkName);
                builder.AppendFormat(CultureInfo.CurrentCulture, " DisplayName : {0}\n",
                    _structures[i].DisplayName);
                builder.AppendFormat(CultureInfo.CurrentCulture, " Material : {0}\n", _structures[i].Material);
                builder.AppendFormat(CultureInfo.CurrentCulture, " PartDefId : {0}\n", _structures[i].PartDefId);
                builder.AppendFormat(CultureInfo.CurrentCulture, " PartDescription : {0}\n",
                    _structures[i].PartDescription);
                builder.AppendFormat(CultureInfo.CurrentCulture, " PartSizeName : {0}\n",
                    _structures[i].PartSizeName);
                builder.AppendFormat(CultureInfo.CurrentCulture, " PartSubType : {0}\n",
                    _structures[i].PartSubType);
                builder.AppendFormat(CultureInfo.CurrentCulture, " PartType : {0}\n", _structures[i].PartType);
                builder.AppendFormat(CultureInfo.CurrentCulture, " Position : {0}\n",
                                                     _structures[i].Position);
                builder.AppendFormat(CultureInfo.CurrentCulture, " Rotation : {0}\n", _structures[i].Rotation);
                builder.AppendFormat(CultureInfo.CurrentCulture, " Height : {0}\n", _structures[i].Height);
                builder.AppendFormat(CultureInfo.CurrentCulture, " FrameHeight : {0}\n", _structures[i].FrameHeight);
                builder.AppendFormat(CultureInfo.CurrentCulture, " FrameDiameter : {0}\n",
                    _structures[i].FrameDiameter);
                builder.AppendFormat(CultureInfo.CurrentCulture, " WallThickness : {0}\n",
                    _structures[i].WallThickness);
                builder.AppendFormat(CultureInfo.CurrentCulture, " FloorThickness : {0}\n",
                    _structures[i].FloorThickness);
                builder.AppendFormat(CultureInfo.CurrentCulture, " ConeHeight : {0}\n", _structures[i].ConeHeight);
                builder.AppendFormat(CultureInfo.CurrentCulture, " RimElevation : {0}\n",
                    _structures[i].RimElevation);
                builder.AppendFormat(CultureInfo.CurrentCulture, " RimToSumpHeight : {0}\n",
                    _structures[i].RimToSumpHeight);
                builder.AppendFormat(CultureInfo.CurrentCulture, " SumpDepth : {0}\n",
                    _structures[i].SumpDepth);
                builder.AppendFormat(CultureInfo.CurrentCulture, " SumpElevation : {0}\n",
                    _structures[i].SumpElevation);
                builder.AppendFormat(CultureInfo.CurrentCulture, " BarrelPipeClearance : {0}\n",
                    _structures[i].BarrelPipeClearance);
                builder.AppendFormat(CultureInfo.CurrentCulture, " DiameterOrWidth : {0}\n",
                    _structures[i].DiameterOrWidth);
                builder.AppendFormat(CultureInfo.CurrentCulture, " InnerDiameterOrWidth : {0}\n",
                    _structures[i].InnerDiameterOrWidth);
                builder.AppendFormat(CultureInfo.CurrentCulture, " Length : {0}\n", _structures[i].Length);
                builder.AppendFormat(CultureInfo.CurrentCulture, " InnerLength : {0}\n",
                    _structures[i].InnerLength);
            }
            return builder.ToString();
        }

        #endregion
    }
}

using System;
using System.IO;
using System.Text;

namespace Autodesk.CALNORO.Data.Mx
{
    /// <summary>
    /// Reads an MX model file into <c>Data</c>: the model directory, each model's string index
    /// and, when <c>KeepDataInMemory</c> is set, every string's records.
    /// <para>
    /// The file is a run of 2016-byte chunks numbered from 1 (chunk n starts at byte
    /// 2016 * (n - 1)); the first 2000 bytes of a chunk are payload and the last 16 are unused.
    /// The record layout inside the data chunks is the one the element readers read. The
    /// directory and the string index are laid out as follows (little-endian, text is ASCII
    /// padded with spaces or zeros):
    /// </para>
    /// <para>
    /// Chunk 1, the model directory: 8 bytes "MXMODELS", int32 model count (0 to 55), then 36
    /// bytes per model: name (28 bytes), int32 number of the model's first string index chunk,
    /// int32 time stamp.
    /// </para>
    /// <para>
    /// String index chunk: int32 number of entries in this chunk (0 to 45), int32 number of the
    /// next string index chunk of the model (0 for none), then 44 bytes per string: name (16
    /// bytes), sub-reference (4 bytes), int32 type code, int32 record count, int32 number of
    /// the first data chunk, int32 data offset (one-based, in 4-byte words), double contour
    /// level. The type code is 100 * <c>MxElementType</c> value + fields per record, e.g. 403
    /// for a point string and 2306 for a text string with 6 fields.
    /// </para>
    /// </summary>
    public class MxReader : IDisposable
    {
        public const string Signature = "MXMODELS";

        private const int ChunkSize = 2016;
        private const int PayloadSize = 2000;
        private const int ModelEntrySize = 36;
        private const int StringEntrySize = 44;
        private const int MaxModels = (PayloadSize - 12) / ModelEntrySize;
        private const int MaxStringsPerChunk = (PayloadSize - 8) / StringEntrySize;

        private readonly MxData _data = new MxData();

        public string FileName { get; set; }

        public MxBuildTarget BuildTarget { get; set; }

        public bool KeepDataInMemory { get; set; }

        public bool IgnoreDuplicateStrings { get; set; }

        public bool SkipNullTriangles { get; set; }

        public bool SkipAdjoiningTriangleData { get; set; }

        public bool SkipPointLabelReferences { get; set; }

        public bool OptimizedTriangleReading { get; set; }

        public MxData Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Replaces Data with the content of FileName and returns the number of bytes read: the
        /// directory and index chunks plus 8 bytes per field of every string read. Throws
        /// <c>MxException</c> when the file does not start with the MX model directory.
        /// </summary>
        public long ReadContent()
        {
            _data.Clear();

            long bytesRead = 0;

            using (var fileStream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var fileReader = new BinaryReader(fileStream, Encoding.ASCII))
            {
                if (fileStream.Length < ChunkSize)
                    throw new MxException(Localizer.GetString("ExceptionNotMxFile"), MxErrorReason.MxReader);

                if (ReadText(fileReader, Signature.Length) != Signature)
                    throw new MxException(Localizer.GetString("ExceptionNotMxFile"), MxErrorReason.MxReader);

                var modelCount = fileReader.ReadInt32();
                if (modelCount < 0 || modelCount > MaxModels)
                    throw new MxException(Localizer.GetString("ExceptionNotMxFile"), MxErrorReason.MxReader);

                bytesRead += ChunkSize;

                for (var i = 0; i < modelCount; i++)
                {
                    long entryOffset = 12 + i * ModelEntrySize;
                    fileStream.Seek(entryOffset, SeekOrigin.Begin);

                    var name = ReadText(fileReader, 28);
                    var indexChunk = fileReader.ReadInt32();
                    var timeStamp = fileReader.ReadInt32();

                    var model = new MxModel(name, 1, indexChunk, timeStamp, entryOffset);
                    bytesRead += ScanStringIndex(fileStream, fileReader, model);
                    model.ValidateScannedData();

                    _data.AddModel(model);
                }

                if (KeepDataInMemory)
                {
                    for (var i = 0; i < _data.ModelCount; i++)
                        bytesRead += ReadModelData(fileStream, fileReader, _data[i]);
                }
            }

            return bytesRead;
        }

        /// <summary>
        /// Follows the model's chain of string index chunks and adds one element per entry;
        /// returns the bytes of the chunks read.
        /// </summary>
        private long ScanStringIndex(FileStream fileStream, BinaryReader fileReader, MxModel model)
        {
            long bytesRead = 0;
            var chunkNumber = model.StringIndexChunkNumber;

            while (chunkNumber > 0)
            {
                long chunkOffset = (long)ChunkSize * (chunkNumber - 1);
                if (chunkOffset + ChunkSize > fileStream.Length)
                    throw new MxException(Localizer.GetString("ExceptionNotMxFile"), MxErrorReason.MxReader);

                fileStream.Seek(chunkOffset, SeekOrigin.Begin);
                var entryCount = fileReader.ReadInt32();
                var nextChunk = fileReader.ReadInt32();
                // A chunk that points at itself or back to the directory would loop forever.
                if (entryCount < 0 || entryCount > MaxStringsPerChunk || nextChunk == chunkNumber || nextChunk == 1)
                    throw new MxException(Localizer.GetString("ExceptionNotMxFile"), MxErrorReason.MxReader);

                bytesRead += ChunkSize;

                for (var i = 0; i < entryCount; i++)
                {
                    long entryOffset = chunkOffset + 8 + i * StringEntrySize;
                    fileStream.Seek(entryOffset, SeekOrigin.Begin);

                    var name = ReadText(fileReader, 16);
                    var subReference = ReadText(fileReader, 4);
                    var typeCode = fileReader.ReadInt32();
                    var numRecords = fileReader.ReadInt32();
                    var dataChunk = fileReader.ReadInt32();
                    var dataOffset = fileReader.ReadInt32();
                    var contourLevel = fileReader.ReadDouble();

                    if (IgnoreDuplicateStrings && model.IsElementDuplicate(name))
                        continue;

                    model.AddElement(CreateElement(name, subReference, typeCode, numRecords, chunkNumber, dataChunk, dataOffset, entryOffset, contourLevel));
                }

                chunkNumber = nextChunk;
            }

            return bytesRead;
        }

        /// <summary>
        /// Creates the element class for the kind in the type code; an unknown kind gives an
        /// invalid <c>MxUndefinedString</c>.
        /// </summary>
        private static MxElement CreateElement(string name, string subReference, int typeCode, int numRecords, int ownerChunk, int dataChunk, int dataOffset, long fileOffset, double contourLevel)
        {
            switch ((MxElementType)(typeCode / 100))
            {
                case MxElementType.MXContourString:
                    return new MxContourString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, contourLevel);
                case MxElementType.MXOsppString:
                    return new MxOsppString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXFeatureString:
                    return new MxFeatureString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXPointString:
                    return new MxPointString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXSurveyStationString:
                    return new MxSurveyStationString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXSurveyObservationString:
                    return new MxSurveyObservationString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXSurveyObjectString:
                    return new MxSurveyObjectString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXCrossSectionString:
                    return new MxCrossSectionString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXInterfaceString:
                    return new MxInterfaceString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXLongSectionString:
                    return new MxLongSectionString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXMasterString:
                    return new MxMasterString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXAreaString:
                    return new MxAreaString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXCadastreString:
                    return new MxCadastreString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXEndAreaString:
                    return new MxEndAreaString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXMassHaulString:
                    return new MxMassHaulString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXSchemeVolumeString:
                    return new MxSchemeVolumeString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXVisibilityString:
                    return new MxVisibilityString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXVolumeString:
                    return new MxVolumeString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXGeometryString:
                    return new MxGeometryString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                case MxElementType.MXDrainageInletString:
                    return new MxDrainageInletString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset);
                case MxElementType.MXDrainagePipeString:
                    return new MxDrainagePipeString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset);
                case MxElementType.MXDrainageManholeString:
                    return new MxDrainageManholeString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset);
                case MxElementType.MXTextString:
                    return new MxTextString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset) { SubReference = subReference };
                case MxElementType.MXTriangleString:
                    return new MxTriangulation(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset, subReference);
                default:
                    return new MxUndefinedString(name, typeCode, numRecords, ownerChunk, dataChunk, dataOffset, fileOffset) { SubReference = subReference };
            }
        }

        /// <summary>
        /// Reads the records of every valid, supported element of the model. An element whose
        /// data lies outside the file keeps IsValidRead false and the error in ErrorCondition.
        /// </summary>
        private long ReadModelData(FileStream fileStream, BinaryReader fileReader, MxModel model)
        {
            long bytesRead = 0;

            for (var i = 0; i < model.ElementCount; i++)
            {
                var element = model[i];
                if (!element.IsValid || !element.IsSupported)
                    continue;

                try
                {
                    if (element.ElementType == MxElementType.MXTriangleString)
                    {
                        element.IsValidRead = OptimizedTriangleReading
                            ? element.ReadOptimized(fileStream, fileReader, SkipNullTriangles, SkipPointLabelReferences, SkipAdjoiningTriangleData, TriangulationProgress)
                            : element.Read(fileStream, fileReader, SkipNullTriangles, SkipPointLabelReferences, SkipAdjoiningTriangleData, TriangulationProgress);
                    }
                    else
                    {
                        element.IsValidRead = element.Read(fileStream, fileReader);
                    }
                }
                catch (IOException e)
                {
                    element.Clear(false);
                    element.IsValidRead = false;
                    element.ErrorCondition = e.Message;
                    continue;
                }

                bytesRead += 8L * element.NumRecords * element.Dimension;
            }

            return bytesRead;
        }

        /// <summary>
        /// The triangulation readers call their progress delegate without a null check; the
        /// reader reports no progress of its own.
        /// </summary>
        private static void TriangulationProgress(string elementName, int currentPoints, int totalPoints)
        {
        }

        private static string ReadText(BinaryReader fileReader, int length)
        {
            return Encoding.ASCII.GetString(fileReader.ReadBytes(length)).TrimEnd('\0', ' ');
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                _data.Clear();
        }
    }
}

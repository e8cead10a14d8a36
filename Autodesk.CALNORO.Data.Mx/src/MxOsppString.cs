using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;
namespace Autodesk.CALNORO.Data.Mx
{
     /// <summary>
     /// Defines an OSPP string element that contains XY coordinates.
     /// </summary>
     public class MxOsppString : MxElement
     {
          #region Fields

          /// <summary>
          /// List of Vec2Ds.
          /// </summary>
          private readonly List<Vec2D> _records = new List<Vec2D>();

          #endregion

          #region Properties

          /// <summary>
          /// Retrieves the <c>MxElementType</c> of the <c>MxElement</c>.
          /// </summary>
          /// <seealso cref="MxElementType"/>
          public override MxElementType ElementType { get { return MxElementType.MXOsppString; } }

          /// <summary>
          /// Indicates if the <c>MxElement</c> is supported by this libary.
          /// </summary>
          /// <seealso cref="Boolean"/>
          public override Boolean IsSupported { get { return true; } }

          /// <summary>
          /// Indicates the number of records.
          /// </summary>
          /// <seealso cref="Int32"/>
          public override Int32 RecordCount { get { return _records.Count; } }

          /// <summary>
          /// Indicates whether this <c>MxOsppString</c> is closed or not.
          /// </summary>
          /// <seealso cref="Boolean"/>
          public override Boolean IsClosed
          {
               get
               {
                    // Any discontinuity start rules out a closed string. An empty string is never
                    // closed.
                    if (_records.Count == 0 || LocalDiscontinuityCount != 0)
                         return false;
                    // The string is closed when the first and last points are equal. A
                    // single-point string therefore counts as closed.
                    return _records[0] == _records[_records.Count - 1];
               }
          }

          /// <summary>
          /// Returns a <c>Boundary</c> object defining the element.
          /// </summary>
          /// <seealso cref="Boundary"/>
          public override Boundary Boundary2D
          {
               get
               {
                    if (_records.Count == 0)
                         return null;
                    var result = new Boundary();
                    foreach (var v in _records)
                         result.Apply(v.AbsXAbsY);
                    return result;
               }
          }

          /// <summary>
          /// Indexer provides elements of string in a read-only manner.
          /// </summary>
          public Vec2D this[Int32 index]
          {
               get
               {
                    if (index >= _records.Count || index < 0)
                         throw new MxException(Localizer.GetString("ExceptionRecordIndexOutOfBounds"), MxErrorReason.MxElement, this);
                    return _records[index];
               }
          }

          #endregion

          #region Constructors
          /// <summary>
          /// Initializes a new instance of the <c>MxOsppString</c> class with default settings.
          /// </summary>
          public MxOsppString()
          {
               Dimension = 3;
          }

          /// <summary>
          /// Initializes a new instance of the <c>MxOsppString</c> class with the specified parameters.
          /// </summary>
          public MxOsppString(String name, Int32 typeCode, Int32 numRecords, Int32 ownerChunkNumber, Int32 dataChunkNumber, Int32 dataOffset, Int64 fileOffset, String subReference)
          : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
          {
               SubReference = subReference;
               Dimension = 3;
          }
          #endregion

          #region Methods

          /// <summary>
          /// Clears internal lists of the element.
          /// </summary>
          /// <seealso cref="IDisposable"/>
          /// <param name="clearListItems">Clear items stored in the list.</param>
          public override void Clear(Boolean clearListItems)
          {
               _records.Clear();
               base.Clear(clearListItems);
          }

          /// <summary>
          /// Read data values from the corresponding data chunk.
          /// </summary>
          /// <seealso cref="MxFile.Read"/>
          /// <param name="fileStream"><c>FileStream</c> opened at the current <c>MxElement</c> location.</param>
          /// <param name="fileReader"><c>BinaryReader</c> opened at the current <c>MxElement</c> location.</param>
          public override Boolean Read(FileStream fileStream, BinaryReader fileReader)
          {
               Clear(false);

               // Three doubles are allotted per record, although only X and Y are kept.
               var exactReadSize = (Int64)NumRecords * (Int64)Dimension;
               var chunkToRead = DataChunkNumber - 1;
               // Chunks are 2016 bytes apart, and chunk numbers are one-based. DataChunkNumber 2
               // seeks to byte 2016.
               var dataChunkOffset = 2016 * (Int64)chunkToRead;
               // DataOffset counts 4-byte words from one. A DataOffset of 5 gives a 16-byte start,
               // leaving (2000 - 16) / 8 = 248 doubles in the first payload.
               var bytesToReadFromStart = 4 * (DataOffset - 1);
               var doubleChunkSize = (2000 - bytesToReadFromStart) / 8;
               var doesSpanMultipleChunks = false;

               // The multi-chunk path is needed as soon as the doubles required exceed what
               // remains after the offset in the first payload.
               if (exactReadSize > doubleChunkSize)
                    doesSpanMultipleChunks = true;

               // Calculate the initial seek to place the FileStream at the top of the data chunk payload for this element.
               var bytesToSeek = dataChunkOffset + bytesToReadFromStart;
               fileStream.Seek(bytesToSeek, SeekOrigin.Begin);

               if (!doesSpanMultipleChunks)
               {
                    // Due to the data aligning, the number of coordinate doubles to a payload is equal to the chunk, so don't perform a loop.

                    for (var i = 0; i < NumRecords; i++)
                    {
                         // Arguments are evaluated left to right, so the first double read is X
                         // and the second is Y.
                         _records.Add(new Vec2D(fileReader.ReadDouble(), fileReader.ReadDouble()));
                         // The third double of the record is read and dropped to stay aligned.
                         fileReader.ReadDouble();
                    }
               }
               else
               {
                    // Need to perform more complex reading across chunks.

                    var values = new List<Double>(Dimension);
                    Int64 totalRead = 0;
                    // Counts doubles within the current record and carries over when a record
                    // straddles two chunks.
                    var chunkRead = 0;
                    Int32 readCount;

                    while (true)
                    {
                         // Read complete doubles that fit in this chunk, but don't read more than required.
                         for (var i = 0; i < doubleChunkSize; i++)
                         {
                              values.Add(fileReader.ReadDouble());
                              chunkRead++;
                              totalRead++;

                              // Each record takes Dimension (3) doubles. Only the first two are
                              // used, so the third is read and dropped to stay aligned with the
                              // next record.
                              if (chunkRead == Dimension)
                              {
                                   // We read all the doubles required for this record.
                                   _records.Add(new Vec2D(values[0], values[1]));
                                   values.Clear();
                                   chunkRead = 0;
                              }
                         }

                         // Conditions to jump out of the loop once all the data has been read.
                         if (totalRead == exactReadSize)
                              break;

                         // Set up the next chunk to read from, need to use the seek command again.
                         chunkToRead += 1;
                         // A continuation starts at byte 0 of the next chunk's payload. The 16
                         // bytes after each 2000-byte payload are never read.
                         bytesToSeek = 2016 * chunkToRead;
                         fileStream.Seek(bytesToSeek, SeekOrigin.Begin);

                         // A full payload is at most 250 doubles. The final chunk reads only what
                         // remains, so no bytes beyond the element are consumed.
                         readCount = 250;
                         if (exactReadSize - totalRead <= 250)
                              readCount = (Int32)(exactReadSize - totalRead);
                         doubleChunkSize = readCount;
                    }
               }
               // Discontinuities must be rebuilt after loading, because IsClosed and CanBuild
               // depend on LocalDiscontinuityCount.
               CreateDiscontinuities();
               IsValidRead = true;
               return IsValidRead;
          }

          /// <summary>
          /// This marks each record with its break type from its signed X and Y, and counts the
          /// Start markers. With no records the count and array are left unchanged.
          /// </summary>
          private void CreateDiscontinuities()
          {
               if (_records.Count == 0)
                    return;

               LocalDiscontinuityCount = 0;
               LocalDiscontinuities = new MxDiscontinuity[_records.Count];

               for (var i = 0; i < _records.Count; i++)
               {
                    LocalDiscontinuities[i] = Conversion.GetMxDiscontinuityType(_records[i].X, _records[i].Y);
                    if (LocalDiscontinuities[i] == MxDiscontinuity.Start)
                         LocalDiscontinuityCount++;
               }
          }

          /// <summary>
          /// Get an X, Y coordinate of a segment.
          /// </summary>
          /// <param name="index"><c>Int32</c> index of the <c>MxElement</c>.</param>
          public override Vec3D GetCoordinate(Int32 index)
          {
               // This element has no height, so Z is always 0.
               return new Vec3D(_records[index].X, _records[index].Y, 0);
          }

          /// <summary>
          /// Get an absolute X, Y coordinate of a segment.
          /// </summary>
          /// <param name="index"><c>Int32</c> index of the <c>MxElement</c>.</param>
          public override Vec3D GetAbsCoordinate(Int32 index)
          {
               return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y), 0);
          }

          /// <summary>
          /// Get an absolute X, Y coordinate of a segment. The Z coordinate is set as specified using the default.
          /// </summary>
          /// <param name="index"><c>Int32</c> index of the <c>MxElement</c>.</param>
          /// <param name="defaultZ"><c>Double</c> to assign to the Z coordinate.</param>
          public override Vec3D GetAbsCoordinate(Int32 index, Double defaultZ)
          {
               // Every Z becomes defaultZ, because the element has no stored height to keep.
               return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y), defaultZ);
          }

          /// <summary>
          /// Get a double array of X, Y, Z coordinates of the element.
          /// </summary>
          public override Double[] GetCoordinateArray()
          {
               // For a closed string the repeated final point is dropped, so the array lists each
               // vertex once. For example, 5 records give 4 triples, and a single closed point
               // gives an empty array.
               var recordSize = _records.Count;
               if (IsClosed)
                    recordSize--;
               var arr = new Double[recordSize * 3];
               for (int i = 0, j = 0; i < recordSize; i++)
               {
                    arr[j] = _records[i].X;
                    arr[j + 1] = _records[i].Y;
                    arr[j + 2] = 0d;
                    j += 3;
               }
               return arr;
          }

          /// <summary>
          /// Get a double array of X, Y, Z coordinates of the element. All Z values are set to the default value.
          /// </summary>
          /// <param name="defaultZ"><c>Double</c> to assign to all Z coordinates.</param>
          public override Double[] GetCoordinateArray(Double defaultZ)
          {
               var recordSize = _records.Count;
               if (IsClosed)
                    recordSize--;
               var arr = new Double[recordSize * 3];
               for (int i = 0, j = 0; i < recordSize; i++)
               {
                    arr[j] = _records[i].X;
                    arr[j + 1] = _records[i].Y;
                    arr[j + 2] = defaultZ;
                    j += 3;
               }
               return arr;
          }

          /// <summary>
          /// Get a double array of absolute X, Y, Z coordinates of the element.
          /// </summary>
          public override Double[] GetAbsCoordinateArray()
          {
               var recordSize = _records.Count;
               if (IsClosed)
                    recordSize--;
               var arr = new Double[recordSize * 3];
               for (int i = 0, j = 0; i < recordSize; i++)
               {
                    arr[j] = Math.Abs(_records[i].X);
                    arr[j + 1] = Math.Abs(_records[i].Y);
                    arr[j + 2] = 0d;
                    j += 3;
               }
               return arr;
          }

          /// <summary>
          /// Get a double array of absolute X, Y, Z coordinates of the element. All Z values are set to the default value.
          /// </summary>
          /// <param name="defaultZ"><c>Double</c> to assign to all Z coordinates.</param>
          public override Double[] GetAbsCoordinateArray(Double defaultZ)
          {
               var recordSize = _records.Count;
               if (IsClosed)
                    recordSize--;
               var arr = new Double[recordSize * 3];
               for (int i = 0, j = 0; i < recordSize; i++)
               {
                    arr[j] = Math.Abs(_records[i].X);
                    arr[j + 1] = Math.Abs(_records[i].Y);
                    arr[j + 2] = defaultZ;
                    j += 3;
               }
               return arr;
          }

          /// <summary>
          /// Indicates if the element can be built as a <c>MicroStationElement</c> or <c>DGnElement</c>.
          /// </summary>
          /// <param name="target"><c>MxBuildTarget</c> of the intended <c>MicroStationElement</c> or <c>DGnElement</c>.</param>
          /// <seealso cref="Boolean"/>
          /// <seealso cref="MxBuildTarget"/>
          public override Boolean CanBuild(MxBuildTarget target)
          {
               // The record count passed here includes the repeated closing point, unlike the
               // arrays above.
               return CanBuildDiscontinuityString(target, _records.Count, IsClosed);
          }

          /// <summary>
          /// Adds an <c>Vec2D</c> record. 
          /// </summary>
          /// <param name="record"><c>Vec2D</c> to add.</param>
          /// <seealso cref="Int32"/>
          /// <seealso cref="Vec2D"/>
          /// <returns>The new record count.</returns>
          public Int32 AddRecord(Vec2D record)
          {
               // IsClosed reads the updated list straight away, but LocalDiscontinuities is
               // rebuilt only by Read.
               _records.Add(record);
               return _records.Count;
          }

          #endregion
     }
}

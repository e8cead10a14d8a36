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
     /// Defines a point string element that contains XYZ coordinates.
     /// </summary>
     public class MxPointString : MxElement
     {
          #region Fields

          /// <summary>
          /// List of Vec3s.
          /// </summary>
          private readonly List<Vec3D> _records = new List<Vec3D>();

          #endregion

          #region Properties

          /// <summary>
          /// Retrieves the <c>MxElementType</c> of the <c>MxElement</c>.
          /// </summary>
          /// <seealso cref="MxElementType"/>
          public override MxElementType ElementType { get { return MxElementType.MXPointString; } }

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
          /// Returns a <c>Boundary</c> object defining the element.
          /// </summary>
          /// <seealso cref="Boundary"/>
          public override Boundary Boundary2D
          {
               get
               {
                    // An empty string has no extent, so callers receive null rather than an empty
                    // boundary.
                    if (_records.Count == 0)
                         return null;
                    var result = new Boundary();
                    // The extent uses absolute X and Y, matching the absolute coordinate getters.
                    foreach (var record in _records)
                         result.Apply(record.AbsXAbsYRegularZ);
                    return result;
               }
          }

          /// <summary>
          /// Indexer provides elements of string in a read-only manner.
          /// </summary>
          public Vec3D this[Int32 index]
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
          /// Initializes a new instance of the <c>MxPointString</c> class with default settings.
          /// </summary>
          public MxPointString()
          {
               Dimension = 3;
          }

          /// <summary>
          /// Initializes a new instance of the <c>MxPointString</c> class with the specified parameters.
          /// </summary>
          public MxPointString(String name, Int32 typeCode, Int32 numRecords, Int32 ownerChunkNumber, Int32 dataChunkNumber, Int32 dataOffset, Int64 fileOffset, String subReference)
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

               // Three doubles are stored per point (X, Y, Z), widened to Int64 before multiplying
               // so the count cannot overflow.
               var exactReadSize = (Int64)NumRecords * (Int64)Dimension;
               var chunkToRead = DataChunkNumber - 1;
               // Chunks are 2016 bytes apart, and the chunk number is one-based.
               var dataChunkOffset = 2016 * (Int64)chunkToRead;
               // DataOffset is one-based in 4-byte words. A value of 1 means the payload start,
               // which leaves room for 2000 / 8 = 250 doubles.
               var bytesToReadFromStart = 4 * (DataOffset - 1);
               var doubleChunkSize = (2000 - bytesToReadFromStart) / 8;
               var doesSpanMultipleChunks = false;

               // The single-pass read is used only when all the points fit in what remains of the
               // first payload. For example, 83 points (249 doubles) fit from offset 1, but 84
               // points do not.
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
                         // Arguments are evaluated in order, so the three reads map to X, Y and Z.
                         _records.Add(new Vec3D(fileReader.ReadDouble(), fileReader.ReadDouble(), fileReader.ReadDouble()));
                    }
               }
               else
               {
                    // Need to perform more complex reading across chunks.

                    var values = new List<Double>(Dimension);
                    Int64 totalRead = 0;
                    // Counts doubles in the current point. A point can start in one chunk and end
                    // in the next, so the count carries across the seek.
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

                              if (chunkRead == Dimension)
                              {
                                   // We read all the doubles required for this record.
                                   _records.Add(new Vec3D(values[0], values[1], values[2]));
                                   values.Clear();
                                   chunkRead = 0;
                              }
                         }

                         // Conditions to jump out of the loop once all the data has been read.
                         if (totalRead == exactReadSize)
                              break;

                         // Set up the next chunk to read from, need to use the seek command again.
                         chunkToRead += 1;
                         // Continuation data begins at the start of the next 2016-byte chunk. The
                         // 16 bytes after each payload are skipped.
                         bytesToSeek = 2016 * (Int64)chunkToRead;
                         fileStream.Seek(bytesToSeek, SeekOrigin.Begin);

                         // A full payload gives 250 doubles. The final chunk reads only the
                         // remainder, so the total equals exactReadSize exactly.
                         readCount = 250;
                         if (exactReadSize - totalRead <= 250)
                              readCount = (Int32)(exactReadSize - totalRead);
                         doubleChunkSize = readCount;
                    }
               }
               // No discontinuities are built for point strings, so LocalDiscontinuities keeps
               // whatever state Clear left.
               IsValidRead = true;
               return IsValidRead;
          }

          /// <summary>
          /// Get an X, Y, Z coordinate of a segment.
          /// </summary>
          /// <param name="index"><c>Int32</c> index of the <c>MxElement</c>.</param>
          public override Vec3D GetCoordinate(Int32 index)
          {
               return _records[index];
          }

          /// <summary>
          /// Get an absolute X, Y, Z coordinate of a segment.
          /// </summary>
          /// <param name="index"><c>Int32</c> index of the <c>MxElement</c>.</param>
          public override Vec3D GetAbsCoordinate(Int32 index)
          {
               // X and Y are returned as absolute values. Z is returned unchanged.
               return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y), _records[index].Z);
          }

          /// <summary>
          /// Get an absolute X, Y, Z coordinate of a segment. The Z coordinate is set as specified using the default.
          /// </summary>
          /// <param name="index"><c>Int32</c> index of the <c>MxElement</c>.</param>
          /// <param name="defaultZ"><c>Double</c> to assign to the Z coordinate.</param>
          public override Vec3D GetAbsCoordinate(Int32 index, Double defaultZ)
          {
               var z = _records[index].Z;
               // Only the sentinel heights -999 and -999.9 are replaced by defaultZ. Real heights
               // are kept.
               if (z == -999d || z == -999.9)
                    z = defaultZ;
               return new Vec3D(Math.Abs(_records[index].X), Math.Abs(_records[index].Y), z);
          }

          /// <summary>
          /// Get a double array of X, Y, Z coordinates of the element.
          /// </summary>
          public override Double[] GetCoordinateArray()
          {
               // The result is X, Y, Z triples in record order. An empty string gives an empty
               // array.
               var arr = new Double[_records.Count * 3];
               for (int i = 0, j = 0; i < _records.Count; i++)
               {
                    arr[j] = _records[i].X;
                    arr[j + 1] = _records[i].Y;
                    arr[j + 2] = _records[i].Z;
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
               var arr = new Double[_records.Count * 3];
               for (int i = 0, j = 0; i < _records.Count; i++)
               {
                    var z = _records[i].Z;
                    if (z == -999d || z == -999.9)
                         z = defaultZ;

                    arr[j] = _records[i].X;
                    arr[j + 1] = _records[i].Y;
                    arr[j + 2] = z;
                    j += 3;
               }
               return arr;
          }

          /// <summary>
          /// Get a double array of absolute X, Y, Z coordinates of the element.
          /// </summary>
          public override Double[] GetAbsCoordinateArray()
          {
               var arr = new Double[_records.Count * 3];
               for (int i = 0, j = 0; i < _records.Count; i++)
               {
                    arr[j] = Math.Abs(_records[i].X);
                    arr[j + 1] = Math.Abs(_records[i].Y);
                    arr[j + 2] = _records[i].Z;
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
               var arr = new Double[_records.Count * 3];
               for (int i = 0, j = 0; i < _records.Count; i++)
               {
                    var z = _records[i].Z;
                    if (z == -999d || z == -999.9)
                         z = defaultZ;

                    arr[j] = Math.Abs(_records[i].X);
                    arr[j + 1] = Math.Abs(_records[i].Y);
                    arr[j + 2] = z;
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
               // Point strings are checked only on target and count. Break markers and closure
               // play no part.
               return CanBuildPointString(target, _records.Count);
          }

          /// <summary>
          /// Adds an <c>Vec3D</c> record. 
          /// </summary>
          /// <param name="record"><c>Vec3D</c> to add.</param>
          /// <seealso cref="Int32"/>
          /// <seealso cref="Vec3D"/>
          /// <returns>The new record count.</returns>
          public Int32 AddRecord(Vec3D record)
          {
               // Returns the count after adding, so the new point's index is this value minus 1.
               _records.Add(record);
               return _records.Count;
          }

          #endregion
     }
}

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
     /// Defines a horizontal string element that contains XYZ coordinates.
     /// </summary>
     public class MxMasterString : MxElement
     {
          #region Fields

          /// <summary>
          /// List of <c>MxMasterString</c> <see cref="Record"/>s.
          /// </summary>
          private readonly List<Record> _records = new List<Record>();

          #endregion

          #region Properties

          /// <summary>
          /// Retrieves the <c>MxElementType</c> of the <c>MxElement</c>.
          /// </summary>
          /// <seealso cref="MxElementType"/>
          public override MxElementType ElementType { get { return MxElementType.MXMasterString; } }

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
                    if (_records.Count == 0)
                         return null;
                    var result = new Boundary();
                    foreach (var record in _records)
                         result.Apply(record.Vector.AbsXAbsYRegularZ);
                    return result;
               }
          }

          /// <summary>
          /// Indexer provides elements of string in a read-only manner.
          /// </summary>
          public Record this[Int32 index]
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
          /// Initializes a new instance of the <c>MxMasterString</c> class with default settings.
          /// </summary>
          public MxMasterString()
          {
               Dimension = 6;
          }

          /// <summary>
          /// Initializes a new instance of the <c>MxMasterString</c> class with the specified parameters.
          /// </summary>
          public MxMasterString(String name, Int32 typeCode, Int32 numRecords, Int32 ownerChunkNumber, Int32 dataChunkNumber, Int32 dataOffset, Int64 fileOffset, String subReference)
               : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
          {
               SubReference = subReference;
               Dimension = 6;
          }

          #endregion

          #region Methods

          /// <summary>
          /// Clears internal lists of the element.
          /// </summary>
          /// <seealso cref="MxElement.Dispose"/>
          /// <param name="clearListItems"><c>Boolean</c> indicating if list items should be cleared.</param>
          public override void Clear(Boolean clearListItems)
          {
               _records.Clear();
               base.Clear(clearListItems);
          }

          /// <summary>
          /// Read data values from the corresponding data chunk.
          /// </summary>
          /// <seealso cref="MxFile.Read(String)"/>
          /// <param name="fileStream"><c>FileStream</c> opened at the current <c>MxElement</c> location.</param>
          /// <param name="fileReader"><c>BinaryReader</c> opened at the current <c>MxElement</c> location.</param>
          public override Boolean Read(FileStream fileStream, BinaryReader fileReader)
          {
               Clear(false);

               // Total number of doubles to read for this element, six per record. It is widened
               // to Int64 so a large record count cannot overflow Int32.
               var exactReadSize = (Int64)NumRecords * (Int64)Dimension;
               // DataChunkNumber is one-based, so it is converted to a zero-based chunk index for
               // the seek arithmetic.
               var chunkToRead = DataChunkNumber - 1;
               // Each chunk occupies 2016 bytes in the file, so chunk 3 (index 2) starts at byte
               // 4032.
               var dataChunkOffset = 2016 * (Int64)chunkToRead;
               // DataOffset is a one-based count of 4-byte words into the chunk payload. A
               // DataOffset of 1 starts at byte 0, and 201 starts at byte 800.
               var bytesToReadFromStart = 4 * (DataOffset - 1);
               // Each payload holds 2000 bytes, or 250 doubles. This is how many whole doubles
               // remain in the first chunk after the offset; a DataOffset of 201 leaves (2000 -
               // 800) / 8 = 150. Integer division drops any trailing partial double.
               var doubleChunkSize = (2000 - bytesToReadFromStart) / 8;
               var doesSpanMultipleChunks = false;

               // The single pass below reads straight through with no further seeks, so it is used
               // only when every double fits after the offset in the first chunk.
               if (exactReadSize > doubleChunkSize)
                    doesSpanMultipleChunks = true;

               var bytesToSeek = dataChunkOffset + bytesToReadFromStart;
               // Every read that follows depends on this absolute position. It is set before
               // either branch.
               fileStream.Seek(bytesToSeek, SeekOrigin.Begin);

               if (!doesSpanMultipleChunks)
               {
                    // In this branch all NumRecords * 6 doubles lie in one payload, so they are
                    // read in file order: X, Y, Z, chainage, bearing, radius.
                    for (var i = 0; i < NumRecords; i++)
                    {
                         var record = new Record
                         {
                              Vector =
                              {
                                   X = fileReader.ReadDouble(),
                                   Y = fileReader.ReadDouble(),
                                   Z = fileReader.ReadDouble()
                              },
                              Chainage = fileReader.ReadDouble(),
                              Bearing = fileReader.ReadDouble(),
                              HorizontalRadius = fileReader.ReadDouble()
                         };
                         _records.Add(record);
                    }
               }
               else
               {
                    // Collects the doubles of one record. A record may begin in one chunk and end
                    // in the next, so this list is kept across chunk boundaries.
                    var values = new List<Double>(Dimension);
                    Int64 totalRead = 0;
                    // Counts doubles read into the current record, not into the current chunk. It
                    // resets to zero each time a full record of six is built.
                    var chunkRead = 0;
                    Int32 readCount;

                    while (true)
                    {
                         // Read complete doubles that fit into this chunk, but don't read more than required.
                         for (var i = 0; i < doubleChunkSize; i++)
                         {
                              values.Add(fileReader.ReadDouble());
                              chunkRead++;
                              totalRead++;

                              // A record is built only once all six of its doubles are present. A
                              // partial record at the end of a chunk stays in values until the
                              // next chunk supplies the rest.
                              if (chunkRead == Dimension)
                              {
                                   // We read all the doubles required for this record.
                                   var record = new Record
                                   {
                                        Vector =
                                        {
                                             X = values[0],
                                             Y = values[1],
                                             Z = values[2]
                                        },
                                        Chainage = values[3],
                                        Bearing = values[4],
                                        HorizontalRadius = values[5]
                                   };
                                   _records.Add(record);
                                   // Reset together with chunkRead so that values[0] is always the
                                   // X of the next record.
                                   values.Clear();
                                   chunkRead = 0;
                              }
                         }

                         // Conditions to jump out of the loop once all the data has been read.
                         if (totalRead == exactReadSize)
                              break;

                         // Set up the next chunk to read from.
                         chunkToRead += 1;
                         // Later chunks are read from the start of their payload. Seeking to the
                         // next 2016-byte boundary skips the 16 bytes that follow each 2000-byte
                         // payload.
                         bytesToSeek = 2016 * chunkToRead;
                         fileStream.Seek(bytesToSeek, SeekOrigin.Begin);

                         // A full payload gives at most 250 doubles. The last chunk is capped at
                         // the number still needed, so the loop reads exactly exactReadSize
                         // doubles in total and then breaks.
                         readCount = 250;
                         if (exactReadSize - totalRead <= 250)
                              readCount = (Int32)(exactReadSize - totalRead);
                         doubleChunkSize = readCount;
                    }
               }
               // Runs after all records are loaded, because it sizes the discontinuity array from
               // the final record count.
               CreateDiscontinuities();
               IsValidRead = true;
               return IsValidRead;
          }

          /// <summary>
          /// Calculates discontinuities based on the X and Y values being equal to the tagged values.
          /// </summary>
          private void CreateDiscontinuities()
          {
               // With no records the discontinuity count and array are left untouched.
               if (_records.Count == 0)
                    return;

               LocalDiscontinuityCount = 0;
               // Holds one entry per record, in record order, so index i describes record i.
               LocalDiscontinuities = new MxDiscontinuity[_records.Count];

               for (var i = 0; i < _records.Count; i++)
               {
                    // The break marker comes from the raw, signed X and Y values. The coordinate
                    // getters return absolute values for this reason, so the sign is not carried
                    // into the output.
                    LocalDiscontinuities[i] = Conversion.GetMxDiscontinuityType(_records[i].Vector.X, _records[i].Vector.Y);
                    // Only Start markers are counted. LocalDiscontinuityCount therefore counts
                    // separate runs, not every marked point.
                    if (LocalDiscontinuities[i] == MxDiscontinuity.Start)
                         LocalDiscontinuityCount++;
               }
          }

          /// <summary>
          /// Get an X, Y, Z coordinate of a segment.
          /// </summary>
          /// <param name="index"><c>Int32</c> index of the <c>MxElement</c>.</param>
          public override Vec3D GetCoordinate(Int32 index)
          {
               return _records[index].Vector;
          }

          /// <summary>
          /// Get an absolute X, Y, Z coordinate of a segment.
          /// </summary>
          /// <param name="index"><c>Int32</c> index of the <c>MxElement</c>.</param>
          public override Vec3D GetAbsCoordinate(Int32 index)
          {
               // X and Y are returned as absolute values so that a discontinuity marker becomes a
               // plain coordinate. Z is returned unchanged.
               return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), _records[index].Vector.Z);
          }

          /// <summary>
          /// Get an absolute X, Y, Z coordinate of a segment. The Z coordinate can have a default value applied.
          /// </summary>
          /// <param name="index"><c>Int32</c> index of the <c>MxElement</c>.</param>
          /// <param name="defaultZ"><c>Double</c> to replace a Z coordinate with a -999 value.</param>
          public override Vec3D GetAbsCoordinate(Int32 index, Double defaultZ)
          {
               var z = _records[index].Vector.Z;
               // Z values of -999 and -999.9 both stand for "no height" and are replaced by
               // defaultZ. Any other Z, including zero, is kept.
               if (z == -999d || z == -999.9)
                    z = defaultZ;
               return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), z);
          }

          /// <summary>
          /// Get a double array of X, Y, Z coordinates of the element.
          /// </summary>
          public override Double[] GetCoordinateArray()
          {
               // The result is a flat array of X, Y, Z triples: record i occupies indices 3i to
               // 3i+2. No records gives an empty array.
               var arr = new Double[_records.Count * 3];
               for (int i = 0, j = 0; i < _records.Count; i++)
               {
                    arr[j] = _records[i].Vector.X;
                    arr[j + 1] = _records[i].Vector.Y;
                    arr[j + 2] = _records[i].Vector.Z;
                    j += 3;
               }
               return arr;
          }

          /// <summary>
          /// Get a double array of X, Y, Z coordinates of the element. The Z coordinate can have a default value applied.
          /// </summary>
          /// <param name="defaultZ"><c>Double</c> to replace a Z coordinate with a -999 value.</param>
          public override Double[] GetCoordinateArray(Double defaultZ)
          {
               var arr = new Double[_records.Count * 3];
               for (int i = 0, j = 0; i < _records.Count; i++)
               {
                    var z = _records[i].Vector.Z;
                    // Only the -999 and -999.9 sentinel heights are swapped for defaultZ. X and Y
                    // keep their signs here.
                    if (z == -999d || z == -999.9)
                         z = defaultZ;

                    arr[j] = _records[i].Vector.X;
                    arr[j + 1] = _records[i].Vector.Y;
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
                    arr[j] = Math.Abs(_records[i].Vector.X);
                    arr[j + 1] = Math.Abs(_records[i].Vector.Y);
                    arr[j + 2] = _records[i].Vector.Z;
                    j += 3;
               }
               return arr;
          }

          /// <summary>
          /// Get a double array of absolute X, Y, Z coordinates of the element. The Z coordinate can have a default value applied.
          /// </summary>
          /// <param name="defaultZ"><c>Double</c> to replace a Z coordinate with a -999 value.</param>
          public override Double[] GetAbsCoordinateArray(Double defaultZ)
          {
               var arr = new Double[_records.Count * 3];
               for (int i = 0, j = 0; i < _records.Count; i++)
               {
                    var z = _records[i].Vector.Z;
                    if (z == -999d || z == -999.9)
                         z = defaultZ;

                    arr[j] = Math.Abs(_records[i].Vector.X);
                    arr[j + 1] = Math.Abs(_records[i].Vector.Y);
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
               // Whether the element can be built depends on the target, the record count and
               // IsClosed. It does not depend on the chainage, bearing or radius values.
               return CanBuildDiscontinuityString(target, _records.Count, IsClosed);
          }

          /// <summary>
          /// Adds an <c>MxMasterString</c> record. 
          /// </summary>
          /// <param name="record"><c>MxMasterString</c> <see cref="Record"/> to add.</param>
          /// <seealso cref="Int32"/>
          /// <seealso cref="Record"/>
          /// <returns>The new record count.</returns>
          public Int32 AddRecord(Record record)
          {
               // Records added here bypass Read, so LocalDiscontinuities is not updated to include
               // them.
               _records.Add(record);
               return _records.Count;
          }
          #endregion

          #region Nested Types

          /// <summary>
          /// Defines a single <c>MxMasterString</c> record.
          /// </summary>
          public struct Record
          {
               /// <summary>
               /// Bearing at the record.
               /// </summary>
               public Double Bearing;

               /// <summary>
               /// Chainage distance at the record.
               /// </summary>
               public Double Chainage;

               /// <summary>
               /// Horizontal radius at the record.
               /// </summary>
               public Double HorizontalRadius;

               /// <summary>
               /// X, Y, Z coordinate of the record.
               /// </summary>
               public Vec3D Vector;
          }

          #endregion
     }
}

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
     /// Defines a scheme volume string element that contains XYZ coordinates, chainage distance, volumes, and four volume info values.
     /// </summary>
     public class MxSchemeVolumeString : MxElement
     {
          #region Fields

          /// <summary>
          /// List of <c>MxSchemeVolumeString</c> <see cref="Record"/>s.
          /// </summary>
          private readonly List<Record> _records = new List<Record>();

          #endregion

          #region Properties

          /// <summary>
          /// Retrieves the <c>MxElementType</c> of the <c>MxElement</c>.
          /// </summary>
          /// <seealso cref="MxElementType"/>
          public override MxElementType ElementType { get { return MxElementType.MXSchemeVolumeString; } }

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
          /// Initializes a new instance of the <c>MxSchemeVolumeString</c> class with default settings.
          /// </summary>
          public MxSchemeVolumeString()
          {
               Dimension = 10;
          }

          /// <summary>
          /// Initializes a new instance of the <c>MxSchemeVolumeString</c> class with the specified parameters.
          /// </summary>
          public MxSchemeVolumeString(String name, Int32 typeCode, Int32 numRecords, Int32 ownerChunkNumber, Int32 dataChunkNumber, Int32 dataOffset, Int64 fileOffset, String subReference)
               : base(name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset)
          {
               SubReference = subReference;
               Dimension = 10;
          }

          #endregion

          #region Methods

          /// <summary>
          /// Clears internal lists of the element.
          /// </summary>
          /// <seealso cref="MxElement.Clear"/>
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

               // Ten doubles make up one record, so the total is NumRecords * 10, computed in
               // Int64.
               var exactReadSize = (Int64)NumRecords * (Int64)Dimension;
               var chunkToRead = DataChunkNumber - 1;
               // The zero-based chunk index times 2016 gives the chunk's byte position.
               var dataChunkOffset = 2016 * (Int64)chunkToRead;
               // DataOffset counts 4-byte words from one. A value of 101 starts 400 bytes in,
               // leaving (2000 - 400) / 8 = 200 doubles, or 20 whole records.
               var bytesToReadFromStart = 4 * (DataOffset - 1);
               // This is the number of whole doubles left in the first payload after the offset.
               // Only this many can be read before a seek to the next chunk is needed.
               var doubleChunkSize = (2000 - bytesToReadFromStart) / 8;
               var doesSpanMultipleChunks = false;

               // With ten doubles per record, more than 25 records can never fit in one payload.
               // Larger elements always take the multi-chunk path.
               if (exactReadSize > doubleChunkSize)
                    doesSpanMultipleChunks = true;

               var bytesToSeek = dataChunkOffset + bytesToReadFromStart;
               // Both branches rely on the stream being at the start of this element's data.
               fileStream.Seek(bytesToSeek, SeekOrigin.Begin);

               if (!doesSpanMultipleChunks)
               {
                    // The field order must match the file: X, Y, Z, chainage, fill, cut, then the
                    // four volume info values.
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
                              FillVolume = fileReader.ReadDouble(),
                              CutVolume = fileReader.ReadDouble(),
                              VolumeInfo1 = fileReader.ReadDouble(),
                              VolumeInfo2 = fileReader.ReadDouble(),
                              VolumeInfo3 = fileReader.ReadDouble(),
                              VolumeInfo4 = fileReader.ReadDouble()
                         };
                         _records.Add(record);
                    }
               }
               else
               {
                    // Buffers one record's ten doubles. With 250 doubles per payload, a record can
                    // be split across a chunk boundary.
                    var values = new List<Double>(Dimension);
                    Int64 totalRead = 0;
                    // Counts doubles toward the current record and survives the seek to the next
                    // chunk.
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

                              // The record is built only when all ten values are present. A split
                              // record completes from the next chunk.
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
                                        FillVolume = values[4],
                                        CutVolume = values[5],
                                        VolumeInfo1 = values[6],
                                        VolumeInfo2 = values[7],
                                        VolumeInfo3 = values[8],
                                        VolumeInfo4 = values[9]
                                   };
                                   _records.Add(record);
                                   // Cleared together with chunkRead so that values[0] is always
                                   // the X of the next record.
                                   values.Clear();
                                   chunkRead = 0;
                              }
                         }

                         // Conditions to jump out of the loop once all the data has been read.
                         if (totalRead == exactReadSize)
                              break;

                         // Set up the next chunk to read from.
                         chunkToRead += 1;
                         // Each continuation begins at offset 0 of the next 2016-byte chunk. The
                         // 16 bytes past each payload are skipped.
                         bytesToSeek = 2016 * (Int64)chunkToRead;
                         fileStream.Seek(bytesToSeek, SeekOrigin.Begin);

                         // At most 250 doubles are read per chunk. The final chunk reads only the
                         // remainder, so totalRead reaches exactReadSize exactly.
                         readCount = 250;
                         if (exactReadSize - totalRead <= 250)
                              readCount = (Int32)(exactReadSize - totalRead);
                         doubleChunkSize = readCount;
                    }
               }
               // Markers are built from the loaded records, so this must follow the read.
               CreateDiscontinuities();
               IsValidRead = true;
               return IsValidRead;
          }

          /// <summary>
          /// Calculates discontinuities based on the X and Y values being equal to the tagged values.
          /// </summary>
          private void CreateDiscontinuities()
          {
               // With no records, the count and array are left as they were.
               if (_records.Count == 0)
                    return;

               LocalDiscontinuityCount = 0;
               LocalDiscontinuities = new MxDiscontinuity[_records.Count];

               for (var i = 0; i < _records.Count; i++)
               {
                    // The marker type comes from the signed X and Y. The absolute getters then
                    // strip the sign for output.
                    LocalDiscontinuities[i] = Conversion.GetMxDiscontinuityType(_records[i].Vector.X, _records[i].Vector.Y);
                    // Only Start markers are counted, giving the number of separate runs.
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
               // X and Y are made absolute so that break markers do not appear as negative
               // coordinates.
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
               // Only -999 and -999.9 are treated as missing heights and replaced by defaultZ.
               if (z == -999d || z == -999.9)
                    z = defaultZ;
               return new Vec3D(Math.Abs(_records[index].Vector.X), Math.Abs(_records[index].Vector.Y), z);
          }

          /// <summary>
          /// Get a double array of X, Y, Z coordinates of the element.
          /// </summary>
          public override Double[] GetCoordinateArray()
          {
               // This produces three doubles per record, dropping chainage and the volume fields.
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
               // Only the record count decides this. Unlike the other strings, the target and
               // break markers are ignored.
               return CanBuildLineString(_records.Count);
          }

          /// <summary>
          /// Adds an <c>MxSchemeVolumeString</c> record. 
          /// </summary>
          /// <param name="record"><c>MxSchemeVolumeString</c> <see cref="Record"/> to add.</param>
          /// <seealso cref="Int32"/>
          /// <seealso cref="Record"/>
          /// <returns>The new record count.</returns>
          public Int32 AddRecord(Record record)
          {
               // Records added here are not given discontinuity markers. Only Read builds those.
               _records.Add(record);
               return _records.Count;
          }
          #endregion

          #region Nested Types

          /// <summary>
          /// Defines a single <c>MxSchemeVolumeString</c> record.
          /// </summary>
          public struct Record
          {
               /// <summary>
               /// Chainage distance at the record.
               /// </summary>
               public Double Chainage;

               /// <summary>
               /// Cut volume at the record.
               /// </summary>
               public Double CutVolume;

               /// <summary>
               /// Fill volume at the record.
               /// </summary>
               public Double FillVolume;

               /// <summary>
               /// X, Y, Z coordinate of the record.
               /// </summary>
               public Vec3D Vector;

               /// <summary>
               /// First volume info value.
               /// </summary>
               public Double VolumeInfo1;

               /// <summary>
               /// Second volume info value.
               /// </summary>
               public Double VolumeInfo2;

               /// <summary>
               /// Third volume info value.
               /// </summary>
               public Double VolumeInfo3;

               /// <summary>
               /// Fourth volume info value.
               /// </summary>
               public Double VolumeInfo4;
          }

          #endregion
     }
}

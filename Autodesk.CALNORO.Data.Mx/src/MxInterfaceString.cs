using System;
using System.Collections.Generic;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    /// <summary>
    ///     Encapsulates and defines an InterfaceString element.
    /// </summary>
    public class MxInterfaceString : MxElement
    {
        #region Constructors

        /// <summary>
        ///     Constructs a MxInterfaceString object.
        /// </summary>
        public MxInterfaceString( )
        {
            // Every record here holds five 8-byte items: X, Y, Z, Offset and Bearing. Read depends
            // on this count to size records and to know when one is complete.
            Dimension = 5;
        }

        /// <summary>
        ///     Constructs a MxInterfaceString object.
        /// </summary>
        public MxInterfaceString( string name,
                                  int typeCode,
                                  int numRecords,
                                  int ownerChunkNumber,
                                  int dataChunkNumber,
                                  int dataOffset,
                                  long fileOffset,
                                  string subReference )
            : base( name,
                    typeCode,
                    numRecords,
                    ownerChunkNumber,
                    dataChunkNumber,
                    dataOffset,
                    fileOffset )
        {
            // Stores the sub-reference before setting Dimension, which this constructor also sets
            // to 5 after the base constructor has run.
            SubReference = subReference;
            Dimension = 5;
        }

        #endregion

        /// <summary>
        ///     Gets the element type.
        /// </summary>
        public override MxElementType ElementType
        {
            get { return MxElementType.MXInterfaceString; }
        }

        /// <summary>
        ///     Gets the supported element flag.
        /// </summary>
        public override bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        ///     Gets the closed flag.
        /// </summary>
        public override bool IsClosed
        {
            get
            {
                // An empty element is never closed. Returning early also keeps the first/last
                // comparison below from indexing an empty list.
                if (_records.Count == 0)
                {
                    return false;
                }

                // Any discontinuity start splits the string into pieces, so it is treated as open
                // even if its first and last points meet.
                if (LocalDiscontinuityCount != 0)
                {
                    return false;
                }

                // Last record points to the same location as first record.
                if (_records[0].Vector == _records[_records.Count - 1].Vector)
                {
                    // The match must be exact: a last point that differs from the first only by
                    // rounding leaves the element open. A single record equals itself, so it
                    // counts as closed.
                    return true;
                }

                return false;
            }
        }


        /// <summary>
        ///     Gets the number of records defined by this element.
        /// </summary>
        public override int RecordCount
        {
            get { return _records.Count; }
        }


        /// <summary>
        ///     Gets the 2d boundary of the element
        /// </summary>
        public override Boundary Boundary2D
        {
            get
            {
                // Callers must handle null here, since an empty element has no extent to report.
                if (_records.Count == 0)
                {
                    return null; // if no records return null
                }

                Boundary bound = new Boundary( );

                foreach (Record temp in _records)
                {
                    // X and Y are taken as absolute values, so negative (flagged) coordinates
                    // still land at their real position in the extent.
                    bound.Apply( temp.Vector.AbsXAbsYRegularZ ); // apply absolute values, XY only
                }

                return bound;
            }
        }

        /// <summary>
        ///     Returns the record item specified by the index.
        /// </summary>
        public Record this[ int index ]
        {
            get
            {
                // Out-of-range indexes raise MxException rather than the list's own exception. The
                // GetCoordinate methods below index the list directly and do not check.
                if (index >= _records.Count || index < 0)
                {
                    throw new MxException(
                                          Localizer.GetString( "ExceptionRecordIndexOutOfBounds" ),
                                          MxErrorReason.MxElement,
                                          this );
                }

                return _records[ index ];
            }
        }

        /// <summary>
        ///     Clears all list items that were cached when this element was loaded.
        /// </summary>
        public override void Clear( bool clearListItems )
        {
            // The local records are emptied before the base clear, so after a failed reload no
            // stale records stay behind.
            _records.Clear( );
            base.Clear( clearListItems );
        }

        /// <summary>
        ///     Loads all the list items and assigns it to this element.
        /// </summary>
        /// <param name="fileStream"></param>
        /// <param name="fileReader"></param>
        public override bool Read( System.IO.FileStream fileStream, System.IO.BinaryReader fileReader )
        {
            // Clear any previously loaded items that might be stored in this element's internal list.
            Clear( false );

            // This counts 8-byte items, not records. For example, 60 records × 5 items = 300
            // items.
            long numRecords = NumRecords * Dimension;
            int dataChunkIndex = DataChunkNumber - 1;
            // Chunks sit back to back, 2016 bytes apart, and DataChunkNumber is 1-based. For
            // example, chunk 3 starts at byte 4032.
            long fileOffset = 2016 * dataChunkIndex;

            // DataOffset is a 1-based count of 4-byte words inside the chunk. For example,
            // DataOffset 101 means 400 bytes in.
            int dataOffset = 4 * (DataOffset - 1);
            // Only 2000 bytes of each chunk hold items. For example, starting 400 bytes in leaves
            // (2000 - 400) / 8 = 200 items in this chunk; starting at offset 0 leaves 250.
            int numRecordsPerChunkIndex = ( (2000 - dataOffset) / 8);  // 8 bytes per item
            bool spanChunk = false;
            // If all items fit in the first chunk, they are read straight through. Otherwise the
            // reader has to jump to later chunks partway through.
            if (numRecords > numRecordsPerChunkIndex)
            {
                spanChunk = true;
            }

            long totalFileOffset = fileOffset + dataOffset;
            fileStream.Seek( totalFileOffset, System.IO.SeekOrigin.Begin );

            if (spanChunk == false)
            {
                // This single-chunk path reads whole records in file order: X, Y, Z, Offset,
                // Bearing.
                for (int i = 0; i < NumRecords; i++)
                {
                    // Each record is now composed of XYZ, Offset, and Bearing
                    Record record = default( Record );

                    // Read the item data and add it to the internal item list
                    record.Vector.X = fileReader.ReadDouble( );
                    record.Vector.Y = fileReader.ReadDouble( );
                    record.Vector.Z = fileReader.ReadDouble( );
                    record.Offset = fileReader.ReadDouble( );
                    record.Bearing = fileReader.ReadDouble( );

                    _records.Add( record );
                }
            }
            else
            {
                // Items are buffered because a record can be cut across a chunk boundary. The
                // buffer and item count carry over between chunks so the record can be completed
                // after the seek.
                List<double> recordInfo = new List<double>( Dimension );

                long count = 0;
                int recordItemCount = 0;
                while (true) // run
                {
                    // The first pass reads only the items left in the starting chunk. Later passes
                    // read a full chunk, or whatever remains.
                    for (int i = 0; i < numRecordsPerChunkIndex; i++)
                    {
                        recordInfo.Add( fileReader.ReadDouble( ) );

                        recordItemCount++;
                        count++;

                        // record full
                        if (recordItemCount == Dimension)
                        {
                            Record record = default( Record );
                            record.Vector.X = recordInfo[ 0 ];
                            record.Vector.Y = recordInfo[ 1 ];
                            record.Vector.Z = recordInfo[ 2 ];
                            record.Offset = recordInfo[ 3 ];
                            record.Bearing = recordInfo[ 4 ];

                            _records.Add( record );
                            recordInfo.Clear( );
                            recordItemCount = 0;
                        }
                    }

                    // if last item read exit
                    if (count == numRecords)
                    {
                        // The loop ends only when the item count exactly matches NumRecords ×
                        // Dimension. The last pass is therefore shortened so it ends on that exact
                        // value.
                        break;
                    }

                    // if new item chunk seek and calculate
                    dataChunkIndex++;
                    fileOffset = 2016 * dataChunkIndex;
                    // Every chunk after the first is read from its start; only the first chunk
                    // uses DataOffset.
                    fileStream.Seek( fileOffset, System.IO.SeekOrigin.Begin );

                    // =============
                    // next chunk
                    // =============
                    numRecordsPerChunkIndex = 2000 / 8;

                    // if remaining items < chunkSize then minus off chunk size
                    if ((numRecords - count) <= numRecordsPerChunkIndex)
                    {
                        // For example, with 300 items and 200 read from the first chunk, 100
                        // remain. So the second pass reads 100 rather than 250.
                        numRecordsPerChunkIndex = (int)(numRecords - count);
                    }
                }
            }

            // set discontinuities for all changes in the async flags
            CreateDiscontinuities( );

            // Mark the element as valid.
            IsValidRead = true;

            return IsValidRead;
        }

        /// <summary>
        ///     Create local discontinuities that split the string based
        ///     on the flag values ( -999, -999.9 ) of the 'timecolumn.'
        /// </summary>
        private void CreateDiscontinuities( )
        {
            if (_records.Count != 0)
            {
                // The count is recomputed from scratch, one discontinuity entry per record, so a
                // reload never adds to an earlier count.
                LocalDiscontinuityCount = 0;
                LocalDiscontinuities = new MxDiscontinuity[ _records.Count ];
                for (int i = 0; i < _records.Count; i++)
                {
                    // Discontinuity type is decided from X and Y only. Z plays no part in
                    // splitting the string.
                    LocalDiscontinuities[ i ] = Conversion.GetMxDiscontinuityType(
                                                                                  _records[ i ].Vector.X,
                                                                                  _records[ i ].Vector.Y );

                    // If this item is a discontinuity Start then increment the count.
                    if (LocalDiscontinuities[ i ] == MxDiscontinuity.Start)
                    {
                        LocalDiscontinuityCount++;
                    }
                }
            }
        }


        /// <summary>
        ///     Gets a Point 2d ( xyz ) at specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override Vec3D GetCoordinate( int index )
        {
            // This does no range check, unlike the indexer, and returns the stored coordinates
            // with their signs as read.
            return _records[ index ].Vector;
        }

        /// <summary>
        ///     Gets a Point 2d ( XYZ ) at specified index. Where X and Y are absolute values.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override Vec3D GetAbsCoordinate( int index )
        {
            return new Vec3D(
                             Math.Abs( _records[ index ].Vector.X ),
                             Math.Abs( _records[ index ].Vector.Y ),
                             _records[ index ].Vector.Z );
        }

        /// <summary>
        ///     Gets a Point 3d ( XYZ ) at specified index. Where the Z coord
        ///     is replaced with the default Z ( or not ) if the original
        ///     Z is a MicroStation flag ( -999, -999.9 ).
        /// </summary>
        /// <param name="index"></param>
        /// <param name="defaultZ"></param>
        /// <returns></returns>
        public override Vec3D GetAbsCoordinate( int index, double defaultZ )
        {
            double z = _records[ index ].Vector.Z;
            // Only these two exact values are replaced. Any other Z, negative or not, is passed
            // through unchanged.
            if (z == -999.0 || z == -999.9)
            {
                z = defaultZ;
            }

            return new Vec3D( Math.Abs( _records[ index ].Vector.X ), Math.Abs( _records[ index ].Vector.Y ), z );
        }

        /// <summary>
        ///     Gets the list of points that define the geometry of the feature as a 1d array.
        ///     Each triple in the array defines the x, y, and z coordinates of the feature.
        ///     X, Y, and Z coordinates are the original coordinates from the file.
        /// </summary>
        public override double[] GetCoordinateArray( )
        {
            int arraysize = _records.Count;
            // For a closed string, the repeated closing point is dropped. For example, 5 records
            // whose first equals last give 4 points, or 12 doubles.
            if (IsClosed)
                arraysize -= 1; // don't duplicate the last vertex

            double[] points = new double[ arraysize * 3 ];

            int i = 0;
            for (int ptidx = 0; ptidx < arraysize; ptidx++)
            {
                points[ i ] = _records[ ptidx ].Vector.X;
                points[ i + 1 ] = _records[ ptidx ].Vector.Y;
                points[ i + 2 ] = _records[ ptidx ].Vector.Z;
                i += 3;
            }

            return points;
        }

        /// <summary>
        ///     Gets the list of points that define the geometry of the feature as a 1d array.
        ///     Each triple in the array defines the x, y, and z coordinates of the feature.
        ///     X and Y coordinates are the original coordinates from the file.
        ///     Z coordinate has been adjusted by the default z if it equals (-999, -999.9)
        /// </summary>
        public override double[] GetCoordinateArray( double defaultZ )
        {
            int arraysize = _records.Count;
            // This must match the closed test in the other array methods so that all four return
            // the same number of points.
            if (IsClosed)
                arraysize -= 1; // don't duplicate the last vertex

            double[] points = new double[ arraysize * 3 ];

            int i = 0;
            for (int ptidx = 0; ptidx < arraysize; ptidx++)
            {
                double z = _records[ ptidx ].Vector.Z;
                if (z == -999.0 || z == -999.9)
                {
                    z = defaultZ;
                }

                points[ i ] = _records[ ptidx ].Vector.X;
                points[ i + 1 ] = _records[ ptidx ].Vector.Y;
                points[ i + 2 ] = z;
                i += 3;
            }

            return points;
        }

        /// <summary>
        ///     Gets the list of points that define the geometry of the feature as a 1d array.
        ///     Each triple in the array defines the x, y, and z coordinates of the feature.
        ///     X and Y coordinates are absolute values of orginal X and Y coordinates.
        ///     Z coordinate is the original Z coordinate from the file.
        /// </summary>
        public override double[] GetAbsCoordinateArray( )
        {
            int arraysize = _records.Count;
            if (IsClosed)
                arraysize -= 1; // don't duplicate the last vertex

            double[] points = new double[ arraysize * 3 ];

            int i = 0;
            for (int ptidx = 0; ptidx < arraysize; ptidx++)
            {
                points[ i ] = Math.Abs( _records[ ptidx ].Vector.X );
                points[ i + 1 ] = Math.Abs( _records[ ptidx ].Vector.Y );
                points[ i + 2 ] = _records[ ptidx ].Vector.Z;
                i += 3;
            }

            return points;
        }

        /// <summary>
        ///     Gets the list of points that define the geometry of the feature as a 1d array.
        ///     Each triple in the array defines the x, y, and z coordinates of the feature.
        ///     X and Y coordinates are absolute values of orginal X and Y coordinates.
        ///     Z coordinate is the original Z coordinate if it is not equal to (-999, -999.9)
        ///     otherwise Z coordinate is the default Z coordinate.
        /// </summary>
        public override double[] GetAbsCoordinateArray( double defaultZ )
        {
            int arraysize = _records.Count;
            if (IsClosed)
                arraysize -= 1; // don't duplicate the last vertex

            double[] points = new double[ arraysize * 3 ];

            int i = 0;
            for (int ptidx = 0; ptidx < arraysize; ptidx++)
            {
                double z = _records[ ptidx ].Vector.Z;
                if (z == -999.0 || z == -999.9)
                {
                    z = defaultZ;
                }

                points[ i ] = Math.Abs( _records[ ptidx ].Vector.X );
                points[ i + 1 ] = Math.Abs( _records[ ptidx ].Vector.Y );
                points[ i + 2 ] = z;
                i += 3;
            }

            return points;
        }

        /// <summary>
        ///     Determined based on the index of the element.
        /// </summary>
        /// <returns>bool (y/n can build)</returns>
        public override bool CanBuild( MxBuildTarget target )
        {
            // Both the record count and closure are passed, because a closed string has one fewer
            // distinct point.
            return CanBuildDiscontinuityString( target, _records.Count, IsClosed );
        }

        public struct Record
        {
            public double Bearing;
            public double Offset;
            public Vec3D Vector;
        }

        /// <summary>
        ///     Used internally to append a record to the element.
        /// </summary>
        /// <param name="record"></param>
        public int AddRecord( Record record )
        {
            _records.Add( record );
            return _records.Count;
        }

        #region Private members

        /// <summary>
        /// Records are kept in file order. Discontinuity entries line up with them by index.
        /// </summary>
        private readonly List<Record> _records = new List<Record>( );

        #endregion
    }
}

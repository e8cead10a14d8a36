using System;
using System.Collections.Generic;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    /// <summary>
    ///     Encapsulates and defines an MXLongSection string.
    /// </summary>
    public class MxLongSectionString : MxElement
    {
        #region Constructors

        /// <summary>
        ///     Constructs a MxLongSectionString Object.
        /// </summary>
        public MxLongSectionString( )
        {
            // Every record here holds five 8-byte items: X, Y, Z, Distance, and an 8-byte text
            // field. Read relies on this count.
            Dimension = 5;
        }

        /// <summary>
        ///     Constructs a MxLongSectionString object.
        /// </summary>
        public MxLongSectionString( string name,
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
            get { return MxElementType.MXLongSectionString; }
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

                // Any discontinuity start marks the string as split, so it is treated as open
                // whatever its end points are.
                if (LocalDiscontinuityCount != 0)
                {
                    return false;
                }

                // Last record points to the same location as first record.
                if (_records[ 0 ].Vector == _records[ _records.Count - 1 ].Vector)
                {
                    // The match must be exact on X, Y and Z. A single record equals itself, so it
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
                if (_records.Count == 0)
                {
                    // Callers must handle null, since an empty element has no extent.
                    return null; // if no records return null
                }

                Boundary bound = new Boundary( );

                foreach (Record temp in _records)
                {
                    // X and Y are taken as absolute values, so negative (flagged) coordinates
                    // still fall at their real position.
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
                // Out-of-range indexes raise MxException. The GetCoordinate methods below do not
                // check.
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
            // The local records are emptied before the base clear so no stale records survive a
            // reload.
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
            // The fifth item of each record is 8 raw bytes decoded as ASCII text rather than a
            // double.
            System.Text.ASCIIEncoding asen = new System.Text.ASCIIEncoding( );

            // This counts 8-byte items, not records. The text field counts as one item because it
            // is also 8 bytes wide. For example, 60 records give 300 items.
            long numRecords = NumRecords * Dimension;
            int dataChunkIndex = DataChunkNumber - 1;
            // Chunks are 2016 bytes apart and DataChunkNumber is 1-based.
            long fileOffset = 2016 * dataChunkIndex;

            // DataOffset is a 1-based count of 4-byte words. For example, DataOffset 101 is byte
            // 400 of the chunk.
            int dataOffset = 4 * (DataOffset - 1);
            // For example, starting at byte 400 leaves (2000 - 400) / 8 = 200 items in this chunk.
            int numRecordsPerChunkIndex = ( (2000 - dataOffset) / 8);  // 8 bytes per item
            bool spanChunk = false;
            if (numRecords > numRecordsPerChunkIndex)
            {
                spanChunk = true;
            }

            long totalFileOffset = fileOffset + dataOffset;
            fileStream.Seek( totalFileOffset, System.IO.SeekOrigin.Begin );

            if (spanChunk == false)
            {
                // Each record is read as four doubles followed by 8 bytes of text, so the field
                // order must match the file exactly.
                for (int i = 0; i < NumRecords; i++)
                {
                    // Each record is now composed of XYZ, Offset, and Intersecting string.
                    Record record = default( Record );

                    // Read the item data and add it to the internal item list.
                    record.Vector.X = fileReader.ReadDouble( );
                    record.Vector.Y = fileReader.ReadDouble( );
                    record.Vector.Z = fileReader.ReadDouble( );
                    record.Distance = fileReader.ReadDouble( );
                    record.IntersectingString = asen.GetString( fileReader.ReadBytes( 8 ) ); // string

                    _records.Add( record );
                }
            }
            else
            {
                // Objects are buffered because the fifth item is a string and the others are
                // doubles. The buffer carries a record that is cut across a chunk boundary into
                // the next chunk.
                List<object> recordInfo = new List<object>( Dimension );

                long count = 0;
                int recordItemCount = 0;
                while (true) // run
                {
                    // =============
                    // current chunk
                    // =============
                    for (int i = 0; i < numRecordsPerChunkIndex; i++)
                    {
                        // store as string if 5th item of record
                        if (recordItemCount < 4)
                        {
                            recordInfo.Add( fileReader.ReadDouble( ) );
                        }
                        else
                        {
                            recordInfo.Add( asen.GetString( fileReader.ReadBytes( 8 ) ) );
                        }

                        recordItemCount++;
                        count++;

                        // record full
                        if (recordItemCount == Dimension)
                        {
                            Record record = default( Record );

                            // These casts assume slots 0 to 3 always hold doubles, which the
                            // position test above guarantees.
                            record.Vector.X = (double)recordInfo[ 0 ];
                            record.Vector.Y = (double)recordInfo[ 1 ];
                            record.Vector.Z = (double)recordInfo[ 2 ];
                            record.Distance = (double)recordInfo[ 3 ];
                            // The text keeps all 8 decoded characters, including any padding
                            // bytes; nothing is trimmed.
                            record.IntersectingString = recordInfo[ 4 ] as String;

                            _records.Add( record );
                            recordInfo.Clear( );
                            recordItemCount = 0;
                        }
                    }

                    // if last item read exit
                    if (count == numRecords)
                    {
                        // This exits only on an exact match with NumRecords × Dimension, so the
                        // final pass is shortened to end there.
                        break;
                    }

                    // if new item chunk seek and calculate
                    dataChunkIndex++;
                    fileOffset = 2016 * dataChunkIndex;
                    // Later chunks are read from their first byte; only the first chunk uses
                    // DataOffset.
                    fileStream.Seek( fileOffset, System.IO.SeekOrigin.Begin );

                    // =============
                    // next chunk
                    // =============
                    numRecordsPerChunkIndex = 2000 / 8;

                    // if remaining items < chunkSize then minus off chunk size
                    if ((numRecords - count) <= numRecordsPerChunkIndex)
                    {
                        // For example, 100 items remaining means the last pass reads 100 items
                        // instead of 250.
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
                // This is recomputed from scratch, one discontinuity entry per record.
                LocalDiscontinuityCount = 0;
                LocalDiscontinuities = new MxDiscontinuity[ _records.Count ];
                for (int i = 0; i < _records.Count; i++)
                {
                    // Only X and Y decide the discontinuity type.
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
            // There is no range check here, unlike the indexer.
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
            // Only these two exact values are replaced by defaultZ.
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
            // For a closed string, the repeated closing point is left out. For example, 5 records
            // give 4 points, or 12 doubles.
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
            // This uses the same closure rule as the other array methods, so all of them return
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
        /// <param name="target"></param>
        /// <returns>bool (y/n can build)</returns>
        public override bool CanBuild( MxBuildTarget target )
        {
            // Closure is passed along with the count because a closed string has one fewer
            // distinct point.
            return CanBuildDiscontinuityString( target, _records.Count, IsClosed );
        }

        public struct Record
        {
            public double Distance;
            public string IntersectingString;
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
        /// Records are kept in file order and line up by index with the discontinuity entries.
        /// </summary>
        private readonly List<Record> _records = new List<Record>( );

        #endregion
    }
}

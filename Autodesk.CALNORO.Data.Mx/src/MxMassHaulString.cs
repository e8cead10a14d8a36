using System;
using System.Collections.Generic;
using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    /// <summary>
    ///     Encapsulates and defines an mass haul line string.
    /// </summary>
    public class MxMassHaulString : MxElement
    {
        #region Constructors

        /// <summary>
        ///     Constructs a MxMassHaulString object.
        /// </summary>
        public MxMassHaulString( )
        {
            // Every record here holds ten 8-byte items: X, Y, Z, Chainage, then six volumes. Read
            // relies on this count.
            Dimension = 10;
        }

        /// <summary>
        ///     Constructs a MxMassHaulString object.
        /// </summary>
        public MxMassHaulString( string name,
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
            // Stores the sub-reference before setting Dimension to 10, after the base constructor
            // has run.
            SubReference = subReference;
            Dimension = 10;
        }

        #endregion

        /// <summary>
        ///     Gets the element type.
        /// </summary>
        public override MxElementType ElementType
        {
            get { return MxElementType.MXMassHaulString; }
        }

        /// <summary>
        ///     Gets the supported element flag.
        /// </summary>
        public override bool IsSupported
        {
            get { return true; }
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
                    // Callers must handle null when there are no records.
                    return null; // if no records return null
                }

                Boundary bound = new Boundary( );

                foreach (Record temp in _records)
                {
                    // X and Y are taken as absolute values so negative (flagged) coordinates still
                    // count at their real position.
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
                // Out-of-range indexes raise MxException; the GetCoordinate methods do not check.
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

            // This counts items. For example, 30 records × 10 = 300 items, which is more than the
            // 250 a whole chunk can hold.
            long numRecords = NumRecords * Dimension;
            int dataChunkIndex = DataChunkNumber - 1;
            // Chunks are 2016 bytes apart and DataChunkNumber is 1-based.
            long fileOffset = 2016 * dataChunkIndex;

            // DataOffset is a 1-based count of 4-byte words within the chunk.
            int dataOffset = 4 * (DataOffset - 1);
            // For example, starting at byte 400 leaves 200 items in this chunk, which is 20 whole
            // records.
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
                // Fill is read before Cut here, so the field order must match the file exactly.
                for (int i = 0; i < NumRecords; i++)
                {
                    // Each record is composed of XYZ, Chainage, and the volumes
                    Record record = default( Record );

                    // Read the item data and add it to the internal item list
                    record.Vector.X = fileReader.ReadDouble( );
                    record.Vector.Y = fileReader.ReadDouble( );
                    record.Vector.Z = fileReader.ReadDouble( );
                    record.Chainage = fileReader.ReadDouble( );
                    record.FillVolume = fileReader.ReadDouble( );
                    record.CutVolume = fileReader.ReadDouble( );
                    record.Volume1 = fileReader.ReadDouble( );
                    record.Volume2 = fileReader.ReadDouble( );
                    record.Volume3 = fileReader.ReadDouble( );
                    record.Volume4 = fileReader.ReadDouble( );

                    _records.Add( record );
                }
            }
            else
            {
                // The buffer survives across chunks so a 10-item record can straddle a chunk
                // boundary.
                List<double> recordInfo = new List<double>( Dimension );

                long count = 0;
                int recordItemCount = 0;
                while (true) // run
                {
                    // =============
                    // current chunk
                    // =============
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
                            record.Chainage = recordInfo[ 3 ];
                            // Slot 4 is fill and slot 5 is cut, the same order as the single-chunk
                            // path.
                            record.FillVolume = recordInfo[ 4 ];
                            record.CutVolume = recordInfo[ 5 ];
                            record.Volume1 = recordInfo[ 6 ];
                            record.Volume2 = recordInfo[ 7 ];
                            record.Volume3 = recordInfo[ 8 ];
                            record.Volume4 = recordInfo[ 9 ];

                            _records.Add( record );
                            recordInfo.Clear( );
                            recordItemCount = 0;
                        }
                    }

                    // if last item read exit
                    if (count == numRecords)
                    {
                        // This exits only on an exact match with NumRecords × Dimension.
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
                        // The last pass reads just the remaining items so the count lands exactly
                        // on the total.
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
            // Create the array big enough to hold all ( x, y, z) coordinates.
            double[] points = new double[ _records.Count * 3 ];

            // There is no closure test in this class, so every record is emitted, including a last
            // point that repeats the first. For example, 5 records always give 15 doubles.
            int i = 0;
            for (int ptidx = 0; ptidx < _records.Count; ptidx++)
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
            double[] points = new double[ _records.Count * 3 ];

            int i = 0;
            for (int ptidx = 0; ptidx < _records.Count; ptidx++)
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
            double[] points = new double[ _records.Count * 3 ];

            int i = 0;
            for (int ptidx = 0; ptidx < _records.Count; ptidx++)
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
            double[] points = new double[ _records.Count * 3 ];

            int i = 0;
            for (int ptidx = 0; ptidx < _records.Count; ptidx++)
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
            // Only the record count is passed; closure and discontinuities are not considered
            // here.
            return CanBuildLineString( _records.Count );
        }

        public struct Record
        {
            public double Chainage;
            public double CutVolume;
            public double FillVolume;
            public Vec3D Vector;
            public double Volume1;
            public double Volume2;
            public double Volume3;
            public double Volume4;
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

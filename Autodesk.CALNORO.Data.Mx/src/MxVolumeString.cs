/*
 * Holds a volume string as a list of ten-double records (coordinate, chainage, fill and cut
 * volume, four extra values) read from the chunked file. Read clears old data, reads the records
 * either in one run or across several chunks, then classifies each record's X/Y signs into the
 * base class's discontinuity table. Accessors return coordinates as stored, with absolute X and Y,
 * or with a null Z of -999 or -999.9 replaced by a default, either one at a time or as flat x, y,
 * z arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

namespace Autodesk.CALNORO.Data.Mx
{
    public class MxVolumeString : MxElement
    {
        /// <summary>
        /// Kept in file order; its indices are the record indices used by every accessor and by the
        /// discontinuity table.
        /// </summary>
        private readonly List<Record> _records = new List<Record>( );

        public MxVolumeString()
        {
            Dimension = 10;
        }

        public MxVolumeString( string name, int typeCode, int numRecords, int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset, string subReference )
            : base( name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset )
        {
            SubReference = subReference;
            Dimension = 10;
        }

        public override MxElementType ElementType
        {
            get { return MxElementType.MXVolumeString; }
        }

        public override bool IsSupported { get { return true; } }

        public override int RecordCount
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// Unlike GetCoordinate and the array methods, this indexer checks bounds and throws
        /// MxException with a localized message.
        /// </summary>
        public Record this[ int index ]
        {
            get
            {
                if( index >= _records.Count || index < 0 )
                    throw new MxException( Localizer.GetString( "ExceptionRecordIndexOutOfBounds" ), MxErrorReason.MxElement, this );
                return _records[ index ];
            }
        }

        public override Boundary Boundary2D
        {
            get
            {
                // Null when there are no records; otherwise each record's vector is applied
                // through its AbsXAbsYRegularZ value.
                if( _records.Count == 0 )
                    return null;

                Boundary b = new Boundary( );

                foreach( Record r in _records )
                {
                    b.Apply( ( r.Vector ).AbsXAbsYRegularZ );
                }

                return b;
            }
        }

        public override void Clear( bool clearListItems )
        {
            _records.Clear( );
            base.Clear( clearListItems );
        }

        /// <summary>
        /// Reads NumRecords records of Dimension doubles, starting DataOffset-1 four-byte units
        /// into the data chunk.
        /// </summary>
        public override bool Read( FileStream fileStream, BinaryReader fileReader )
        {
            Clear( false );

            // Total number of doubles to read; with Dimension 10, 30 records means 300 values.
            var numRecords = NumRecords * Dimension;

            var chunkNumber = DataChunkNumber - 1;
            long chunkFileOffset = 2016 * chunkNumber;
            // Example: DataOffset 101 gives byteOffset 400 and stride (2000 - 400) / 8 = 200
            // doubles that fit in the first chunk; DataOffset 1 gives 250.
            var byteOffset = 4 * ( DataOffset - 1 );
            var stride = ( 2000 - byteOffset ) / 8;

            bool manualRead = false;

            // If every value fits in the first chunk, records are read straight through; otherwise
            // they are gathered chunk by chunk.
            if( numRecords > stride )
            {
                manualRead = true;
            }

            long recordFileOffset = chunkFileOffset + byteOffset;
            fileStream.Seek( recordFileOffset, SeekOrigin.Begin );

            if( !manualRead )
            {
                for( int i = 0; i < NumRecords; i++ )
                {
                    // Values follow in file order X, Y, Z, chainage, fill, cut, then the four
                    // extra values; fill comes before cut in the file even though the struct
                    // declares cut first.
                    Record r = default( Record );
                    r.Vector.X = fileReader.ReadDouble( );
                    r.Vector.Y = fileReader.ReadDouble( );
                    r.Vector.Z = fileReader.ReadDouble( );
                    r.Chainage = fileReader.ReadDouble( );
                    r.FillVolume = fileReader.ReadDouble( );
                    r.CutVolume = fileReader.ReadDouble( );
                    r.VolumeInfo1 = fileReader.ReadDouble( );
                    r.VolumeInfo2 = fileReader.ReadDouble( );
                    r.VolumeInfo3 = fileReader.ReadDouble( );
                    r.VolumeInfo4 = fileReader.ReadDouble( );
                    _records.Add( r );
                }
            }
            else
            {
                // Partial values persist across chunks, so a record split at a boundary is
                // completed from the next chunk: DataOffset 2 gives a stride of 249, so the first
                // chunk yields 24 records plus 9 values of the 25th.
                List<double> recordValues = new List<double>( Dimension );
                long recordCount = 0;
                int fieldCount = 0;
                do
                {
                    for( int i = 0; i < stride; i++ )
                    {
                        recordValues.Add( fileReader.ReadDouble( ) );
                        fieldCount++;
                        recordCount++;

                        if( fieldCount == Dimension )
                        {
                            Record r = default( Record );
                            r.Vector.X = recordValues[ 0 ];
                            r.Vector.Y = recordValues[ 1 ];
                            r.Vector.Z = recordValues[ 2 ];
                            r.Chainage = recordValues[ 3 ];
                            r.FillVolume = recordValues[ 4 ];
                            r.CutVolume = recordValues[ 5 ];
                            r.VolumeInfo1 = recordValues[ 6 ];
                            r.VolumeInfo2 = recordValues[ 7 ];
                            r.VolumeInfo3 = recordValues[ 8 ];
                            r.VolumeInfo4 = recordValues[ 9 ];

                            _records.Add( r );
                            recordValues.Clear( );
                            fieldCount = 0;
                        }
                    }

                    // Trace with NumRecords 30 and DataOffset 1: the first chunk yields 250 values
                    // (25 records), then a stride of 50 from the next chunk gives the last 5
                    // records and recordCount reaches 300.
                    if( recordCount == numRecords )
                        break;

                    chunkNumber++;
                    chunkFileOffset = 2016 * chunkNumber;
                    // Later chunks are read from their start, not from DataOffset.
                    fileStream.Seek( chunkFileOffset, SeekOrigin.Begin );

                    // A full chunk gives 250 doubles (2000 bytes); the last chunk reads only what
                    // remains, so the loop stops exactly at the total.
                    stride = 250;
                    if( ( numRecords - recordCount ) <= 250 )
                    {
                        stride = ( int ) ( numRecords - recordCount );
                    }

                } while( true );
            }

            // Runs after all records are loaded, so the discontinuity table has one entry per
            // record.
            CreateDiscontinuities( );

            IsValidRead = true;
            return IsValidRead;
        }

        /// <summary>
        /// Rebuilds the table with one entry per record and counts only Start entries; End and
        /// Corner entries are classified but not counted. With no records, the previous table and
        /// count are left as they were.
        /// </summary>
        private void CreateDiscontinuities( )
        {
            if( _records.Count != 0 )
            {
                LocalDiscontinuityCount = 0;
                LocalDiscontinuities = new MxDiscontinuity[ _records.Count ];
                for( int i = 0; i < _records.Count; i++ )
                {
                    LocalDiscontinuities[ i ] = Conversion.GetMxDiscontinuityType( _records[ i ].Vector.X, _records[ i ].Vector.Y );

                    if( LocalDiscontinuities[ i ] == MxDiscontinuity.Start )
                        LocalDiscontinuityCount++;
                }
            }
        }

        public override Vec3D GetCoordinate( int index )
        {
            return _records[ index ].Vector;
        }

        /// <summary>
        /// X and Y are made non-negative; Z is returned as stored, including the null values.
        /// </summary>
        public override Vec3D GetAbsCoordinate( int index )
        {
            return new Vec3D( Math.Abs( _records[ index ].Vector.X ), Math.Abs( _records[ index ].Vector.Y ), _records[ index ].Vector.Z );
        }

        /// <summary>
        /// Example: a record at (-5, 3, -999) with defaultZ 0 gives (5, 3, 0).
        /// </summary>
        public override Vec3D GetAbsCoordinate( int index, double defaultZ )
        {
            double z = _records[ index ].Vector.Z;
            if( z == -999 || z == -999.9 )
                z = defaultZ;

            return new Vec3D( Math.Abs( _records[ index ].Vector.X ), Math.Abs( _records[ index ].Vector.Y ), z );
        }

        /// <summary>
        /// Flat x, y, z triples in record order: record i fills entries 3i to 3i+2, so two records
        /// give a six-element array.
        /// </summary>
        public override double[] GetCoordinateArray( )
        {
            double[] coordinateArray = new double[ _records.Count * 3 ];
            int index = 0;
            for( int i = 0; i < _records.Count; i++ )
            {
                coordinateArray[ index ] = _records[ i ].Vector.X;
                coordinateArray[ index + 1 ] = _records[ i ].Vector.Y;
                coordinateArray[ index + 2 ] = _records[ i ].Vector.Z;
                index = index + 3;
            }
            return coordinateArray;
        }

        /// <summary>
        /// Same layout, with a Z of -999 or -999.9 replaced by defaultZ; X and Y keep their signs.
        /// </summary>
        public override double[] GetCoordinateArray( double defaultZ )
        {
            double[] coordinateArray = new double[ _records.Count * 3 ];
            int index = 0;
            for( int i = 0; i < _records.Count; i++ )
            {
                double z = _records[ i ].Vector.Z;
                if( z == -999 || z == -999.9 )
                    z = defaultZ;

                coordinateArray[ index ] = _records[ i ].Vector.X;
                coordinateArray[ index + 1 ] = _records[ i ].Vector.Y;
                coordinateArray[ index + 2 ] = z;
                index = index + 3;
            }
            return coordinateArray;
        }

        /// <summary>
        /// Same layout with X and Y made non-negative; Z is copied as stored.
        /// </summary>
        public override double[] GetAbsCoordinateArray( )
        {
            double[] coordinateArray = new double[ _records.Count * 3 ];
            int index = 0;
            for( int i = 0; i < _records.Count; i++ )
            {
                coordinateArray[ index ] = Math.Abs( _records[ i ].Vector.X );
                coordinateArray[ index + 1 ] = Math.Abs( _records[ i ].Vector.Y );
                coordinateArray[ index + 2 ] = _records[ i ].Vector.Z;
                index = index + 3;
            }
            return coordinateArray;
        }

        public override double[] GetAbsCoordinateArray( double defaultZ )
        {
            double[] coordinateArray = new double[ _records.Count * 3 ];
            int index = 0;
            for( int i = 0; i < _records.Count; i++ )
            {
                double z = _records[ i ].Vector.Z;
                if( z == -999 || z == -999.9 )
                    z = defaultZ;

                coordinateArray[ index ] = Math.Abs( _records[ i ].Vector.X );
                coordinateArray[ index + 1 ] = Math.Abs( _records[ i ].Vector.Y );
                coordinateArray[ index + 2 ] = z;
                index = index + 3;
            }
            return coordinateArray;
        }

        public override bool CanBuild( MxBuildTarget target )
        {
            // Delegates to the base class's line-string check using the loaded record count; the
            // target is ignored.
            return CanBuildLineString( _records.Count );
        }

        /// <summary>
        /// Returns the count after adding, so the new record's index is the result minus one.
        /// </summary>
        public int AddRecord( Record record )
        {
            _records.Add( record );
            return _records.Count;
        }

        /// <summary>
        /// A mutable value type: the indexer returns a copy, so changing a record obtained from it
        /// does not change the stored one.
        /// </summary>
        public struct Record
        {
            public double Chainage;
            public double CutVolume;
            public double FillVolume;
            public Vec3D Vector;
            public double VolumeInfo1;
            public double VolumeInfo2;
            public double VolumeInfo3;
            public double VolumeInfo4;
        }
    }
}

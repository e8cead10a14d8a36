/*
 * Holds a triangulated surface read from a chunked binary file: a list of 3D points, faces that
 * index into it, and breakline edges derived from face references. Read or ReadOptimized fills the
 * data; both first clear everything, then walk face records ten per chunk, seeking to fixed
 * offsets for coordinates, adjoining values, point references and the group code. Read gives each
 * face its own three points, while ReadOptimized merges identical vertices and rewinds clockwise
 * faces. GenerateSurfaceBreaklines then turns non-blank face references into deduplicated edges.
 */
using System.IO;
using System.Collections;
using System.Text;

using Ignytion.Math.Core;
using Ignytion.Math.Geometry2D;

using System.Collections.Generic;

namespace Autodesk.CALNORO.Data.Mx
{
    public class MxTriangulation : MxElement
    {
        /// <summary>
        /// Emptied by Clear, and therefore by both read methods, so breaklines must be regenerated
        /// after every read.
        /// </summary>
        private readonly List<MxBreaklineEdge> _breakLineEdges = new List<MxBreaklineEdge>( );
        private readonly List<MxTriangulationFace> _faces = new List<MxTriangulationFace>( );
        /// <summary>
        /// Faces and breakline edges store positions in this list, so removing or reordering points
        /// invalidates every index already built.
        /// </summary>
        private readonly List<Vec3D> _points = new List<Vec3D>( );

        public MxTriangulation( )
        {
            Dimension = 9;
        }

        public MxTriangulation( string name, int typeCode, int numRecords, int ownerChunkNumber, int dataChunkNumber, int dataOffset, long fileOffset, string subReference )
            : base( name, typeCode, numRecords, ownerChunkNumber, dataChunkNumber, dataOffset, fileOffset )
        {
            SubReference = subReference;
            Dimension = 9;
        }

        /// <summary>
        /// Returns the live list itself; callers that add or remove points here must keep face
        /// indices consistent.
        /// </summary>
        public List<Vec3D> Points
        {
            get { return _points; }
        }

        public List<MxTriangulationFace> Faces
        {
            get { return _faces; }
        }

        public List<MxBreaklineEdge> BreaklineEdges
        {
            get { return _breakLineEdges; }
        }

        public override MxElementType ElementType
        {
            get { return MxElementType.MXTriangleString; }
        }

        public override bool IsSupported { get { return true; } }

        /// <summary>
        /// Counts loaded points, not face records: after Read, four kept faces give 12, while
        /// ReadOptimized can give fewer when corners are shared.
        /// </summary>
        public override int RecordCount
        {
            get { return _points.Count; }
        }

        public override Boundary Boundary2D
        {
            get
            {
                // Null rather than an empty Boundary when nothing is loaded, so callers must check
                // before use.
                if (_points.Count == 0)
                    return null;

                Boundary b = new Boundary();

                foreach (Vec3D v in _points)
                {
                    b.Apply(v);
                }

                return b;
            }
        }

        public override void Clear( bool clearListItems )
        {
            _breakLineEdges.Clear( );
            _points.Clear( );
            _faces.Clear( );
            // Child lists are cleared before the base state, so a reread never appends to old
            // data.
            base.Clear( clearListItems );
        }

        /// <summary>
        /// Same face walk as Read, but every vertex is looked up by its exact coordinates so shared
        /// corners map to one point, and faces whose XY winding is clockwise are stored reversed.
        /// progressEvent is invoked without a null check, so a callback must be passed.
        /// </summary>
        public override bool ReadOptimized( FileStream fileStream, BinaryReader fileReader, bool skipNull, bool skipPointRefs, bool skipAdjoining, TriangulationEventTrigger progressEvent )
        {
            Clear( false );

            // Upper bound on the point count (three per face), used as the hashtable capacity and
            // as the progress total.
            var numRecords = NumRecords * 3;

            string baseStatusString = Name + " : Optimising Points";

            // string, int
            var pointHash = new Hashtable( numRecords );

            ASCIIEncoding textConvertor = new ASCIIEncoding( );

            // Chunks are numbered from 1 and spaced 2016 bytes apart, so DataChunkNumber 3 starts
            // at byte 4032.
            var chunkNumber = DataChunkNumber - 1;
            long chunkFileOffset = 2016 * chunkNumber;

            int recordNumber = 0;
            int pointNumber = 0;

            long pointFileOffset = chunkFileOffset;

            do
            {
                // Probe pass: skipping 16 bytes before each read lands on the third double of each
                // 24-byte vertex, which is the Z of each of the three corners.
                fileStream.Seek( pointFileOffset, SeekOrigin.Begin );

                var values = new double[ 3 ];

                for( int i = 0; i < 3; i++ )
                {
                    fileStream.Seek( 16, SeekOrigin.Current );
                    values[ i ] = fileReader.ReadDouble( );
                }

                // Without skipNull the count stays 0, so every record becomes a face; with it, a
                // face is dropped only when all three Z values are -999 or -999.9.
                var nullCount = 0;

                if( skipNull )
                {
                    for( int i = 0; i < 3; i++ )
                    {
                        if( ( values[ i ] == -999 ) || ( values[ i ] == -999.9 ) )
                            nullCount++;
                    }
                }

                if( nullCount != 3 )
                {
                    // The probe moved the stream, so it is rewound to the record start before the
                    // full coordinates are read.
                    fileStream.Seek( pointFileOffset, SeekOrigin.Begin );

                    int[] pointIndex = new int[ 3 ];

                    for( int i = 0; i < 3; i++ )
                    {
                        var x = fileReader.ReadDouble( );
                        var y = fileReader.ReadDouble( );
                        var z = fileReader.ReadDouble( );

                        // The round-trip "R" format keeps every bit of each double, so only
                        // exactly equal coordinates share an index; 1.0 and 1.0000000001 stay
                        // separate points.
                        var signature = string.Format( "{0:R}|{1:R}|{2:R}", x, y, z );

                        if( pointHash.ContainsKey( signature ) )
                        {
                            pointIndex[ i ] = ( int ) pointHash[ signature ];
                        }
                        else
                        {
                            _points.Add( new Vec3D( x, y, z ) );

                            // indexes are 0 based
                            pointIndex[ i ] = _points.Count - 1;

                            pointHash.Add( signature, pointIndex[ i ] );
                        }
                    }

                    // Stays all zeros when skipAdjoining is set; only the constructors that take
                    // adjoining values copy them into the face.
                    var adjoining = new int[ 3 ];
                    if( !skipAdjoining )
                    {
                        // Per-record side data sits after the coordinate blocks: record n's three
                        // adjoining ints start at chunk offset + 1376 + 64n, its references 36
                        // bytes further and its group code 48 bytes further.
                        fileStream.Seek( chunkFileOffset + 1376 + 64 * pointNumber, SeekOrigin.Begin );

                        for( int j = 0; j < 3; j++ )
                            adjoining[ j ] = fileReader.ReadInt32( );
                    }

                    // Entries stay null when skipPointRefs is set; four zero bytes are turned into
                    // an empty reference.
                    string[] pointRef = new string[ 3 ];
                    if( !skipPointRefs )
                    {
                        fileStream.Seek( chunkFileOffset + 1376 + 64 * pointNumber + 36, SeekOrigin.Begin );

                        for( int i = 0; i < 3; i++ )
                        {
                            pointRef[ i ] = textConvertor.GetString( fileReader.ReadBytes( 4 ) );
                            if( pointRef[ i ] == "\0\0\0\0" )
                                pointRef[ i ] = string.Empty;
                        }
                    }

                    fileStream.Seek( chunkFileOffset + 1376 + ( 64 * pointNumber ) + 48, SeekOrigin.Begin );

                    // The group code is read for every kept face, whatever the skip flags say.
                    string groupCode = textConvertor.GetString( fileReader.ReadBytes( 4 ) );

                    // implement clockwise reversal
                    MxTriangulationFace face;

                    // Reversal stores the corners as C, B, A and takes adjoining values and
                    // references in the order 1, 0, 2, so each stays on its edge under the A-B,
                    // B-C, C-A order used by GenerateSurfaceBreaklines: the new edge A-B is the
                    // old B-C, the new B-C is the old A-B, and C-A is unchanged.
                    if( ReverseFaceOrder( _points[ pointIndex[ 0 ] ], _points[ pointIndex[ 1 ] ], _points[ pointIndex[ 2 ] ] ) )
                    {
                        if( !skipPointRefs )
                        {
                            if( !skipAdjoining )
                            {
                                face = new MxTriangulationFace( groupCode, pointIndex[ 2 ], pointIndex[ 1 ], pointIndex[ 0 ],
                                    adjoining[ 1 ], adjoining[ 0 ], adjoining[ 2 ],
                                    pointRef[ 1 ], pointRef[ 0 ], pointRef[ 2 ] );
                            }
                            else
                            {
                                face = new MxTriangulationFace( groupCode, pointIndex[ 2 ], pointIndex[ 1 ], pointIndex[ 0 ],
                                    pointRef[ 1 ], pointRef[ 0 ], pointRef[ 2 ] );
                            }
                        }
                        else
                        {
                            if( !skipAdjoining )
                            {
                                face = new MxTriangulationFace( groupCode, pointIndex[ 2 ], pointIndex[ 1 ], pointIndex[ 0 ],
                                    adjoining[ 1 ], adjoining[ 0 ], adjoining[ 2 ] );
                            }
                            else
                            {
                                face = new MxTriangulationFace( groupCode, pointIndex[ 2 ], pointIndex[ 1 ], pointIndex[ 0 ] );
                            }
                        }
                    }
                    else
                    {
                        if( !skipPointRefs )
                        {
                            if( !skipAdjoining )
                            {
                                face = new MxTriangulationFace( groupCode, pointIndex[ 0 ], pointIndex[ 1 ], pointIndex[ 2 ],
                                    adjoining[ 0 ], adjoining[ 1 ], adjoining[ 2 ],
                                    pointRef[ 0 ], pointRef[ 1 ], pointRef[ 2 ] );
                            }
                            else
                            {
                                face = new MxTriangulationFace( groupCode, pointIndex[ 0 ], pointIndex[ 1 ], pointIndex[ 2 ],
                                    pointRef[ 0 ], pointRef[ 1 ], pointRef[ 2 ] );
                            }
                        }
                        else
                        {
                            if( !skipAdjoining )
                            {
                                face = new MxTriangulationFace( groupCode, pointIndex[ 0 ], pointIndex[ 1 ], pointIndex[ 2 ],
                                    adjoining[ 0 ], adjoining[ 1 ], adjoining[ 2 ] );
                            }
                            else
                            {
                                face = new MxTriangulationFace( groupCode, pointIndex[ 0 ], pointIndex[ 1 ], pointIndex[ 2 ] );
                            }
                        }
                    }

                    _faces.Add( face );
                }

                // Both counters advance for dropped records too, so the file position stays in
                // step with the record layout.
                recordNumber++;
                pointNumber++;

                // Fires every 25000 records, reporting the points gathered so far against the
                // three-per-face upper bound.
                if( ( recordNumber % 25000 ) == 0 )
                    progressEvent( baseStatusString, _points.Count, numRecords );

                // NumRecords counts records in the file, including those dropped as null.
                if( recordNumber == NumRecords )
                    break;

                // Ten records fill a chunk: in the first chunk records sit at offsets 0, 136, ...,
                // 1224, and the eleventh record starts at the next chunk's base, 2016.
                if( pointNumber == 10 )
                {
                    chunkNumber++;
                    pointFileOffset = chunkFileOffset = 2016 * chunkNumber;
                    pointNumber = 0;
                }
                else
                {
                    pointFileOffset = chunkFileOffset + ( 136 * pointNumber );
                }

            } while( true );

            // The lookup table is only needed during the walk; a final progress call with zero
            // counts follows once the walk completes.
            pointHash.Clear( );
            progressEvent( Name, 0, 0 );

            IsValidRead = true;
            return IsValidRead;
        }

        /// <summary>
        /// Plain reader: each kept face appends its own three points, so shared corners are
        /// duplicated, faces keep the file's winding, and face indices are consecutive triples.
        /// Unlike ReadOptimized it makes no closing progress call.
        /// </summary>
        public override bool Read( FileStream fileStream, BinaryReader fileReader, bool skipNull, bool skipPointRefs, bool skipAdjoining, TriangulationEventTrigger progressEvent )
        {
            Clear( false );

            var numRecords = NumRecords * 3;

            string baseStatusString = Name + " : Reading Points";

            ASCIIEncoding textConvertor = new ASCIIEncoding( );

            var chunkNumber = DataChunkNumber - 1;
            long chunkFileOffset = 2016 * chunkNumber;

            int recordNumber = 0;
            int pointNumber = 0;

            long pointFileOffset = chunkFileOffset;
            // Next free point index; it advances by 3 only when a face is kept, so face indices
            // stay aligned with the entries in _points.
            int pointIndex = 0;

            do
            {
                fileStream.Seek( pointFileOffset, SeekOrigin.Begin );

                var values = new double[ 3 ];

                for( int i = 0; i < 3; i++ )
                {
                    fileStream.Seek( 16, SeekOrigin.Current );
                    values[ i ] = fileReader.ReadDouble( );
                }

                var nullCount = 0;

                if( skipNull )
                {
                    for( int i = 0; i < 3; i++ )
                    {
                        if( ( values[ i ] == -999 ) || ( values[ i ] == -999.9 ) )
                            nullCount++;
                    }
                }

                if( nullCount != 3 )
                {
                    fileStream.Seek( pointFileOffset, SeekOrigin.Begin );

                    for( int i = 0; i < 3; i++ )
                    {
                        // C# evaluates arguments left to right, so the three reads fill X, Y and Z
                        // in file order.
                        _points.Add( new Vec3D( fileReader.ReadDouble( ), fileReader.ReadDouble( ), fileReader.ReadDouble( ) ) );
                    }

                    var adjoining = new int[ 3 ];
                    if( !skipAdjoining )
                    {
                        fileStream.Seek( chunkFileOffset + 1376 + 64 * pointNumber, SeekOrigin.Begin );

                        for( int j = 0; j < 3; j++ )
                            adjoining[ j ] = fileReader.ReadInt32( );
                    }

                    string[] pointRef = new string[ 3 ];
                    if( !skipPointRefs )
                    {
                        fileStream.Seek( chunkFileOffset + 1376 + 64 * pointNumber + 36, SeekOrigin.Begin );

                        for( int i = 0; i < 3; i++ )
                        {
                            pointRef[ i ] = textConvertor.GetString( fileReader.ReadBytes( 4 ) );
                            if( pointRef[ i ] == "\0\0\0\0" )
                                pointRef[ i ] = string.Empty;
                        }
                    }

                    fileStream.Seek( chunkFileOffset + 1376 + ( 64 * pointNumber ) + 48, SeekOrigin.Begin );

                    string groupCode = textConvertor.GetString( fileReader.ReadBytes( 4 ) );

                    MxTriangulationFace face;

                    if( !skipPointRefs )
                    {
                        if( !skipAdjoining )
                        {
                            // Example: the third kept face refers to points 6, 7 and 8.
                            face = new MxTriangulationFace( groupCode, pointIndex, pointIndex + 1, pointIndex + 2,
                                adjoining[ 0 ], adjoining[ 1 ], adjoining[ 2 ],
                                pointRef[ 0 ], pointRef[ 1 ], pointRef[ 2 ] );
                        }
                        else
                        {
                            face = new MxTriangulationFace( groupCode, pointIndex, pointIndex + 1, pointIndex + 2,
                                pointRef[ 0 ], pointRef[ 1 ], pointRef[ 2 ] );
                        }
                    }
                    else
                    {
                        if( !skipAdjoining )
                        {
                            face = new MxTriangulationFace( groupCode, pointIndex, pointIndex + 1, pointIndex + 2,
                                adjoining[ 0 ], adjoining[ 1 ], adjoining[ 2 ] );
                        }
                        else
                        {
                            face = new MxTriangulationFace( groupCode, pointIndex, pointIndex + 1, pointIndex + 2 );
                        }
                    }

                    _faces.Add( face );
                    pointIndex = pointIndex + 3;
                }

                recordNumber++;
                pointNumber++;

                if( ( recordNumber % 25000 ) == 0 )
                    progressEvent( baseStatusString, _points.Count, numRecords );

                if( recordNumber == NumRecords )
                    break;

                if( pointNumber == 10 )
                {
                    chunkNumber++;
                    pointFileOffset = chunkFileOffset = 2016 * chunkNumber;
                    pointNumber = 0;
                }
                else
                {
                    pointFileOffset = chunkFileOffset + ( 136 * pointNumber );
                }

            } while( true );

            IsValidRead = true;
            return IsValidRead;
        }

        /// <summary>
        /// Returns true when p1, p2, p3 turn clockwise in the XY plane, meaning the 2D cross
        /// product of p2-p1 and p3-p1 is negative; Z is ignored and collinear points give false.
        /// Example: (0,0), (0,1), (1,0) gives 0*0 - 1*1 = -1, so true.
        /// </summary>
        public static bool ReverseFaceOrder( Vec3D p1, Vec3D p2, Vec3D p3 )
        {
            return ( ( ( p2.X - p1.X ) * ( p3.Y - p1.Y ) ) - ( ( p3.X - p1.X ) * ( p2.Y - p1.Y ) ) ) < 0;
        }

        /// <summary>
        /// Needs at least three points and one face; the target is not consulted.
        /// </summary>
        public override bool CanBuild( MxBuildTarget target )
        {
            if( _points.Count < 3 )
                return false;

            if( _faces.Count < 1 )
                return false;

            return true;
        }

        /// <summary>
        /// No bounds check of its own; an index outside the list throws from the List indexer.
        /// </summary>
        public override Vec3D GetCoordinate( int index )
        {
            return _points[ index ];
        }

        /// <summary>
        /// Returns {minX, minY, maxX, maxY} over the points whose Z is not -999 or -999.9; if no
        /// point qualifies, the array keeps MaxValue, MaxValue, MinValue, MinValue.
        /// </summary>
        private double[] GetMinMaxBoundary( )
        {
            var boundary = new double[ 4 ];

            boundary[ 0 ] = double.MaxValue;
            boundary[ 1 ] = double.MaxValue;
            boundary[ 2 ] = double.MinValue;
            boundary[ 3 ] = double.MinValue;

            for( int i = 0; i < _points.Count; i++ )
            {
                if( _points[ i ].Z == -999 || _points[ i ].Z == -999.9 )
                    continue;

                if( _points[ i ].X < boundary[ 0 ] )
                    boundary[ 0 ] = _points[ i ].X;

                if( _points[ i ].Y < boundary[ 1 ] )
                    boundary[ 1 ] = _points[ i ].Y;

                if( _points[ i ].X > boundary[ 2 ] )
                    boundary[ 2 ] = _points[ i ].X;

                if( _points[ i ].Y > boundary[ 3 ] )
                    boundary[ 3 ] = _points[ i ].Y;
            }

            return boundary;
        }

        /// <summary>
        /// Builds the reference followed by both endpoint strings, ordered by their GetLength
        /// values so that edges A-B and B-A with the same reference give one signature. When the
        /// two values are equal, IndexB's point comes first, so the order then follows the edge
        /// direction.
        /// </summary>
        private string CreateBreaklineEdgeSignature( MxBreaklineEdge edge )
        {
            StringBuilder sb = new StringBuilder( edge.Reference );

            var vl = _points[ edge.IndexA ].GetLength( );
            var vr = _points[ edge.IndexB ].GetLength( );

            if( vr > vl )
            {
                sb.Append( _points[ edge.IndexA ].ToString( ) );
                sb.Append( _points[ edge.IndexB ].ToString( ) );
            }
            else
            {
                sb.Append( _points[ edge.IndexB ].ToString( ) );
                sb.Append( _points[ edge.IndexA ].ToString( ) );
            }

            return sb.ToString( );
        }

        public override bool GenerateSurfaceBreaklines( TriangulationEventTrigger progressEvent )
        {
            // Returns false before touching the existing edge list when there are no faces or no
            // points.
            if( _faces.Count == 0 || _points.Count == 0 )
                return false;

            _breakLineEdges.Clear( );
            // Upper bound of three edges per face, reused as the capacity of the temporary list.
            _breakLineEdges.Capacity = _faces.Count * 3;

            List<MxBreaklineEdge> allEdges = new List<MxBreaklineEdge>( _breakLineEdges.Capacity );

            #region Collect Edges

            string baseStatusString = Name + " : Collect Edges";
            for( int faceIndex = 0; faceIndex < _faces.Count; faceIndex++ )
            {
                // ReferenceA labels edge A-B, ReferenceB labels B-C and ReferenceC labels C-A;
                // references that are blank after trimming produce no edge.
                var refA = _faces[ faceIndex ].ReferenceA.Trim( );
                if( !string.IsNullOrEmpty( refA ) )
                    allEdges.Add( new MxBreaklineEdge( _faces[ faceIndex ].IndexA, _faces[ faceIndex ].IndexB, refA ) );

                var refB = _faces[ faceIndex ].ReferenceB.Trim( );
                if( !string.IsNullOrEmpty( refB ) )
                    allEdges.Add( new MxBreaklineEdge( _faces[ faceIndex ].IndexB, _faces[ faceIndex ].IndexC, refB ) );

                var refC = _faces[ faceIndex ].ReferenceC.Trim( );
                if( !string.IsNullOrEmpty( refC ) )
                    allEdges.Add( new MxBreaklineEdge( _faces[ faceIndex ].IndexC, _faces[ faceIndex ].IndexA, refC ) );

                // Reports at faces 0, 25000, 50000 and so on.
                if( ( faceIndex % 25000 ) == 0 )
                    progressEvent( baseStatusString, faceIndex, _faces.Count );
            }

            allEdges.TrimExcess( );

            #endregion Collect Edges

            #region Edge Signatures

            baseStatusString = Name + " : Edge Signatures";

            var edgeHash = new Hashtable( _breakLineEdges.Count );
            for( int breaklineEdgeIndex = 0; breaklineEdgeIndex < allEdges.Count; breaklineEdgeIndex++ )
            {
                string signature = CreateBreaklineEdgeSignature( allEdges[ breaklineEdgeIndex ] );
                // The first occurrence wins, so when two faces give the same signature, only the
                // earlier face's edge is kept, along with its direction.
                if( !edgeHash.ContainsKey( signature ) )
                {
                    edgeHash.Add( signature, breaklineEdgeIndex );
                    _breakLineEdges.Add( allEdges[ breaklineEdgeIndex ] );
                }

                // The total passed here is the number of edges kept so far, not the number
                // collected.
                if( ( breaklineEdgeIndex % 25000 ) == 0 )
                    progressEvent( baseStatusString, breaklineEdgeIndex, _breakLineEdges.Count );
            }

            _breakLineEdges.TrimExcess( );
            edgeHash.Clear( );
            allEdges.Clear( );

            #endregion Edge Signatures

            progressEvent( Name, 0, 0 );

            return true;
        }

        /// <summary>
        /// Returns the new count, so the added point's index is the result minus one: the first
        /// point returns 1 and sits at index 0.
        /// </summary>
        public int AddPoint( Vec3D point )
        {
            _points.Add( point );
            return _points.Count;
        }

        /// <summary>
        /// Returns the new count, so the added face's index is the result minus one.
        /// </summary>
        public int AddFace( MxTriangulationFace face )
        {
            _faces.Add( face );
            return _faces.Count;
        }
    }
}

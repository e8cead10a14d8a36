/*
 * Represents a 3ds Max triangle mesh as a set of named MeshData channels: a topology channel,
 * per-face, per-edge and per-vertex channels, and indirect map channels that index into their own
 * value arrays. The Mesh constructor reads every face, vertex and selection bit from the host
 * mesh. It registers the topology channel first and then adds each other channel. Static helpers
 * convert between Max map ids (-2 to 99), per-vertex data ids and channel names. Concatenate
 * merges several meshes one channel name at a time. It uses SanitizeMaxMeshData to fill any
 * Max-specific channel that a mesh lacks with default values sized to that mesh.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Max.MaxPlus;
using Autodesk.Geometry3D;
using Autodesk.Sequences;
using Microsoft.Xna.Framework;
using ViperEngine;

namespace Viper3dsMaxBridge
{
    public class MaxMeshData : MeshData
    {
        #region properties
        public Channel<Vector3> FaceNormals
        {
            get { return GetChannel(FaceNormalsChannelName) as Channel<Vector3>; }
        }
        public Channel<int> MaterialIds
        {
            get { return GetChannel(MaterialIdsChannelName) as Channel<int>; }
        }
        public Channel<int> SmoothingGroups
        {
            get { return GetChannel(SmoothingGroupChannelName) as Channel<int>; }
        }
        public Channel<bool> VisibleEdges
        {
            get { return GetChannel(VisibleEdgesChannelName) as Channel<bool>; }
        }
        public Channel<bool> VertexSelection
        {
            get { return GetChannel(VertexSelectionChannelName) as Channel<bool>; }
        }
        public Channel<bool> EdgeSelection
        {
            get { return GetChannel(EdgeSelectionChannelName) as Channel<bool>; }
        }
        public Channel<bool> FaceSelection
        {
            get { return GetChannel(FaceSelectionChannelName) as Channel<bool>; }
        }
        /// <summary>
        /// Looks up a literal channel name that does not appear in MaxChannelNames, so Concatenate
        /// and SanitizeMaxMeshData treat it like any non-Max channel.
        /// </summary>
        public IndirectChannel<Vector3> VertexNormals
        {
            get { return GetChannel("Vertex normal") as IndirectChannel<Vector3>; }
        }
        public IndirectChannel<Vector3> Alpha
        {
            get { return GetChannel(AlphaChannelName) as IndirectChannel<Vector3>; }
        }
        public IndirectChannel<Vector3> Illumination
        {
            get { return GetChannel(IlluminationChannelName) as IndirectChannel<Vector3>; }
        }
        public IndirectChannel<Vector3> VertexColor
        {
            get { return GetChannel(VertexColorChannelName) as IndirectChannel<Vector3>; }
        }
        public IndirectChannel<Vector3> UVs
        {
            get { return GetChannel(UVChannelName) as IndirectChannel<Vector3>; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Override used by the base type to build a new instance; it keeps the derived type and
        /// its typed channel accessors.
        /// </summary>
        public override MeshData CreateMeshDataObject(IEnumerable<MeshData.BaseChannel> channels, int subObjectLevel = 0)
        {
            return new MaxMeshData(channels, subObjectLevel);
        }

        #region constants
        /// <summary>
        /// Map ids below run from ALPHA_MAP (-2) up to MESH_MAPS - 1 (99), with custom maps
        /// starting at FIRST_CUSTOM_MAP (2).
        /// </summary>
        public const int MESH_MAPS = 100;
        public const int ALPHA_MAP = -2;
        public const int ILLUMINATION_MAP = -1;
        public const int VERTEX_COLOR_MAP = 0;
        public const int UV_MAP = 1;
        public const int FIRST_CUSTOM_MAP = 2;
        public const string FaceNormalsChannelName = "Face normal";
        /// <summary>
        /// Lists the Max-specific channel names that get defaults in SanitizeMaxMeshData; const
        /// values are fixed at compile time, so naming them before their declarations is valid.
        /// </summary>
        private static readonly IArray<string> MaxChannelNames = ImmutableArray.Create(new[] { FaceNormalsChannelName, MaterialIdsChannelName, SmoothingGroupChannelName, VisibleEdgesChannelName, AlphaChannelName, IlluminationChannelName, VertexColorChannelName, UVChannelName, VertexSelectionChannelName, EdgeSelectionChannelName, FaceSelectionChannelName });
        public const string MaterialIdsChannelName = "Material ID";
        public const string SmoothingGroupChannelName = "Smoothing group";
        public const string VisibleEdgesChannelName = "Visible edge";
        public const string AlphaChannelName = "Alpha";
        public const string IlluminationChannelName = "Illumination";
        public const string VertexColorChannelName = "Vertex color";
        public const string UVChannelName = "UV";
        public const string VertexSelectionChannelName = "Vertex selection";
        public const string EdgeSelectionChannelName = "Edge selection";
        public const string FaceSelectionChannelName = "Face selection";
        public const string PerVertexDataChannelNamePrefix = "per-vertex data channel ";
        public const string MapChannelNamePrefix = "map channel ";

        /// <summary>
        /// Returns the name of the per-vertex data Channel at the index specified by <paramref name="n"/>.
        /// </summary>
        /// <param name="n">The per-vertex data channel ID.</param>
        /// <returns>The name of the per-vertex data Channel at the index specified by <paramref name="n"/></returns>
        public static string GetPerVertexDataChannelName(int n)
        {
            return PerVertexDataChannelNamePrefix + n.ToString();
        }

        /// <summary>
        /// Inverse of GetPerVertexDataChannelName, so "per-vertex data channel 7" gives 7; any
        /// other name, or a non-numeric suffix, throws a plain Exception.
        /// </summary>
        public static int GetPerVertexDataChannelIdFromName(string channelName)
        {
            int result;
            if (channelName.StartsWith(PerVertexDataChannelNamePrefix) && int.TryParse(channelName.Remove(0, PerVertexDataChannelNamePrefix.Length), out result))
            {
                return result;
            }
            else
            {
                throw new Exception();
            }

        }

        /// <summary>
        /// Returns the instance of <see cref="MeshData.Channel{T}"/> of <see cref="Single"/> that lives at the specified
        /// per-vertex data channel.
        /// </summary>
        /// <remarks>
        /// <paramref name="n"/> should lie between 0 and <see cref="MESH_MAPS"/>.  If it does not, an
        /// <see cref="ArgumentOutOfRangeException"/> will be thrown.
        /// </remarks>
        /// <param name="n">The per-vertex data channel index to access.</param>
        /// <returns>The instance of <see cref="MeshData.Channel{T}"/> of <see cref="Single"/> that lives at the
        /// specified index.</returns>
        /// <exception cref="ArgumentOutOfRangeException">if <paramref name="n"/> is not
        /// between 0 and <see cref="MESH_MAPS"/>.</exception>
        public Channel<Single> GetPerVertexDataChannel(int n)
        {
            // The upper bound is inclusive, so ids 0 to 100 are accepted, which matches the 0 to
            // 100 range the Mesh constructor scans.
            if (n < 0 || n > MESH_MAPS)
            {
                throw new ArgumentOutOfRangeException(string.Format(Resources.Resource.PerVertexDataChannelIDNotInRange, n));
            }

            return GetChannel(GetPerVertexDataChannelName(n)) as Channel<Single>;
        }

        /// <summary>
        /// Ids -2 to 1 map to the four fixed channel names, and ids 2 to 99 map to the prefix plus
        /// the number, so 5 gives "map channel 5"; anything outside -2 to 99 throws.
        /// </summary>
        public static string GetMapChannelName(int id)
        {
            if (id < ALPHA_MAP || id > (MESH_MAPS - 1))
            {
                throw new ArgumentOutOfRangeException(Resources.Resource.MapChannelIDOutOfRange);
            }

            switch (id)
            {
                case ALPHA_MAP:
                    return AlphaChannelName;
                case ILLUMINATION_MAP:
                    return IlluminationChannelName;
                case VERTEX_COLOR_MAP:
                    return VertexColorChannelName;
                case UV_MAP:
                    return UVChannelName;
                default:
                    return MapChannelNamePrefix + id.ToString();
            }
        }

        public static int GetMapChannelIdFromName(string mapChannelName)
        {
            int result;
            // The prefix form is tried first, so "map channel 1" parses to 1 even though
            // GetMapChannelName(1) returns "UV"; a negative suffix such as "map channel -2" also
            // parses.
            if (mapChannelName.StartsWith(MapChannelNamePrefix) && int.TryParse(mapChannelName.Remove(0, MapChannelNamePrefix.Length), out result))
            {
                return result;
            }

            switch (mapChannelName)
            {
                case AlphaChannelName:
                    return ALPHA_MAP;
                case IlluminationChannelName:
                    return ILLUMINATION_MAP;
                case VertexColorChannelName:
                    return VERTEX_COLOR_MAP;
                case UVChannelName:
                    return UV_MAP;
                default:
                    // A name that is neither prefixed nor one of the four fixed map names throws a
                    // plain Exception.
                    throw new Exception();
            }
        }


        /// <summary>
        /// Returns the instance of <see cref="MeshData.IndirectChannel{T}"/> of <see cref="Vector3"/>
        /// that lives at the specified custom map channel index.
        /// </summary>
        /// <remarks>
        /// <paramref name="n" /> should be in the range of [<see cref="FIRST_CUSTOM_MAP"/>, <see cref="MESH_MAPS"/>).  If
        /// it is not in that range, an <see cref="ArgumentOutOfRangeException"/> will be thrown.
        /// </remarks>
        /// <param name="n">The custom map channel index to access.</param>
        /// <returns>A <see cref="MeshData.IndirectChannel{Vector3}"/> representing 3d vector map channel with 
        /// the specified index, or <c>null</c> if it doesn't exist.</returns>
        public IndirectChannel<Vector3> GetCustomMapChannel(int n)
        {
            // Valid ids are 2 to 99.
            if (n < FIRST_CUSTOM_MAP || n >= MESH_MAPS)
            {
                // The message receives the bad id and the valid bounds 2 and 99.
                throw new ArgumentOutOfRangeException(string.Format(Resources.Resource.CustomMapChannelIdNotInRange, n, FIRST_CUSTOM_MAP, MESH_MAPS - 1));
            }

            return GetChannel(GetMapChannelName(n)) as IndirectChannel<Vector3>;
        }
        #endregion

        public MaxMeshData(MeshData other)
            : base(other.Channels.Values, other.SubObjectLevel)
        {
        }

        /// <summary>
        /// The base constructor sets the sub-object level from the mesh's selection level before
        /// any channel data is read.
        /// </summary>
        public MaxMeshData(Autodesk.Max.MaxPlus.Mesh m)
            :  base(Converters.MaxMeshSubObjectSelectionLevelToMcg(m.GetSelLevel()))
        {
            #region Collect data to form channels
            int numFaces = m.NumFaces;
            int numVertices = m.NumVertices;

            // Each triangle has three corners, so per-corner arrays (topology, edge visibility,
            // edge selection) hold three entries per face.
            int numFaceVertices = numFaces * 3;

            // topology
            int[] faceData = new int[numFaceVertices];

            // vertices
            Vector3[] vertexData = new Vector3[numVertices];

            // normals
            Vector3[] faceNormalData = new Vector3[numFaces];

            // material indices
            int[] faceMaterialData = new int[numFaces];

            // smoothing groups
            int[] smoothingGroupData = new int[numFaces];


            // edge visibility flags
            bool[] visibleEdgeData = new bool[numFaceVertices];
            
            // vertex selection flags
            bool[] vertexSelectionData = new bool[numVertices];
            
            // edge selection flags
            bool[] edgeSelectionData = new bool[numFaceVertices];
            
            // face selection flags
            bool[] faceSelectionData = new bool[numFaces];

            BitArray faceSel = m.FaceSel();
            for (int faceId = 0; faceId < m.NumFaces; faceId++)
            {
                int v0Id = m.GetFaceVertexIndex(faceId, 0);
                int v1Id = m.GetFaceVertexIndex(faceId, 1);
                int v2Id = m.GetFaceVertexIndex(faceId, 2);
                // Corner k of face f is stored at 3f + k, so face 2 fills slots 6, 7 and 8; edge k
                // of a face shares the slot of corner k.
                int fv0Id = faceId * 3;
                int fv1Id = faceId * 3 + 1;
                int fv2Id = faceId * 3 + 2;

                faceData[fv0Id] = v0Id;
                faceData[fv1Id] = v1Id;
                faceData[fv2Id] = v2Id;

                //edge visibility
                visibleEdgeData[fv0Id] = m.GetFaceEdgeVis(faceId, 0);
                visibleEdgeData[fv1Id] = m.GetFaceEdgeVis(faceId, 1);
                visibleEdgeData[fv2Id] = m.GetFaceEdgeVis(faceId, 2);

                // The three calls supply the x, y and z components of the face normal, in that
                // order.
                Vector3 faceNormal = new Vector3(m.GetFaceNormalFloat(faceId, 0), m.GetFaceNormalFloat(faceId, 1), m.GetFaceNormalFloat(faceId, 2));
                faceNormalData[faceId] = faceNormal;

                faceMaterialData[faceId] = m.GetFaceMatID(faceId);
                smoothingGroupData[faceId] = m.GetFaceSmoothGroup(faceId);

                // The face selection bit array is indexed directly by face id.
                faceSelectionData[faceId] = faceSel.__getitem__(faceId);
            }

            BitArray vertSel = m.VertSel();
            for (int vertexId = 0; vertexId < m.NumVertices; vertexId++)
            {
                vertexData[vertexId] = new Vector3(m.GetVertexFloat(vertexId, 0), m.GetVertexFloat(vertexId, 1), m.GetVertexFloat(vertexId, 2));

                vertexSelectionData[vertexId] = vertSel.__getitem__(vertexId);
            }


            BitArray edgeSel = m.GetEdgeSel();
            // Edge selection is read one bit per face corner, so edge ids follow the same 3f + k
            // layout as the per-corner arrays.
            for (int edgeId=0; edgeId < numFaceVertices; edgeId++)
            {
                edgeSelectionData[edgeId] = edgeSel.__getitem__(edgeId);
            }
            #endregion

            // Pairs the vertex positions with the per-corner vertex indices; it is passed to
            // SetupChannels before any other channel is added.
            var topoChannel = CreateIndirectChannel("Topology", ChannelType.FaceVertex, vertexData.ToIArray(), faceData.ToIArray());
            SetupChannels(topoChannel);

            #region map topology channels
            AddChannel(FaceNormalsChannelName,      ChannelType.Face, faceNormalData.ToIArray());
            AddChannel(MaterialIdsChannelName,      ChannelType.Face, faceMaterialData.ToIArray());
            AddChannel(SmoothingGroupChannelName,   ChannelType.Face, smoothingGroupData.ToIArray());
            AddChannel(VisibleEdgesChannelName,     ChannelType.Edge, visibleEdgeData.ToIArray());
            AddChannel(VertexSelectionChannelName,  ChannelType.Vertex, vertexSelectionData.ToIArray());
            AddChannel(EdgeSelectionChannelName,    ChannelType.Edge, edgeSelectionData.ToIArray());
            AddChannel(FaceSelectionChannelName,    ChannelType.Face, faceSelectionData.ToIArray());
            // Scans per-vertex data ids 0 to 100 inclusive, and adds a float channel only for each
            // id the mesh reports as present.
            foreach (int i in Enumerable.Range(0, MESH_MAPS + 1))
            {
                if (m.HasVChannel(i))
                {
                    var data = new float[numVertices];
                    for (int n = 0; n < m.NumVertices; n++)
                    {
                        data[n] = m.GetVChannel(i, n);
                    }

                    AddChannel(GetPerVertexDataChannelName(i), ChannelType.Vertex, data.ToIArray());
                }
            }
            #endregion

            #region map indirect channels
            // GetCustomMap is called with the map id minus FIRST_CUSTOM_MAP, so alpha (-2) becomes
            // -4, illumination -3, vertex color -2 and UV -1.
            AddMapChannel(AlphaChannelName, m.GetCustomMap(ALPHA_MAP - FIRST_CUSTOM_MAP));
            AddMapChannel(IlluminationChannelName, m.GetCustomMap(ILLUMINATION_MAP - FIRST_CUSTOM_MAP));
            AddMapChannel(VertexColorChannelName, m.GetCustomMap(VERTEX_COLOR_MAP - FIRST_CUSTOM_MAP));
            AddMapChannel(UVChannelName, m.GetCustomMap(UV_MAP - FIRST_CUSTOM_MAP));
            // Custom map index i becomes map id i + 2, so index 0 is stored as "map channel 2".
            for (int i=0; i < m.NumCustomMaps; i++)
            {
                AddMapChannel(GetMapChannelName(FIRST_CUSTOM_MAP + i), m.GetCustomMap(i));
            }
            #endregion
        }

        public MaxMeshData(IEnumerable<MeshData.BaseChannel> channels, int subObjectLevel = 0)
            : base(channels, subObjectLevel)
        {
        }

        /// <summary>
        /// Null or disabled mapping channels are skipped without adding anything, so such maps are
        /// absent from the result instead of being empty.
        /// </summary>
        protected void AddMapChannel(string name, MappingChannel channel)
        {
            if (channel == null || !channel.Enabled) return;

            int numUvws = channel.GetNumTextureVertices();
            var uvws = new Vector3[numUvws];

            for (int i = 0; i < numUvws; i++)
            {
                uvws[i] = new Vector3(channel.GetTextureVertexFloat(i, 0), channel.GetTextureVertexFloat(i, 1), channel.GetTextureVertexFloat(i, 2));
            }

            // Same three-per-face layout as the topology: entry 3e + k is the texture vertex used
            // by corner k of map face e.
            var psTVerts = new int[channel.NumFaces * 3];

            for (int e = 0; e < channel.NumFaces; e++)
            {
                psTVerts[e * 3] = channel.GetTextureFaceVertexIndex(e, 0);
                psTVerts[(e * 3) + 1] = channel.GetTextureFaceVertexIndex(e, 1);
                psTVerts[(e * 3) + 2] = channel.GetTextureFaceVertexIndex(e, 2);
            }

            AddIndirectChannel(name, ChannelType.FaceVertex, uvws.ToIArray(), psTVerts.ToIArray());
        }

        /// <summary>
        /// Wraps CreateIndirectChannel with the FaceVertex type, so callers only supply values and
        /// per-corner indices.
        /// </summary>
        public static IndirectChannel<Vector3> CreateMapChannel(string name, IArray<Vector3> data, IArray<int> indices)
        {
            return CreateIndirectChannel(name, ChannelType.FaceVertex, data, indices);
        }

        /// <summary>
        /// Concatenates a group of <see cref="MeshData"/> objects into one.  Any channels with matching names across the <see cref="MeshData"/>
        /// objects will be added together, and any meshes missing a channel will be represented in the resulting object with default values.
        /// The resulting concatenations will have as many vertices and
        /// triangles as the sum of the inputs combined.
        /// </summary>
        /// <param name="xs">The values whose channels should be concatenated.</param>
        /// <returns>A <see cref="MeshData"/> that is the concatenation of all the inputs provided.</returns>
        public static MeshData Concatenate(MeshData[] xs)
        {
            switch (xs.Length)
            {
                // No inputs gives a plain MeshData, not a MaxMeshData.
                case 0:
                    return new MeshData();
                case 1:
                    // A single input is returned as the same instance, not copied into a new one.
                    return xs[0];
                default:
                    var xsNewChannels = new List<MeshData.BaseChannel>();
                    var xsChannelNames = new List<string>();
                    foreach (var x in xs)
                    {
                        xsChannelNames.AddRange(x.EnabledChannelNames);
                    }

                    // Names enabled in several inputs are kept once, in the order first seen, so
                    // each channel is merged once.
                    xsChannelNames = xsChannelNames.Distinct().ToList();
                    foreach (var channelName in xsChannelNames)
                    {
                        // Each input contributes its channel of this name, or null if it lacks
                        // one; Max-specific names are then replaced by defaults sized to that
                        // input.
                        var xsSameChannel = xs.Select(x => new KeyValuePair<MeshData, MeshData.BaseChannel>(x, x.GetChannel(channelName))).Select(kv => SanitizeMaxMeshData(channelName, kv.Key, kv.Value)).ToIArray();
                        // A non-Max channel that is missing from any input stays null here and is
                        // left out of the result entirely.
                        if (xsSameChannel.Any(x => x == null))
                        {
                            if (MaxChannelNames.Contains(channelName)) throw new ViperInvalidArgumentException(string.Format(Resources.Resource.InvalidChannel, channelName));
                        }
                        else
                        {
                            // The first input's channel drives the merge, and the whole array,
                            // including that channel, is passed to it.
                            var newChannel = xsSameChannel[0].Concatenate(xsSameChannel);
                            if (newChannel != null)
                                xsNewChannels.Add(newChannel);
                        }
                    }
                    // The merged mesh always uses sub-object level 0, whatever the inputs used.
                    return new MaxMeshData(xsNewChannels.AsEnumerable(), 0);
            }
        }

        /// <summary>
        /// Names outside MaxChannelNames and channels that already exist are returned as they are.
        /// Only a missing Max channel gets a default, sized from the mesh it belongs to.
        /// </summary>
        public static MeshData.BaseChannel SanitizeMaxMeshData(string channelName, MeshData meshData, MeshData.BaseChannel channel)
        {
            if (!MaxChannelNames.Contains(channelName))
                return channel;

            if (channel != null)
                return channel;
            switch (channelName)
            {
                case FaceNormalsChannelName:
                    return new Channel<Vector3>(FaceNormalsChannelName, ChannelType.Face, Vector3.Zero.Repeat(meshData.NumFaces));
                case MaterialIdsChannelName:
                    return new Channel<int>(MaterialIdsChannelName, ChannelType.Face, 0.Repeat(meshData.NumFaces));
                case SmoothingGroupChannelName:
                    return new Channel<int>(SmoothingGroupChannelName, ChannelType.Face, 0.Repeat(meshData.NumFaces));
                case VisibleEdgesChannelName:
                    // Missing edge visibility defaults to every edge visible, while the selection
                    // channels below default to nothing selected.
                    return new Channel<bool>(VisibleEdgesChannelName, ChannelType.Edge, true.Repeat(meshData.NumEdges));
                case AlphaChannelName:
                    // Missing map channels store one value and one 0 index per face-vertex, so
                    // every corner points at that value: white for alpha and vertex color, zero
                    // for illumination and UV.
                    return new IndirectChannel<Vector3>(AlphaChannelName, ChannelType.FaceVertex, ImmutableArray.Create(new Vector3(1, 1, 1)), 0.Repeat(meshData.NumFaceVertices));
                case IlluminationChannelName:
                    return new IndirectChannel<Vector3>(IlluminationChannelName, ChannelType.FaceVertex, ImmutableArray.Create(new Vector3(0, 0, 0)), 0.Repeat(meshData.NumFaceVertices));
                case VertexColorChannelName:
                    return new IndirectChannel<Vector3>(VertexColorChannelName, ChannelType.FaceVertex, ImmutableArray.Create(new Vector3(1, 1, 1)), 0.Repeat(meshData.NumFaceVertices));
                case UVChannelName:
                    return new IndirectChannel<Vector3>(UVChannelName, ChannelType.FaceVertex, ImmutableArray.Create(new Vector3(0, 0, 0)), 0.Repeat(meshData.NumFaceVertices));
                case VertexSelectionChannelName:
                    return new Channel<bool>(VertexSelectionChannelName, ChannelType.Vertex, false.Repeat(meshData.NumVertices));
                case EdgeSelectionChannelName:
                    return new Channel<bool>(EdgeSelectionChannelName, ChannelType.Edge, false.Repeat(meshData.NumEdges));
                case FaceSelectionChannelName:
                    return new Channel<bool>(FaceSelectionChannelName, ChannelType.Face, false.Repeat(meshData.NumFaces));
                default:
                    throw new Exception(string.Format(Resources.Resource.InvalidChannel, channelName));
            }
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Sequences;
using Microsoft.Xna.Framework;

namespace Autodesk.Geometry3D
{
    /// <summary>
    /// The named data channels of a triangle mesh. The "Topology" channel holds the vertex
    /// positions and the three vertex indices of each face; every other channel holds one value
    /// per face, per edge (three per face, edge k of face f runs from corner k to corner k+1),
    /// per face corner or per vertex, directly or through an index buffer.
    /// Mesh data is immutable: the Assign/Remove/Replace methods return new objects.
    /// </summary>
    public class MeshData
    {
        public const string TopologyChannelName = "Topology";

        /// <summary>
        /// What a channel's values are attached to. The alternative names of each kind are kept
        /// because callers use both.
        /// </summary>
        public enum ChannelType
        {
            FaceVertex,
            Corner = FaceVertex,
            Edge,
            PerEdge = Edge,
            Vertex,
            PerVertex = Vertex,
            Face,
            Topology = Face,
        }

        public abstract class BaseChannel
        {
            protected BaseChannel(string name, ChannelType channelType)
            {
                Name = name;
                ChannelType = channelType;
            }

            public string Name { get; }

            public ChannelType ChannelType { get; }

            /// <summary>The number of elements (faces, edges, corners or vertices) the channel covers.</summary>
            public abstract int Count { get; }

            /// <summary>
            /// Joins this channel with the channels of the same name of other meshes, in order.
            /// The list includes this channel. Returns null when the channels do not match in kind.
            /// </summary>
            public abstract BaseChannel Concatenate(IArray<BaseChannel> channels);

            /// <summary>A channel of the same name and kind whose element i is element map[i] of this one.</summary>
            internal abstract BaseChannel Gather(int[] map);
        }

        public class Channel<T> : BaseChannel
        {
            public Channel(string name, ChannelType channelType, IArray<T> data)
                : base(name, channelType)
            {
                Data = data;
            }

            public IArray<T> Data { get; }

            public override int Count => Data.Count;

            public override BaseChannel Concatenate(IArray<BaseChannel> channels)
            {
                if (channels.Any(c => !(c is Channel<T>) || c.ChannelType != ChannelType)) return null;
                return new Channel<T>(Name, ChannelType, channels.ToEnumerable().SelectMany(c => ((Channel<T>)c).Data).ToIArray());
            }

            internal override BaseChannel Gather(int[] map)
            {
                return new Channel<T>(Name, ChannelType, map.Select(i => Data[i]).ToIArray());
            }
        }

        public class IndirectChannel<T> : BaseChannel
        {
            public IndirectChannel(string name, ChannelType channelType, IArray<T> data, IArray<int> indices)
                : base(name, channelType)
            {
                Data = data;
                Indices = indices;
            }

            public IArray<T> Data { get; }

            public IArray<int> Indices { get; }

            /// <summary>The number of distinct values stored.</summary>
            public int ChannelDataSize => Data.Count;

            public override int Count => Indices.Count;

            public override BaseChannel Concatenate(IArray<BaseChannel> channels)
            {
                if (channels.Any(c => !(c is IndirectChannel<T>) || c.ChannelType != ChannelType)) return null;
                var data = new List<T>();
                var indices = new List<int>();
                foreach (IndirectChannel<T> c in channels)
                {
                    var offset = data.Count;
                    data.AddRange(c.Data);
                    indices.AddRange(c.Indices.Select(i => i + offset));
                }
                return new IndirectChannel<T>(Name, ChannelType, data.ToIArray(), indices.ToIArray());
            }

            internal override BaseChannel Gather(int[] map)
            {
                return new IndirectChannel<T>(Name, ChannelType, Data, map.Select(i => Indices[i]).ToIArray());
            }
        }

        private readonly Dictionary<string, BaseChannel> _channels = new Dictionary<string, BaseChannel>();

        public MeshData()
            : this(0)
        {
        }

        public MeshData(int subObjectLevel)
        {
            SubObjectLevel = subObjectLevel;
        }

        public MeshData(IEnumerable<BaseChannel> channels, int subObjectLevel = 0)
            : this(subObjectLevel)
        {
            foreach (var c in channels)
                _channels[c.Name] = c;
        }

        /// <summary>
        /// Makes a mesh data object of the same kind as this one. Derived classes override it so
        /// that the operations here keep their type.
        /// </summary>
        public virtual MeshData CreateMeshDataObject(IEnumerable<BaseChannel> channels, int subObjectLevel = 0)
        {
            return new MeshData(channels, subObjectLevel);
        }

        public Dictionary<string, BaseChannel> Channels => _channels;

        /// <summary>0 object, 1 vertex, 2 edge, 3 face.</summary>
        public int SubObjectLevel { get; }

        public IndirectChannel<Vector3> Topology => GetChannel(TopologyChannelName) as IndirectChannel<Vector3>;

        public int NumVertices => Topology?.Data.Count ?? 0;

        public int NumFaces => (Topology?.Indices.Count ?? 0) / 3;

        public int NumFaceVertices => NumFaces * 3;

        public int NumEdges => NumFaces * 3;

        public IArray<string> EnabledChannelNames => _channels.Keys.ToIArray();

        /// <summary>The channel of that name, or null.</summary>
        public BaseChannel GetChannel(string name)
        {
            BaseChannel c;
            return name != null && _channels.TryGetValue(name, out c) ? c : null;
        }

        public bool IsChannelSupported(string name)
        {
            return GetChannel(name) != null;
        }

        /// <summary>Keeps the topology only.</summary>
        public MeshData ClearVertexData()
        {
            return CreateMeshDataObject(_channels.Values.Where(c => c.Name == TopologyChannelName), SubObjectLevel);
        }

        /// <summary>A copy with the channel added, or replacing the channel of the same name.</summary>
        public MeshData AssignChannel(BaseChannel channel)
        {
            var channels = _channels.Values.Where(c => c.Name != channel.Name).ToList();
            channels.Add(channel);
            return CreateMeshDataObject(channels, SubObjectLevel);
        }

        public MeshData CreateAndAssignChannel<T>(string name, ChannelType channelType, IArray<T> data)
        {
            return AssignChannel(new Channel<T>(name, channelType, data));
        }

        public MeshData RemoveChannels(params string[] names)
        {
            return CreateMeshDataObject(_channels.Values.Where(c => !names.Contains(c.Name)), SubObjectLevel);
        }

        /// <summary>A copy in which the target channel stands in place of the source channel.</summary>
        public MeshData ReplaceChannel(BaseChannel source, BaseChannel target)
        {
            var channels = _channels.Values.Where(c => c.Name != source.Name && c.Name != target.Name).ToList();
            channels.Add(target);
            return CreateMeshDataObject(channels, SubObjectLevel);
        }

        protected void SetupChannels(IndirectChannel<Vector3> topology)
        {
            _channels[TopologyChannelName] = topology;
        }

        protected void AddChannel<T>(string name, ChannelType channelType, IArray<T> data)
        {
            _channels[name] = new Channel<T>(name, channelType, data);
        }

        protected void AddIndirectChannel<T>(string name, ChannelType channelType, IArray<T> data, IArray<int> indices)
        {
            _channels[name] = new IndirectChannel<T>(name, channelType, data, indices);
        }

        protected static IndirectChannel<T> CreateIndirectChannel<T>(string name, ChannelType channelType, IArray<T> data, IArray<int> indices)
        {
            return new IndirectChannel<T>(name, channelType, data, indices);
        }

        internal static IndirectChannel<Vector3> CreateTopology(IArray<Vector3> vertices, IArray<int> indices)
        {
            return new IndirectChannel<Vector3>(TopologyChannelName, ChannelType.FaceVertex, vertices, indices);
        }

        /// <summary>
        /// Mesh data for a new topology made of the faces faceMap[i] and the vertices vertexMap[j]
        /// of this one: every other channel follows its faces, edges, corners or vertices.
        /// </summary>
        internal MeshData Gather(IndirectChannel<Vector3> topology, int[] faceMap, int[] vertexMap)
        {
            var cornerMap = new int[faceMap.Length * 3];
            for (var i = 0; i < faceMap.Length; ++i)
                for (var k = 0; k < 3; ++k)
                    cornerMap[i * 3 + k] = faceMap[i] * 3 + k;

            var channels = new List<BaseChannel> { topology };
            foreach (var c in _channels.Values)
            {
                if (c.Name == TopologyChannelName) continue;
                int[] map;
                switch (c.ChannelType)
                {
                    case ChannelType.Face: map = faceMap; break;
                    case ChannelType.Vertex: map = vertexMap; break;
                    default: map = cornerMap; break;
                }
                // A channel that does not cover its elements cannot follow them and is dropped.
                if (map.Any(i => i >= c.Count)) continue;
                channels.Add(c.Gather(map));
            }
            return CreateMeshDataObject(channels, SubObjectLevel);
        }
    }
}

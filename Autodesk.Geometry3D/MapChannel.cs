using Microsoft.Xna.Framework;

namespace Autodesk.Geometry3D
{
    /// <summary>A mesh channel of three-component values reached through an index buffer (a texture map, the topology).</summary>
    public class MapChannel
    {
        public MapChannel(MeshData.IndirectChannel<Vector3> channel)
        {
            Channel = channel;
        }

        public MeshData.IndirectChannel<Vector3> Channel { get; }

        public static explicit operator MapChannel(MeshData.IndirectChannel<Vector3> channel)
        {
            return channel == null ? null : new MapChannel(channel);
        }
    }
}

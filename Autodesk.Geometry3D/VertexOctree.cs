/*
 * Builds an octree over a list of points once, at construction, and answers nearest-point and
 * range queries with indices into that list. Build splits a box at its centre into eight child
 * boxes and sends each index to the child for its octant, until a node holds at most LeafSize
 * indices or reaches MaxDepth. FindNClosestPoints walks the tree depth-first, nearest child first,
 * keeping a sorted list of the best candidates and skipping boxes that cannot beat the current
 * worst. The range queries share Collect, which prunes nodes with a box test, filters leaf points
 * with a point test and sorts the indices.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Sequences;
using Microsoft.Xna.Framework;

namespace Autodesk.Geometry3D
{
    /// <summary>
    /// An octree over a set of points for nearest-point and range queries. Queries return indices
    /// into the points it was built from.
    /// </summary>
    public class VertexOctree
    {
        /// <summary>
        /// A node with 16 or fewer indices becomes a leaf, so 17 points at the root already cause
        /// one split into eight children.
        /// </summary>
        private const int LeafSize = 16;
        /// <summary>
        /// Without this cap, many identical points would keep landing in the same octant and the
        /// split would never end.
        /// </summary>
        private const int MaxDepth = 16;

        private sealed class Node
        {
            public BoundingBox Box;
            public List<int> Points;   // leaf contents; null for an inner node
            public Node[] Children;
        }

        private readonly IArray<Vector3> _points;
        private readonly Node _root;

        public VertexOctree(IArray<Vector3> points)
        {
            _points = points;
            var indices = Enumerable.Range(0, points.Count).ToList();
            // With no points the root gets a default box and an empty leaf; the queries check the
            // count before using it.
            var box = points.Count > 0 ? BoundingBox.CreateFromPoints(points) : new BoundingBox();
            _root = Build(box, indices, 0);
        }

        private Node Build(BoundingBox box, List<int> indices, int depth)
        {
            var node = new Node { Box = box };
            if (indices.Count <= LeafSize || depth >= MaxDepth)
            {
                node.Points = indices;
                return node;
            }
            var centre = (box.Min + box.Max) / 2f;
            var parts = new List<int>[8];
            for (var i = 0; i < 8; ++i) parts[i] = new List<int>();
            // Octant uses strict comparisons, so a point lying exactly on a centre plane goes to
            // the lower half on that axis.
            foreach (var i in indices) parts[Octant(_points[i], centre)].Add(i);
            node.Children = new Node[8];
            for (var o = 0; o < 8; ++o)
            {
                // Bit 0 of o picks the upper X half, bit 1 the upper Y half and bit 2 the upper Z
                // half, matching Octant. For example, (1,0,2) with centre (0,0,0) is octant 5: X
                // from the centre up, Y from the minimum to the centre, Z from the centre up.
                var min = new Vector3((o & 1) == 0 ? box.Min.X : centre.X, (o & 2) == 0 ? box.Min.Y : centre.Y, (o & 4) == 0 ? box.Min.Z : centre.Z);
                var max = new Vector3((o & 1) == 0 ? centre.X : box.Max.X, (o & 2) == 0 ? centre.Y : box.Max.Y, (o & 4) == 0 ? centre.Z : box.Max.Z);
                node.Children[o] = Build(new BoundingBox(min, max), parts[o], depth + 1);
            }
            return node;
        }

        private static int Octant(Vector3 p, Vector3 centre)
        {
            return (p.X > centre.X ? 1 : 0) | (p.Y > centre.Y ? 2 : 0) | (p.Z > centre.Z ? 4 : 0);
        }

        private static float DistanceSquaredToBox(BoundingBox box, Vector3 p)
        {
            // Clamping gives the box point nearest to p, so the result is zero when p is inside
            // the box.
            return Vector3.DistanceSquared(Vector3.Clamp(p, box.Min, box.Max), p);
        }

        /// <summary>The index of the nearest point (the lowest index on a tie), or -1 when there are none.</summary>
        public int FindClosestPoint(Vector3 point)
        {
            // Asks for one neighbour; an empty result becomes -1.
            return FindNClosestPoints(point, 1).DefaultIfEmpty(-1).First();
        }

        /// <summary>The indices of the n nearest points, nearest first.</summary>
        public IEnumerable<int> FindNClosestPoints(Vector3 point, int n)
        {
            // Returns nothing for n of zero or less, or when there are no points; if n exceeds the
            // count, every index comes back, sorted.
            if (n <= 0 || _points.Count == 0) return Enumerable.Empty<int>();
            // Best candidates so far, sorted by (distance, index).
            var best = new List<Tuple<float, int>>();
            var comparer = Comparer<Tuple<float, int>>.Create((a, b) => a.Item1 != b.Item1 ? a.Item1.CompareTo(b.Item1) : a.Item2.CompareTo(b.Item2));
            Action<Node> visit = null;
            visit = node =>
            {
                // The test uses a strict greater-than, so a box at exactly the current worst
                // distance is still visited and can supply a lower index on a tie.
                if (best.Count == n && DistanceSquaredToBox(node.Box, point) > best[n - 1].Item1) return;
                if (node.Points != null)
                {
                    foreach (var i in node.Points)
                    {
                        var c = Tuple.Create(Vector3.DistanceSquared(_points[i], point), i);
                        // A candidate that is not better than the current nth in (distance, index)
                        // order cannot enter the list.
                        if (best.Count == n && comparer.Compare(c, best[n - 1]) >= 0) continue;
                        var at = best.BinarySearch(c, comparer);
                        // BinarySearch gives the complement of the insertion point when the item
                        // is missing, so the list stays sorted; the entry pushed past n is then
                        // dropped.
                        best.Insert(at < 0 ? ~at : at, c);
                        if (best.Count > n) best.RemoveAt(n);
                    }
                    return;
                }
                // Visiting the nearest boxes first fills the list with close points early, which
                // lets the pruning above cut more of the tree.
                foreach (var child in node.Children.OrderBy(ch => DistanceSquaredToBox(ch.Box, point)))
                    visit(child);
            };
            visit(_root);
            return best.Select(b => b.Item2).ToList();
        }

        /// <summary>The indices, in increasing order, of the points within the distance of the point.</summary>
        public IArray<int> FindPointsNear(Vector3 point, float distance)
        {
            var d2 = distance * distance;
            return Collect(node => DistanceSquaredToBox(node.Box, point) <= d2,
                i => Vector3.DistanceSquared(_points[i], point) <= d2);
        }

        public IArray<int> PointsInBox(BoundingBox box)
        {
            // Points on the box boundary count, since only Disjoint is excluded.
            return Collect(node => node.Box.Intersects(box), i => box.Contains(_points[i]) != ContainmentType.Disjoint);
        }

        public IArray<int> PointsInSphere(BoundingSphere sphere)
        {
            return Collect(node => node.Box.Intersects(sphere), i => sphere.Contains(_points[i]) != ContainmentType.Disjoint);
        }

        private IArray<int> Collect(Func<Node, bool> nodeTest, Func<int, bool> pointTest)
        {
            var result = new List<int>();
            var stack = new Stack<Node>();
            // The empty guard keeps the default root box from being searched.
            if (_points.Count > 0) stack.Push(_root);
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                if (!nodeTest(node)) continue;
                if (node.Points != null) result.AddRange(node.Points.Where(pointTest));
                else foreach (var child in node.Children) stack.Push(child);
            }
            // Stack order follows the tree and not the indices, so the result is sorted to give
            // increasing indices.
            result.Sort();
            return result.ToIArray();
        }
    }
}

// The `crease` verb: does the host's part for the crease-set bindings (008). Two stand-in objects
// each hold a native crease set; crease nodes are built under their scene nodes, and the example
// prints what 008 computes: equality and hash along the identity chain, clones, and how the order
// of the chain counts.
using System;
using System.Runtime.InteropServices;
using ExplorerFramework;
using MaxCreaseBindings;
using MaxExplorerBindings;

namespace ExplorerWindows
{
    /// <summary>
    /// Compiled as unsafe because each crease node is built from a raw CreaseSetContainer pointer
    /// that lives in unmanaged memory owned by Run.
    /// </summary>
    public static unsafe class Crease
    {
        /// <summary>
        /// Links both directions, the child's ParentNode and the parent's Children, so the identity
        /// chain can be walked upward. It returns the child so a call can be nested, as the swapped
        /// chain in Run does.
        /// </summary>
        private static T Add<T>(TraversalNode parent, T child) where T : TraversalNode
        {
            child.ParentNode = parent;
            parent.Children.Add(child);
            return child;
        }

        /// <summary>
        /// Unboxes the IntPtr that Run stored under "CreaseSets" and reinterprets it as a container
        /// pointer, so Run must store it before any node is built.
        /// </summary>
        private static CreaseSetContainer* CreaseSets(SceneObject sceneObject)
        {
            return (CreaseSetContainer*)(IntPtr)sceneObject.Parameters["CreaseSets"];
        }

        // Object → crease set 0 → crease set 1, as the explorer's traversal would build it.
        private static TraversalCreaseNode Build(TraversalSceneNode objectNode)
        {
            // Both crease nodes share one container and differ only in sub-index 0 or 1; set 1
            // hangs under set 0, not under the scene node.
            CreaseSetContainer* creaseSets = CreaseSets(objectNode.SceneObject);
            TraversalCreaseNode set0 = Add(objectNode, new TraversalCreaseNode(creaseSets, 0));
            Add(set0, new TraversalCreaseNode(creaseSets, 1));
            return set0;
        }

        private static void Compare(string what, TraversalCreaseBaseNode a, TraversalCreaseBaseNode b)
        {
            Console.WriteLine("  " + what + ": equal " + a.Equals(b) + ", same hash " + (a.GetHashCode() == b.GetHashCode()));
        }

        public static int Run()
        {
            var box = new SceneObject("Box001");
            var cylinder = new SceneObject("Cylinder001");
            foreach (SceneObject sceneObject in new[] { box, cylinder })
            {
                sceneObject.Parameters["CreaseSets"] = Marshal.AllocHGlobal(sizeof(CreaseSetContainer));
                StandInScene.Objects.Add(sceneObject);
            }

            var boxNode = new TraversalSceneNode(box, 0);
            var cylinderNode = new TraversalSceneNode(cylinder, 0);
            TraversalCreaseNode boxSet0 = Build(boxNode);
            TraversalCreaseNode cylinderSet0 = Build(cylinderNode);
            foreach (TraversalCreaseNode set0 in new[] { boxSet0, cylinderSet0 })
            {
                // Build adds exactly one child under set 0, so Children[0] is set 1.
                var set1 = (TraversalCreaseNode)set0.Children[0];
                string name = ((TraversalSceneNode)set0.ParentNode).SceneObject.Name;
                Console.WriteLine(name + " / crease set " + set0.SubIndexInParent + ": hash " + set0.GetHashCode().ToString("x8"));
                Console.WriteLine(name + " / crease set " + set0.SubIndexInParent + " / " + set1.SubIndexInParent + ": hash " + set1.GetHashCode().ToString("x8"));
            }

            TraversalCreaseNode boxSet1 = (TraversalCreaseNode)boxSet0.Children[0];
            // A fresh scene node over the same Box001 gives a second, separate chain, so this
            // comparison tests the chain's contents rather than node identity.
            TraversalCreaseNode rebuilt = Build(new TraversalSceneNode(box, 0));
            Console.WriteLine("Identity chain:");
            Compare("Box001 / 0 / 1, rebuilt", boxSet1, (TraversalCreaseNode)rebuilt.Children[0]);
            Compare("Box001 / 0 and Cylinder001 / 0 (other crease sets)", boxSet0, cylinderSet0);
            // Built with no parent, so its chain stops at itself.
            var alone = new TraversalCreaseNode(CreaseSets(box), 1);
            Compare("Box001 / 0 and Box001's set 1 alone (other sub-index)", boxSet0, alone);
            Compare("Box001 / 0 / 1 and Box001's set 1 alone (shorter chain)", boxSet1, alone);
            Console.WriteLine("Clone:");
            Compare("Box001 / 0 and its clone", boxSet0, boxSet0.Clone());
            Compare("Box001 / 0 / 1 and its clone (no parent)", boxSet1, boxSet1.Clone());
            Console.WriteLine("Chain order (node first, then its crease parents):");
            // Add returns its child, so swapped is a set-0 node under set 1, the reverse of
            // boxSet1's set-1-under-set-0 chain.
            TraversalCreaseNode swapped = Add(new TraversalCreaseNode(CreaseSets(box), 1), new TraversalCreaseNode(CreaseSets(box), 0));
            Compare("set 1 under set 0, and set 0 under set 1", boxSet1, swapped);

            // Frees the container memory from the allocation step; every crease node built above
            // still holds that pointer and must not be used after this loop.
            foreach (SceneObject sceneObject in new[] { box, cylinder })
            {
                Marshal.FreeHGlobal((IntPtr)sceneObject.Parameters["CreaseSets"]);
            }
            return 0;
        }
    }
}

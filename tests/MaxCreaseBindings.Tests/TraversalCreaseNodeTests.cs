/*
 * Checks how TraversalCreaseNode decides equality: two nodes match when they point at the same
 * crease set, carry the same sub index and have matching chains of crease parents. The addresses
 * of stack locals serve as crease-set identities, so no container is ever filled in.
 */
using MaxCreaseBindings;
using MaxExplorerBindings;
using NUnit.Framework;

namespace MaxCreaseBindings.Tests
{
    [TestFixture]
    public unsafe class TraversalCreaseNodeTests
    {
        [Test]
        public void NodesAreEqualByCreaseSetAndSubIndexChain()
        {
            CreaseSetContainer setA, setB;
            // Only the address and index are compared, so two nodes built from &setA and index 2
            // are equal and hash alike.
            var node = new TraversalCreaseNode(&setA, 2);
            var same = new TraversalCreaseNode(&setA, 2);
            Assert.That(node, Is.EqualTo(same));
            Assert.That(node.GetHashCode(), Is.EqualTo(same.GetHashCode()));
            Assert.That(node.Clone(), Is.EqualTo(node));
            Assert.That(new TraversalCreaseNode(&setA, 3), Is.Not.EqualTo(node));
            Assert.That(new TraversalCreaseNode(&setB, 2), Is.Not.EqualTo(node));
        }

        [Test]
        public void ChainIncludesCreaseParentsSoEqualChildrenUnderDifferentParentsDiffer()
        {
            CreaseSetContainer parentSetA, parentSetB, childSet;
            // The three children share set and index; only their parents' sets differ.
            var childA = new TraversalCreaseNode(&childSet, 0) { ParentNode = new TraversalCreaseNode(&parentSetA, 0) };
            var childB = new TraversalCreaseNode(&childSet, 0) { ParentNode = new TraversalCreaseNode(&parentSetB, 0) };
            var childSameParent = new TraversalCreaseNode(&childSet, 0) { ParentNode = new TraversalCreaseNode(&parentSetA, 0) };
            Assert.That(childA, Is.Not.EqualTo(childB));
            Assert.That(childA, Is.EqualTo(childSameParent));
            // A clone has no parent, so its chain is shorter than its source's.
            Assert.That(childA.Clone(), Is.Not.EqualTo(childA));
        }
    }
}

/*
 * Exercises the boolean explorer bindings against an in-memory scene that BuildScene rebuilds
 * before every test. The scene holds one boolean, Bool001, with operands Box001 and Sphere001,
 * plus a plain Teapot001. The tests check how SceneBooleanTraversal turns that scene into a node
 * tree and how UniquelyAddChild handles equal nodes. They also check which selections make the
 * operand commands valid, the order of the property columns, and how the name-based enum types,
 * DeletedNodes ordering and the thumbnail icon size behave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExplorerFramework;
using MaxBooleanBindings;
using MaxExplorerBindings;
using MaxSpecialPurpose;
using NUnit.Framework;

namespace MaxBooleanBindings.Tests
{
    /// <summary>
    /// A scene node subclass, which the insert command accepts and the remove command does not.
    /// </summary>
    public class DerivedSceneNode : TraversalSceneNode
    {
        public DerivedSceneNode(SceneObject sceneObject, int boolIndex) : base(sceneObject, boolIndex)
        {
        }
    }

    [TestFixture]
    public class MaxBooleanBindingsTests
    {
        /// <summary>
        /// The boolean built in BuildScene, reused by several tests to make nodes over the same
        /// scene object.
        /// </summary>
        private SceneObject mBoolean;

        [SetUp]
        public void BuildScene()
        {
            // The object list is static, so clearing it first keeps objects from an earlier test
            // out of this one.
            StandInScene.Objects.Clear();
            mBoolean = new SceneObject("Bool001");
            mBoolean.Operands.Add(new SceneObject("Box001"));
            mBoolean.Operands.Add(new SceneObject("Sphere001"));
            // Only OperationType is set here, so other parameters such as Solo read as null in the
            // property registry test.
            mBoolean.Parameters["OperationType"] = OperationTypeType.Subtraction;
            StandInScene.Objects.Add(mBoolean);
            StandInScene.Objects.Add(new SceneObject("Teapot001"));
        }

        [Test]
        public void TraversalBuildsBooleansWithNumberedOperands()
        {
            var traversal = new SceneBooleanTraversal();
            TraversalNode root = traversal.CurrentRootNode;
            // Only the boolean appears at the top level; Teapot001, which has no operands, is not
            // listed.
            Assert.That(root.Children.Select(n => n.ToString()), Is.EqualTo(new[] { "Bool001" }));
            var operands = root.Children[0].Children.Cast<TraversalSceneNode>().ToList();
            // BoolIndex numbers operands from 1 in order, and the string joins name and index, so
            // Box001 with index 1 reads "Box0011".
            Assert.That(operands.Select(n => n.ToString() + n.BoolIndex()), Is.EqualTo(new[] { "Box0011", "Sphere0012" }));
            Assert.That(operands[0].ParentNode, Is.SameAs(root.Children[0]));

            // Calling UpdateChildList on the root leaves it with no children in this scene.
            traversal.UpdateChildList(root);
            Assert.That(root.Children, Is.Empty);
        }

        [Test]
        public void UniquelyAddChildKeepsTheFirstEqualNode()
        {
            var parent = new TraversalNode();
            var first = new TraversalSceneNode(mBoolean, 0);
            // A second node over the same object and index counts as equal to the first.
            var equal = new TraversalSceneNode(mBoolean, 0);
            Assert.That(BaseBooleanTraversal.UniquelyAddChild(parent, first), Is.SameAs(first));
            // The equal node is not added: the call hands back the node already there, yet it
            // still sets the new node's ParentNode.
            Assert.That(BaseBooleanTraversal.UniquelyAddChild(parent, equal), Is.SameAs(first));
            Assert.That(equal.ParentNode, Is.SameAs(parent));
            Assert.That(parent.Children.Count, Is.EqualTo(1));
            // A null child adds nothing and the call returns null.
            Assert.That(BaseBooleanTraversal.UniquelyAddChild(parent, null), Is.Null);
        }

        [Test]
        public void SceneTraversalStartsWithBooleanSortAndObjectsHidden()
        {
            SceneBooleanTraversalPolicy policy = new SceneBooleanTraversal().SceneTraversalPolicy;
            Assert.That(policy.SortStrategy, Is.EqualTo(SceneBooleanSortStrategy.SortByBoolean));
            Assert.That(policy.DisplayObjects, Is.False);
        }

        /// <summary>
        /// Builds an explorer whose SelectedNodes are the given nodes; the commands below judge
        /// their validity from that selection.
        /// </summary>
        private static ExplorerControl ExplorerWith(params TraversalNode[] selection)
        {
            var explorer = new ExplorerControl(new DataFacade());
            explorer.SelectedNodes.AddRange(selection);
            return explorer;
        }

        [Test]
        public void CommandsAreValidOnlyForTheirSelections()
        {
            var boolean = new TraversalSceneNode(mBoolean, 0);
            var operand = new TraversalSceneNode(mBoolean.Operands[0], 1);
            var derivedOperand = new DerivedSceneNode(mBoolean.Operands[0], 1);

            Command remove = RemoveOperandsCommand.Create();
            Assert.That(remove, Is.InstanceOf<UndoableCommand>());
            Assert.That(remove.Name, Is.EqualTo("Remove Operands"));
            // With no explorer assigned, the remove command is not valid.
            Assert.That(remove.IsValid(), Is.False);
            remove.Explorer = ExplorerWith(boolean, derivedOperand);
            // One DerivedSceneNode in the selection is enough to make remove invalid, even beside
            // a valid boolean node.
            Assert.That(remove.IsValid(), Is.False);
            remove.Explorer = ExplorerWith(boolean, operand);
            Assert.That(remove.IsValid(), Is.True);

            NodeCommand insert = InsertOperandsCommand.Create();
            Assert.That(InsertOperandsCommand.GetCommandName(), Is.EqualTo("Insert Operands"));
            insert.Explorer = ExplorerWith();
            // Insert needs at least one selected node, and unlike remove it accepts the derived
            // type.
            Assert.That(insert.IsValid(), Is.False);
            insert.Explorer = ExplorerWith(derivedOperand);
            Assert.That(insert.IsValid(), Is.True);
            // Node only takes scene nodes: a plain TraversalNode is refused and the property reads
            // null, while a TraversalSceneNode is kept.
            insert.Node = new TraversalNode();
            Assert.That(insert.Node, Is.Null);
            insert.Node = operand;
            Assert.That(insert.Node, Is.SameAs(operand));

            Command select = SelectObjectsInSceneCommand.Create();
            Assert.That(select.Name, Is.EqualTo("Select Objects in Scene"));
        }

        [Test]
        public void PropertyRegistryHoldsTheEightColumnsInOrder()
        {
            IList<NodeProperty> properties = SceneBooleanPropertyRegistry.GetInstance().Properties;
            // The checks below reach columns by index, so the order matters: 0 is Name, 3 is
            // OperationType and 5 is Solo.
            Assert.That(properties.Select(p => p.Name), Is.EqualTo(new[] { "Name", "SeamType", "SeamSize", "OperationType", "OperationOption", "Solo", "Disable", "OSDIterations" }));
            var node = new TraversalSceneNode(mBoolean, 0);
            Assert.That(properties[0].GetValue(node), Is.EqualTo("Bool001"));
            Assert.That(properties[3].GetValue(node), Is.EqualTo(OperationTypeType.Subtraction));
            Assert.That(properties[5].GetValue(node), Is.Null);
        }

        [Test]
        public void ExtendedEnumsAreLocalizedAndCompareByName()
        {
            // ToString returns display text, which may differ from the member name, as "Symmetric
            // Difference" does for SymDifference.
            Assert.That(OperationTypeType.SymDifference.ToString(), Is.EqualTo("Symmetric Difference"));
            Assert.That(OperationOptionType.Cookie.ToString(), Is.EqualTo("Cookie"));
            Assert.That(SeamTypeType.Chamfer.ToString(), Is.EqualTo("Chamfer"));
            // A new instance built from the same name equals the static member and hashes alike,
            // so comparison goes by name, not by reference.
            var union = new OperationTypeType("Union");
            Assert.That(union, Is.EqualTo(OperationTypeType.Union));
            Assert.That(union.GetHashCode(), Is.EqualTo(OperationTypeType.Union.GetHashCode()));
            Assert.That(OperationTypeType.Union, Is.Not.EqualTo(OperationTypeType.Merge));
            // The same kind of name in a different enum type does not compare equal.
            Assert.That(new SeamTypeType("Simple").Equals(OperationTypeType.Union), Is.False);
            // A null name hashes to zero instead of throwing.
            Assert.That(new OperationOptionType(null).GetHashCode(), Is.EqualTo(0));
        }

        [Test]
        public unsafe void DeletedNodesSortByIndex()
        {
            var nodes = new List<DeletedNodes> { new DeletedNodes(3, null), new DeletedNodes(1, null), new DeletedNodes(2, null) };
            // Sorting goes through DeletedNodes.CompareTo, which orders by mIndex ascending.
            nodes.Sort();
            Assert.That(nodes.Select(n => n.mIndex), Is.EqualTo(new[] { 1, 2, 3 }));
            // Any node compares greater than null, while comparing with an object of another type
            // throws ArgumentException.
            Assert.That(nodes[0].CompareTo(null), Is.EqualTo(1));
            Assert.Throws<ArgumentException>(() => nodes[0].CompareTo("other"));
        }

        [Test]
        public void ThumbnailIconsLoadAtSixteenPixels()
        {
            Assert.That(new ThumbnailIconProperty().GetCurrentIconSize().Width, Is.EqualTo(16));
        }
    }
}

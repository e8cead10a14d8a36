// Stand-in for the host's MaxExplorerBindings assembly (not available here) and for the host's
// scene: a StandInScene of named objects, where a Boolean object lists its operands. The
// traversal node classes the bindings derive from wrap these objects.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CSharpUtilities;
using ExplorerFramework;

[assembly: InternalsVisibleTo("MaxCreaseBindings")]

namespace MaxExplorerBindings
{
    public class SceneObject
    {
        public SceneObject(string name)
        {
            Name = name;
            Operands = new List<SceneObject>();
            Parameters = new Dictionary<string, object>();
        }

        public string Name { get; set; }

        /// <summary>
        /// Empty for anything that is not a Boolean object.
        /// </summary>
        public List<SceneObject> Operands { get; private set; }

        public Dictionary<string, object> Parameters { get; private set; }

        public bool Selected { get; set; }
    }

    public static class StandInScene
    {
        public static readonly List<SceneObject> Objects = new List<SceneObject>();
    }

    public interface INodeTraversalNodeBase
    {
        SceneObject SceneObject { get; }
    }

    public abstract class TraversalBaseNode : TraversalNode
    {
        internal int mInParentSubIndex;

        protected TraversalBaseNode()
        {
        }

        protected TraversalBaseNode(int subIndexInParent)
        {
            mInParentSubIndex = subIndexInParent;
        }

        internal virtual bool IsNameReadonly()
        {
            return true;
        }

        internal virtual MultiIcon GetBuiltInThumbnail()
        {
            return null;
        }
    }

    /// <summary>
    /// A scene object in the tree; boolIndex is its 1-based place among its Boolean's operands,
    /// 0 when it is not shown as an operand.
    /// </summary>
    public class TraversalSceneNode : TraversalBaseNode, INodeTraversalNodeBase
    {
        private readonly int mBoolIndex;

        public TraversalSceneNode(SceneObject sceneObject, int boolIndex)
        {
            SceneObject = sceneObject;
            mBoolIndex = boolIndex;
        }

        public SceneObject SceneObject { get; private set; }

        public int BoolIndex()
        {
            return mBoolIndex;
        }

        public override bool Equals(object obj)
        {
            TraversalSceneNode other = obj as TraversalSceneNode;
            return other != null && other.SceneObject == SceneObject && other.mBoolIndex == mBoolIndex;
        }

        public override int GetHashCode()
        {
            return SceneObject.GetHashCode() ^ mBoolIndex;
        }

        public override string ToString()
        {
            return SceneObject.Name;
        }
    }

    /// <summary>
    /// Wraps a command so that it runs through the host's undo system; the stand-in keeps no undo
    /// history and hands everything on to the wrapped command.
    /// </summary>
    public class UndoableCommand : Command
    {
        public UndoableCommand(Command command)
        {
            InnerCommand = command;
        }

        public Command InnerCommand { get; private set; }

        public override string Name
        {
            get { return InnerCommand.Name; }
        }

        public override bool Cancelable
        {
            get { return InnerCommand.Cancelable; }
        }

        public override bool IsValid()
        {
            InnerCommand.Explorer = Explorer;
            return InnerCommand.IsValid();
        }

        public override void Cancel()
        {
            InnerCommand.Cancel();
        }
    }
}

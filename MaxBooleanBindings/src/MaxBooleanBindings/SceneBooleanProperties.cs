/*
 * Defines explorer columns for scene objects. Each property looks up the parameter whose key is
 * its column name on the node's scene object, and NameProperty returns the object's own name
 * instead. Every concrete class has a private constructor and a static Create factory that returns
 * it typed as a NodeProperty. A node that is not an INodeTraversalNodeBase gives null.
 */
using ExplorerFramework;
using MaxExplorerBindings;

namespace MaxBooleanBindings
{
	/// <summary>
	/// A column of the Boolean explorer: the scene object's parameter of the same name.
	/// </summary>
	internal abstract class SceneBooleanProperty : NodeProperty
	{
		/// <summary>
		/// The name serves both as the column name and as the parameter key that GetValue looks up.
		/// </summary>
		protected SceneBooleanProperty(string name) : base(name)
		{
		}

		public override object GetValue(TraversalNode node)
		{
			INodeTraversalNodeBase sceneNode = node as INodeTraversalNodeBase;
			object value = null;
			if (null != sceneNode)
			{
				// The key is this column's Name, for example "SeamSize" for SeamSizeProperty; the
				// success flag is ignored, so the result is whatever TryGetValue leaves in value.
				sceneNode.SceneObject.Parameters.TryGetValue(Name, out value);
			}
			return value;
		}
	}

	internal class NameProperty : SceneBooleanProperty
	{
		/// <summary>
		/// Private, so instances come only from Create.
		/// </summary>
		private NameProperty() : base("Name")
		{
		}

		public static NodeProperty Create()
		{
			return new NameProperty();
		}

		/// <summary>
		/// Replaces the parameter lookup: the value is SceneObject.Name, not a parameter keyed
		/// "Name".
		/// </summary>
		public override object GetValue(TraversalNode node)
		{
			INodeTraversalNodeBase sceneNode = node as INodeTraversalNodeBase;
			return null == sceneNode ? null : sceneNode.SceneObject.Name;
		}
	}

	internal class SeamTypeProperty : SceneBooleanProperty
	{
		private SeamTypeProperty() : base("SeamType")
		{
		}

		public static NodeProperty Create()
		{
			return new SeamTypeProperty();
		}
	}

	internal class SeamSizeProperty : SceneBooleanProperty
	{
		private SeamSizeProperty() : base("SeamSize")
		{
		}

		public static NodeProperty Create()
		{
			return new SeamSizeProperty();
		}
	}

	internal class OperationTypeProperty : SceneBooleanProperty
	{
		private OperationTypeProperty() : base("OperationType")
		{
		}

		public static NodeProperty Create()
		{
			return new OperationTypeProperty();
		}
	}

	internal class OperationOptionProperty : SceneBooleanProperty
	{
		private OperationOptionProperty() : base("OperationOption")
		{
		}

		public static NodeProperty Create()
		{
			return new OperationOptionProperty();
		}
	}

	internal class SoloProperty : SceneBooleanProperty
	{
		private SoloProperty() : base("Solo")
		{
		}

		public static NodeProperty Create()
		{
			return new SoloProperty();
		}
	}

	internal class DisableProperty : SceneBooleanProperty
	{
		private DisableProperty() : base("Disable")
		{
		}

		public static NodeProperty Create()
		{
			return new DisableProperty();
		}
	}

	internal class OSDIterationsProperty : SceneBooleanProperty
	{
		private OSDIterationsProperty() : base("OSDIterations")
		{
		}

		public static NodeProperty Create()
		{
			return new OSDIterationsProperty();
		}
	}
}

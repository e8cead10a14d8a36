/*
 * Settings for a scene Boolean traversal: how nodes are sorted and whether objects are displayed,
 * defaulting to SortByBoolean and false. Both are plain properties with no validation or change
 * notification.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using MaxSpecialPurpose;

namespace MaxBooleanBindings
{
	public class SceneBooleanTraversalPolicy : BooleanTraversalBasePolicy
	{
		public SceneBooleanTraversalPolicy() : base()
		{
			mSortStrategy = SceneBooleanSortStrategy.SortByBoolean;
			mDisplayObjects = false;
		}

		public SceneBooleanSortStrategy SortStrategy
		{
			get
			{
				return mSortStrategy;
			}
			set
			{
				mSortStrategy = value;
			}
		}

		public bool DisplayObjects
		{
			get
			{
				return mDisplayObjects;
			}
			set
			{
				mDisplayObjects = value;
			}
		}

		private SceneBooleanSortStrategy mSortStrategy;

		private bool mDisplayObjects;
	}
}

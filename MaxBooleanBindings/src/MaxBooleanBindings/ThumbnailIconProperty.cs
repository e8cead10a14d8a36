/*
 * Supplies 16×16 icons for Boolean explorer nodes. Each node's operation type is matched against
 * the seven OperationTypeType values and mapped to the icon loaded for it; anything else gets the
 * object icon. The icons live in static fields filled by the first constructor call under the
 * bIconsReady flag, so later instances reuse them.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using ExplorerFramework;

namespace MaxBooleanBindings
{
	public class ThumbnailIconProperty : IconPropertyReader
	{
		public ThumbnailIconProperty() : base()
		{
			// Only the first construction loads the files; after that the flag skips loading, and
			// every instance shares the same static icons.
			if (!bIconsReady)
			{
				sUnionIcon = new CSharpUtilities.MultiIcon("Boolean2\\Union.png");
				sIntersectionIcon = new CSharpUtilities.MultiIcon("Boolean2\\Intersection.png");
				sSubtractionIcon = new CSharpUtilities.MultiIcon("Boolean2\\Subtract.png");
				sMergeIcon = new CSharpUtilities.MultiIcon("Boolean2\\Merge.png");
				sAttachIcon = new CSharpUtilities.MultiIcon("Boolean2\\Attach.png");
				sInsertIcon = new CSharpUtilities.MultiIcon("Boolean2\\Insert.png");
				sSymmetricDifferenceIcon = new CSharpUtilities.MultiIcon("Boolean2\\SymmetricDifference.png");
				sObjectIcon = MaxBooleanBindingsResources.GetMultiIcon("TraversalObjectsNodeIcon");
				bIconsReady = true;
			}
		}

		public Size GetCurrentIconSize()
		{
			return new Size(16, 16);
		}

		internal static Size GetIconSize()
		{
			return new Size(16, 16);
		}

		/// <summary>
		/// The icon of the node's operation; a node without one (a Boolean object) gets the
		/// object icon.
		/// </summary>
		public override Image GetIcon(TraversalNode node)
		{
			// The two arrays are parallel: operations[i] uses icons[i], so adding an operation
			// means adding its icon at the same position.
			OperationTypeType[] operations = { OperationTypeType.Union, OperationTypeType.Intersection, OperationTypeType.Subtraction, OperationTypeType.Merge, OperationTypeType.Attach, OperationTypeType.Insert, OperationTypeType.SymDifference };
			CSharpUtilities.MultiIcon[] icons = { sUnionIcon, sIntersectionIcon, sSubtractionIcon, sMergeIcon, sAttachIcon, sInsertIcon, sSymmetricDifferenceIcon };
			// Array.IndexOf compares with Equals, which compares operation names. For example, a
			// Subtraction value gives index 2 and sSubtractionIcon, while a value outside the
			// seven gives -1 and sObjectIcon.
			int index = System.Array.IndexOf(operations, OperationTypeProperty.Create().GetValue(node));
			CSharpUtilities.MultiIcon icon = -1 == index ? sObjectIcon : icons[index];
			// An icon that was never loaded yields a null image rather than an exception.
			return null == icon ? null : icon.Image;
		}

		private static bool bIconsReady = false;

		private static CSharpUtilities.MultiIcon sUnionIcon;

		private static CSharpUtilities.MultiIcon sIntersectionIcon;

		private static CSharpUtilities.MultiIcon sSubtractionIcon;

		private static CSharpUtilities.MultiIcon sMergeIcon;

		private static CSharpUtilities.MultiIcon sAttachIcon;

		private static CSharpUtilities.MultiIcon sInsertIcon;

		private static CSharpUtilities.MultiIcon sSymmetricDifferenceIcon;

		private static CSharpUtilities.MultiIcon sObjectIcon;
	}
}

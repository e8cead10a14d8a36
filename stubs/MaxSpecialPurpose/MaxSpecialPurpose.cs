// Stand-in for the host's MaxSpecialPurpose assembly and the native Boolean node comparer it
// wraps (not available here). A comparer is a block of native memory holding the comparer id and
// the key of the node it stands for.
using System;
using System.Runtime.InteropServices;

namespace ManagedServices
{
    [StructLayout(LayoutKind.Sequential)]
    public struct NativeBooleanNodeComparer
    {
        public int ComparerId;
        public long NodeKey;
    }
}

namespace MaxSpecialPurpose
{
    public enum SceneBooleanSortStrategy
    {
        SortByBoolean,
        SortByName
    }

    public static unsafe class SPFunctions
    {
        public static ManagedServices.NativeBooleanNodeComparer* CreateBooleanNodeComparer(int comparerId, long nodeKey)
        {
            var comparer = (ManagedServices.NativeBooleanNodeComparer*)Marshal.AllocHGlobal(sizeof(ManagedServices.NativeBooleanNodeComparer));
            comparer->ComparerId = comparerId;
            comparer->NodeKey = nodeKey;
            return comparer;
        }

        public static void DeleteBooleanNodeComparer(ManagedServices.NativeBooleanNodeComparer* comparer)
        {
            if (comparer != null)
            {
                Marshal.FreeHGlobal((IntPtr)comparer);
            }
        }

        public static int BooleanNodeComparer_getComparerId(ManagedServices.NativeBooleanNodeComparer* comparer)
        {
            return comparer->ComparerId;
        }

        public static int compareBooleanNodeComparers(ManagedServices.NativeBooleanNodeComparer* a, ManagedServices.NativeBooleanNodeComparer* b)
        {
            return a->NodeKey.CompareTo(b->NodeKey);
        }
    }
}

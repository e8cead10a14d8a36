// Stand-in for the host's ManagedServices assembly (not available here): the host's list of
// registered plug-in class descriptors and the extended-viewport queries. No host runs here, so
// a window counts as an extended viewport only once something docks it (AddExtendedViewport).
using System;
using System.Collections.Generic;

namespace ManagedServices
{
    public static class AppSDK
    {
        private static readonly HashSet<IntPtr> sExtendedViewports = new HashSet<IntPtr>();

        public static readonly List<ClassDescWrapper> ClassDescs = new List<ClassDescWrapper>();

        public static IntPtr ActiveExtendedViewport { get; private set; }

        public static void AddExtendedViewport(IntPtr hwnd)
        {
            sExtendedViewports.Add(hwnd);
        }

        public static bool IsExtendedViewport(IntPtr hwnd)
        {
            return sExtendedViewports.Contains(hwnd);
        }

        public static bool IsExtendedViewportInViewportPanel(IntPtr hwnd)
        {
            return sExtendedViewports.Contains(hwnd);
        }

        public static void MakeExtendedViewportActive(IntPtr hwnd)
        {
            if (sExtendedViewports.Contains(hwnd))
            {
                ActiveExtendedViewport = hwnd;
            }
        }

        public static void RegisterClassDesc(ClassDescWrapper classDesc)
        {
            ClassDescs.Add(classDesc);
        }
    }

    /// <summary>
    /// A plug-in class descriptor registered with the host; Dispose takes it out of the host's list.
    /// </summary>
    public class ClassDescWrapper : IDisposable
    {
        public ClassDescWrapper(string className)
        {
            ClassName = className;
        }

        public string ClassName { get; private set; }

        public void Dispose()
        {
            AppSDK.ClassDescs.Remove(this);
        }
    }

    /// <summary>
    /// Plug-ins derive from this to hand the host their class descriptors.
    /// </summary>
    public abstract class ClassDescFactory
    {
        public abstract IEnumerable<ClassDescWrapper> CreateClassDescs();
    }
}

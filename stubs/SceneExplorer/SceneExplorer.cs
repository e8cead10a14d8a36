// Stand-in for the host's SceneExplorer assembly (not available here): view types, the registry
// of node property columns and the guard that holds back property-change refreshes.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SceneExplorer
{
    public enum ViewType
    {
        Hierarchy,
        Layers
    }

    public class NodePropertyRegistry
    {
        private static readonly NodePropertyRegistry sInstance = new NodePropertyRegistry();

        private readonly List<PropertyDescriptor> mProperties = new List<PropertyDescriptor>();

        public static NodePropertyRegistry GetInstance()
        {
            return sInstance;
        }

        public IList<PropertyDescriptor> Properties
        {
            get { return mProperties; }
        }

        public void AddProperty(PropertyDescriptor property)
        {
            mProperties.Add(property);
        }

        public void RemoveProperty(string name)
        {
            mProperties.RemoveAll(property => property.Name == name);
        }
    }

    /// <summary>
    /// Suspend and Resume nest; refreshes are held back while the count is above zero.
    /// </summary>
    public class PropertyChangeInvalidationGuard
    {
        private static readonly PropertyChangeInvalidationGuard sInstance = new PropertyChangeInvalidationGuard();

        private int mSuspendCount;

        public static PropertyChangeInvalidationGuard Instance
        {
            get { return sInstance; }
        }

        public bool IsSuspended
        {
            get { return mSuspendCount > 0; }
        }

        public static void Suspend(object sender, EventArgs args)
        {
            sInstance.mSuspendCount++;
        }

        public static void Resume(object sender, EventArgs args)
        {
            if (sInstance.mSuspendCount > 0)
            {
                sInstance.mSuspendCount--;
            }
        }
    }
}

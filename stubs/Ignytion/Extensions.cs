// Stand-in for Ignytion's core extension helpers (outside library, not served by any registry).
using System;

namespace Ignytion.Core.Extensions
{
    public static class EventHandlerExtensions
    {
        /// <summary>Raises the event if it has handlers.</summary>
        public static void RaiseEvent<T>(this EventHandler<T> handler, object sender, T e) where T : EventArgs
        {
            handler?.Invoke(sender, e);
        }
    }
}

namespace Ignytion.Core.Extensions.StringExtensions
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string text) => string.IsNullOrEmpty(text);
    }
}

// Namespaces the civil parts name only in using directives; a namespace needs a type to exist across assemblies.
namespace Ignytion.Math.Graphics { internal static class NamespacePlaceholder { } }
namespace Ignytion.Math.Interface { internal static class NamespacePlaceholder { } }
namespace Ignytion.Math.Linear { internal static class NamespacePlaceholder { } }
namespace Ignytion.Math.LSE { internal static class NamespacePlaceholder { } }

/*
 * Holds the per-instance data for a plugin node tied to a 3ds Max reference maker: its definition,
 * its owner, a numeric ID and cache state. It converts arguments into engine values, logs graph
 * evaluation failures to Trace, resets every cache buffer in its state, and writes profiler
 * timestamps tagged with the definition name and instance ID.
 */
using System;
using System.Reflection;
using System.Diagnostics;

using ViperEngine;
using ViperEngine.Util;
using Viper3dsMaxBridge.Resources;

namespace Viper3dsMaxBridge
{
    public class BasePluginInstance
    {

        public PluginDefinition Definition;
        public Autodesk.Max.MaxPlus.ReferenceMaker Owner;

        private static int _NextInstanceId = 0;

        /// <summary>
        /// Each new instance takes the static counter's current value and then increments it, so
        /// the first instance gets 0 and the next gets 1.
        /// </summary>
        public int InstanceID = _NextInstanceId++;

        public readonly InstanceState State = new InstanceState();

        /// <summary>
        /// Unpacks MaxPlus.WrappedValue's and other MaxPlus.Plugin's
        /// </summary>
        public static object ConvertMaxPlusValueToViperValue(object arg)
        {
            if (arg is BasePluginInstance)
            {
                return (arg as BasePluginInstance).Owner;
            }
            else
            {
                return Converters.ConvertToViperValue(arg);
            }
        }

        protected void ReportGraphEvaluationError(Exception e)
        {
            // An exit exception, whether thrown directly or wrapped one level deep, returns with
            // nothing logged.
            if (e is ViperEngine.ExitGraphEvaluationException ||
                e.InnerException is ViperEngine.ExitGraphEvaluationException)
            {
                return;
            }

            Exception innerException = e;
            // Unwrapping one level means the logged type, message and stack come from the invoked
            // code rather than from the reflection wrapper.
            if (e is System.Reflection.TargetInvocationException)
            {
                innerException = e.InnerException;
            }

            Trace.WriteLine(string.Format(Resource.ErrorOccurredInFile, Definition.Name, Definition.FileName));
            Trace.WriteLine(string.Format("- {0}, {1} at {2}", innerException.GetType(), innerException.Message, innerException.TargetSite));
            Trace.WriteLine(innerException.StackTrace);

        }

        /// <summary>
        /// Caches are used as input if the node is disabled or bypassed, as such
        /// the cache is also reset when toggling the switches on the node.
        /// </summary>
        public void ClearPluginCaches()
        {
            foreach (var keyValuePair in State.CacheBuffers)
            {
                keyValuePair.Value.ResetCache();
            }
        }

        public void TimeStamp(string msg)
        {
            if (Profiler.IsProfiling)
            {
                // For example, a definition named Blur with ID 3 and the message "start" logs
                // "Blur:3", a tab, then "start".
                Profiler.TimeStamp(string.Format("{0}:{1} \t{2}", Definition.Name, InstanceID, msg));
            }
        }
    }
}

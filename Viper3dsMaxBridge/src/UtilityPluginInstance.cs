/*
 * Invokes a plugin definition's function at a given time: Execute swaps in that time context,
 * passes the instance State followed by the converted arguments, and restores the earlier time
 * afterward even on failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Autodesk.Max.MaxPlus;
using ViperEngine;
using Viper3dsMaxBridge.Resources;

namespace Viper3dsMaxBridge
{
    public class UtilityPluginInstance : BasePluginInstance
    {
        public UtilityPluginInstance(PluginDefinition defn)
        {
            Definition = defn;
        }

        public void Execute(int time, object[] args)
        {
            // We handle null arguments specially, returning early _without_
            // any other side effects or messages.
            if (args.Any(a => a == null))
            {
                Trace.WriteLine(Resource.NullArgument);
                return;
            }

            // Saved first so the finally block can restore it even when invocation throws.
            var currentTime = Core.GetCurrentTimeContext();
            Core.SetCurrentTimeContext(time);

            try
            {
                // State goes first, so the function sees it as its first parameter; args {a, b}
                // becomes {State, a, b}.
                var valueList = new List<object> { State };
                valueList.AddRange(args);
                var argsWithState = valueList.Select(ConvertMaxPlusValueToViperValue).ToArray();

                ViperMain.InitializeEvaluation(State);
                Definition.Function.DynamicInvoke(argsWithState);
            }
            catch (Exception e)
            {
                // Errors are reported here rather than rethrown, so Execute returns normally.
                ReportGraphEvaluationError(e);
            }
            finally
            {
                Core.SetCurrentTimeContext(currentTime);
            }
        }

        public static UtilityPluginInstance CreateInstance(string xmlFile)
        {
            return new UtilityPluginInstance(new PluginDefinition(0, xmlFile));
        }
    }
}

/*
 * Runs a graph function loaded from a plugin definition on behalf of 3ds Max, and keeps small
 * typed list wrappers that scripts can fill and pass in as arguments. Both entry points build the
 * same argument array: the instance's State first, then the caller's arguments, each passed
 * through ConvertMaxPlusValueToViperValue, and both then call Definition.Function through
 * DynamicInvoke. The global time context is switched to the requested time for the call and
 * restored in a finally block. Execute returns the function's result and rethrows failures.
 * UpdateMesh writes a TriMesh result into a host Mesh, reports failures without rethrowing, and
 * refuses to be re-entered.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;

using ViperEngine;
using Autodesk.Max.MaxPlus;

namespace Viper3dsMaxBridge
{
    /// <summary>
    /// Non-generic base with no members; every typed list class below derives from it.
    /// </summary>
    public class BaseMAXScriptOneColList
    {
    }
    public class BaseMAXScriptOneColListTemplate<T> : BaseMAXScriptOneColList
    {
        /// <summary>
        /// Public backing list that every method of this class reads or changes directly.
        /// </summary>
        public List<T> List = new List<T>();

        /// <summary>
        /// Exposes the current contents as an IArray through ToIArray.
        /// </summary>
        public IArray<T> GetList()
        {
            return List.ToIArray();
        }

        /// <summary>
        /// List.RemoveAt throws ArgumentOutOfRangeException when index is negative or not less than
        /// the count.
        /// </summary>
        public void RemoveElement(int index)
        {
            List.RemoveAt(index);
        }

        public void AddElement(T obj)
        {
            List.Add(obj);
        }

        /// <summary>
        /// beforeIndex may equal the count, which appends; a larger or negative index makes
        /// List.Insert throw.
        /// </summary>
        public void InsertElement(T obj, int beforeIndex)
        {
            List.Insert(beforeIndex, obj);
        }

        public void Clear()
        {
            List.Clear();
        }
    }
    public class INodeList : BaseMAXScriptOneColListTemplate<INode>
    {
        public static INodeList CreateInstance()
        {
            return new INodeList();
        }
    }
    public class FloatList : BaseMAXScriptOneColListTemplate<float>
    {
        public static FloatList CreateInstance()
        {
            return new FloatList();
        }
    }
    public class MAXScriptFunctionPlugin : BasePluginInstance
    {
        public MAXScriptFunctionPlugin(PluginDefinition defn)
        {
            Definition = defn;
        }

        /// <summary>
        /// Any null argument is traced and turns the whole call into a null result, before the time
        /// context is touched or the function is invoked.
        /// </summary>
        public object Execute(int time, object[] args)
        {
            if (args.Any(a => a == null))
            {
                Trace.WriteLine(Resources.Resource.NullArgument);
                return null;
            }

            object result = null;
            // The prior time is captured first so the finally block can restore it whether the
            // invocation returns or throws.
            int priorTime = Core.GetCurrentTimeContext();
            Core.SetCurrentTimeContext(time);
            try
            {
                List<object> list = new List<object>();
                // State always occupies the first slot, so the function's first parameter receives
                // it; arguments (a, b) become (State, a, b).
                list.Add(this.State);
                list.AddRange(args);

                var tmpargArray = list.Select(BasePluginInstance.ConvertMaxPlusValueToViperValue).ToArray();
                // DynamicInvoke needs the converted array to match the delegate's parameter count
                // and types, or it throws and the catch block runs.
                result = Definition.Function.DynamicInvoke(tmpargArray);
            }
            catch (Exception e)
            {
                ReportGraphEvaluationError(e);
                // The error is reported first, then rethrown unchanged to the caller.
                throw;
            }
            finally
            {
                Core.SetCurrentTimeContext(priorTime);
            }
            return result;
        }

        public static MAXScriptFunctionPlugin CreateInstance(string xmlFile)
        {
            return new MAXScriptFunctionPlugin(new PluginDefinition(0, xmlFile));
        }
    }

    public class MeshUpdaterPluginInstance : BasePluginInstance
    {
        /// <summary>
        /// Set for the duration of UpdateMesh so a nested call on the same instance can be
        /// detected.
        /// </summary>
        private bool mInUpdateMesh = false;

        public MeshUpdaterPluginInstance(PluginDefinition defn, Autodesk.Max.MaxPlus.ReferenceMaker owner)
        {
            Definition = defn;
            Owner = owner;
        }

        /// <summary>
        /// This check sits before the try block, so a rejected nested call leaves the flag set for
        /// the outer call, which clears it in its own finally.
        /// </summary>
        public void UpdateMesh(int time, Mesh maxMesh, object[] args)
        {
            if (mInUpdateMesh)
                throw new InvalidOperationException(Resources.Resource.RecursiveInvocationDetected);

            TimeStamp("Begin mesh update");
            int priorTime = Core.GetCurrentTimeContext();
            Core.SetCurrentTimeContext(time);
            try
            {
                mInUpdateMesh = true;

                // Checked inside the try block so the finally still clears the flag and restores
                // the time on this early return.
                if (this.State == null || maxMesh == null || args.Any(a => a == null))
                {
                    Trace.WriteLine(Resources.Resource.NullArgument);
                    return;
                }

                ViperMain.InitializeEvaluation(State);

                List<object> list = new List<object>();
                list.Add(this.State);
                list.AddRange(args);
                var tmpargArray = list.Select(BasePluginInstance.ConvertMaxPlusValueToViperValue).ToArray();
                TimeStamp("Pre-invoke");
                // A result that is not a TriMesh raises InvalidCastException, which the catch
                // below reports like any other failure.
                var result = (Autodesk.Geometry3D.TriMesh)Definition.Function.DynamicInvoke(tmpargArray);
                TimeStamp("Post-invoke");
                if (result != null)
                {
                    // The host mesh passed in by the caller is overwritten with the converted
                    // result; on a null result it is left as it was.
                    Converters.TriMeshToMaxMesh(result, maxMesh, null);
                }
                else
                {
                    Trace.WriteLine(Resources.Resource.ProceduralContentMeshReturnedNullPointer);
                }
            }
            catch (Exception e)
            {
                // Unlike Execute, the exception is reported and not rethrown, so the caller never
                // sees it.
                ReportGraphEvaluationError(e);
            }
            finally
            {
                mInUpdateMesh = false;
                Core.SetCurrentTimeContext(priorTime);
                TimeStamp("End mesh update");
            }
        }
    }

    public class ModifierPluginInstance : MeshUpdaterPluginInstance
    {
        public ModifierPluginInstance(PluginDefinition defn, ReferenceMaker owner) : base (defn, owner)
        {
        }

        /// <summary>
        /// Obtains the definition through CreateOrUpdatePlugin keyed by the two class id halves and
        /// the XML file, then binds it to the given owner.
        /// </summary>
        public static ModifierPluginInstance CreateInstance(uint classIdHigh, uint classIdLow, string xmlFile, ReferenceMaker owner)
        {
            return new ModifierPluginInstance(PluginDefinition.CreateOrUpdatePlugin(classIdHigh, classIdLow, xmlFile), owner);
        }
    }
}

/*
 * Evaluates a procedural graph definition at a given 3ds Max time and writes the resulting spline
 * into a BezierShape. UpdateShape temporarily switches the global time context and guards against
 * reentrant calls with an instance flag. It prepends State to the caller's arguments, converts
 * each to an engine value and invokes the definition's function dynamically. Evaluation errors are
 * reported rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using Autodesk.Max.MaxPlus;
using Autodesk.Geometry3D;
using ViperEngine;

using Resource = Viper3dsMaxBridge.Resources.Resource;

namespace Viper3dsMaxBridge
{
    /// <summary>
    /// Base class for shape/modifier instances.
    /// </summary>
    public class ShapeUpdaterPluginInstance
        : BasePluginInstance
    {
        /// <summary>
        /// Set for the whole of UpdateShape, so a nested call on the same instance throws instead
        /// of evaluating.
        /// </summary>
        private bool mInUpdateShape = false;

        #region Constructors

        public ShapeUpdaterPluginInstance(
            PluginDefinition defn,
            ReferenceMaker owner)
        {
            Definition = defn;
            Owner = owner;
        }

        #endregion //Constructors



        #region Methods

        /// <summary>
        /// Update a shape by evaluating the definition of 
        /// this procedural calculation graph for a particular time.
        /// </summary>
        /// <param name="time">Value of 3dsMax Time object.</param>
        /// <param name="maxShape">Shape to update.</param>
        public void UpdateShape(
            int time,
            BezierShape maxShape,
            object[] args)
        {
            if (mInUpdateShape)
                throw new InvalidOperationException(Resource.RecursiveInvocationDetected);

            var saveTime = Core.GetCurrentTimeContext();
            Core.SetCurrentTimeContext(time);

            try
            {
                mInUpdateShape = true;
                // This early return still passes through finally, so the flag is cleared and the
                // saved time context is restored.
                if (State == null || maxShape == null || args.Any(a => a == null))
                {
                    Trace.WriteLine(Resource.NullArgument);
                    return;
                }

                ViperMain.InitializeEvaluation(State);
                // State always comes first, followed by args in order, so two args give a
                // three-element argument array.
                var allArgs = new List<object> { State };
                allArgs.AddRange(args);
                var converted = allArgs.Select(ConvertMaxPlusValueToViperValue).ToArray();
                var spline = (Spline)Definition.Function.DynamicInvoke(converted);

                if (spline != null)
                    Converters.McgSplineToMaxShape(spline, maxShape);
                else
                {
                    Trace.WriteLine(Resource.ProceduralContentShapeReturnedNullPointer);
                }
            }
            catch (Exception e)
            {
                ReportGraphEvaluationError(e);
            }
            finally
            {
                mInUpdateShape = false;
                Core.SetCurrentTimeContext(saveTime);
            }
        }

        #endregion //Methods
    }
}

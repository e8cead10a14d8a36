#region File Description
//-----------------------------------------------------------------------------
// Defines classes which respond to Viper XML and behave like the 3ds Max classes.
//-----------------------------------------------------------------------------
#endregion

using System;
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Viper3dsMaxBridge
{
    /// <summary>
    /// Class which represents a Viper Controller
    /// </summary>
    public class BaseControllerPlugin<T> : BasePluginInstance
    {
        public BaseControllerPlugin(PluginDefinition defn, Autodesk.Max.MaxPlus.ReferenceMaker owner)
        {
            Definition = defn;
            Owner = owner;
        }

        /// <summary>
        /// Evaluates the definition's function at the given time and returns its result as T. If
        /// State or any element of args is null, it writes a trace line and returns default(T)
        /// without calling anything, so a float controller reads 0 and a Vector3 controller reads
        /// the zero vector. A null args array itself is not caught by this check.
        /// </summary>
        public T GetValue(int time, object[] args)
        {
            if (null == State || args.Any(a => null == a))
            {
                Trace.WriteLine(Resources.Resource.NullArgument);
                return default(T);
            }

            // The current time context is saved before switching to the requested time, and
            // restored in the finally block. Code evaluated by the function therefore sees the
            // requested time, and the caller's context comes back whether the call returns or
            // throws.
            int oldTimeContext = Autodesk.Max.MaxPlus.Core.GetCurrentTimeContext();
            Autodesk.Max.MaxPlus.Core.SetCurrentTimeContext(time);

            try
            {
                // State always goes first, ahead of the caller's args. The function's parameter
                // list must therefore begin with the state value followed by args in order. Every
                // value, State included, then passes through ConvertMaxPlusValueToViperValue
                // before the call.
                var viperArgs = new List<object> { State };
                viperArgs.AddRange(args);
                var objects = viperArgs.Select(ConvertMaxPlusValueToViperValue).ToArray();

                // The engine is prepared with this State before the delegate is invoked, so this
                // call must stay ahead of DynamicInvoke.
                ViperEngine.ViperMain.InitializeEvaluation(State);
                var retVal = Definition.Function.DynamicInvoke(objects);

                // Subclasses override ConvertType to reshape the raw result into the type 3ds Max
                // expects.
                return ConvertType(retVal);
            }
            catch (Exception ex)
            {
                // The error is reported and then rethrown unchanged, so callers still see the
                // exception. The finally block runs after this and restores the time context.
                ReportGraphEvaluationError(ex);
                throw;
            }
            finally
            {
                Autodesk.Max.MaxPlus.Core.SetCurrentTimeContext(oldTimeContext);
            }
        }

        /// <summary>
        /// The default is a plain cast, which throws InvalidCastException if the function returns a
        /// different type. For example, a double returned to a float controller fails because the
        /// cast unboxes rather than converts.
        /// </summary>
        protected virtual T ConvertType(object obj)
        {
            return (T)obj;
        }
    }

    public class FloatControllerPlugin : BaseControllerPlugin<float>
    {
        public FloatControllerPlugin(PluginDefinition defn, Autodesk.Max.MaxPlus.ReferenceMaker owner)
            : base(defn, owner)
        { }

        /// <summary>
        /// Every CreateInstance here follows the same two steps. It builds or refreshes the shared
        /// definition for the class id pair from the XML file, then wraps that definition with the
        /// owner in a new instance. State is not set by this step.
        /// </summary>
        public static FloatControllerPlugin CreateInstance(uint classIdHigh, uint classIdLow, string xmlFile, Autodesk.Max.MaxPlus.ReferenceMaker owner)
        {
            var defn = PluginDefinition.CreateOrUpdatePlugin(classIdHigh, classIdLow, xmlFile);
            return new FloatControllerPlugin(defn, owner);
        }
    }

    public class ColorControllerPlugin : BaseControllerPlugin<Vector3>
    {
        public ColorControllerPlugin(PluginDefinition defn, Autodesk.Max.MaxPlus.ReferenceMaker owner)
            : base(defn, owner)
        { }

        public static ColorControllerPlugin CreateInstance(uint classIdHigh, uint classIdLow, string xmlFile, Autodesk.Max.MaxPlus.ReferenceMaker owner)
        {
            var defn = PluginDefinition.CreateOrUpdatePlugin(classIdHigh, classIdLow, xmlFile);
            return new ColorControllerPlugin(defn, owner);
        }

        /// <summary>
        /// Each component is multiplied by 255 with no clamping or rounding. A result of (0.5, 1,
        /// 0) becomes (127.5, 255, 0), and values outside 0 to 1 scale past that range.
        /// </summary>
        protected override Vector3 ConvertType(object obj)
        {
            var color = (Vector3)obj;
            return color * 255.0f;
        }
    }

    /// <summary>
    /// This class uses the default cast and returns the Vector3 unchanged. The position and scale
    /// controllers below do the same.
    /// </summary>
    public class Point3ControllerPlugin : BaseControllerPlugin<Vector3>
    {
        public Point3ControllerPlugin(PluginDefinition defn, Autodesk.Max.MaxPlus.ReferenceMaker owner)
            : base(defn, owner)
        { }

        public static Point3ControllerPlugin CreateInstance(uint classIdHigh, uint classIdLow, string xmlFile, Autodesk.Max.MaxPlus.ReferenceMaker owner)
        {
            var defn = PluginDefinition.CreateOrUpdatePlugin(classIdHigh, classIdLow, xmlFile);
            return new Point3ControllerPlugin(defn, owner);
        }
    }

    public class Point4ControllerPlugin : BaseControllerPlugin<Vector4>
    {
        public Point4ControllerPlugin(PluginDefinition defn, Autodesk.Max.MaxPlus.ReferenceMaker owner)
            : base(defn, owner)
        { }

        public static Point4ControllerPlugin CreateInstance(uint classIdHigh, uint classIdLow, string xmlFile, Autodesk.Max.MaxPlus.ReferenceMaker owner)
        {
            var defn = PluginDefinition.CreateOrUpdatePlugin(classIdHigh, classIdLow, xmlFile);
            return new Point4ControllerPlugin(defn, owner);
        }
    }

    public class PositionControllerPlugin : BaseControllerPlugin<Vector3>
    {
        public PositionControllerPlugin(PluginDefinition defn, Autodesk.Max.MaxPlus.ReferenceMaker owner)
            : base(defn, owner)
        { }

        public static PositionControllerPlugin CreateInstance(uint classIdHigh, uint classIdLow, string xmlFile, Autodesk.Max.MaxPlus.ReferenceMaker owner)
        {
            var defn = PluginDefinition.CreateOrUpdatePlugin(classIdHigh, classIdLow, xmlFile);
            return new PositionControllerPlugin(defn, owner);
        }
    }

    /// <summary>
    /// The function must return a Quaternion, because the default cast is used.
    /// </summary>
    public class RotationControllerPlugin : BaseControllerPlugin<Quaternion>
    {
        public RotationControllerPlugin(PluginDefinition defn, Autodesk.Max.MaxPlus.ReferenceMaker owner)
            : base(defn, owner)
        { }

        public static RotationControllerPlugin CreateInstance(uint classIdHigh, uint classIdLow, string xmlFile, Autodesk.Max.MaxPlus.ReferenceMaker owner)
        {
            var defn = PluginDefinition.CreateOrUpdatePlugin(classIdHigh, classIdLow, xmlFile);
            return new RotationControllerPlugin(defn, owner);
        }
    }
    
    public class ScaleControllerPlugin : BaseControllerPlugin<Vector3>
    {
        public ScaleControllerPlugin(PluginDefinition defn, Autodesk.Max.MaxPlus.ReferenceMaker owner)
            : base(defn, owner)
        { }

        public static ScaleControllerPlugin CreateInstance(uint classIdHigh, uint classIdLow, string xmlFile, Autodesk.Max.MaxPlus.ReferenceMaker owner)
        {
            var defn = PluginDefinition.CreateOrUpdatePlugin(classIdHigh, classIdLow, xmlFile);
            return new ScaleControllerPlugin(defn, owner);
        }
    }

    public class TransformControllerPlugin : BaseControllerPlugin<Autodesk.Max.MaxPlus.Matrix3>
    {
        public TransformControllerPlugin(PluginDefinition defn, Autodesk.Max.MaxPlus.ReferenceMaker owner)
            : base(defn, owner)
        { }

        public static TransformControllerPlugin CreateInstance(uint classIdHigh, uint classIdLow, string xmlFile, Autodesk.Max.MaxPlus.ReferenceMaker owner)
        {
            var defn = PluginDefinition.CreateOrUpdatePlugin(classIdHigh, classIdLow, xmlFile);
            return new TransformControllerPlugin(defn, owner);
        }

        /// <summary>
        /// The function must return an XNA Matrix, which Converters.ToMaxMatrix turns into the Max
        /// Matrix3 type.
        /// </summary>
        protected override Autodesk.Max.MaxPlus.Matrix3 ConvertType(object obj)
        {
            return Converters.ToMaxMatrix((Matrix)obj);
        }
    }

    /// <summary>
    /// This class derives from MeshUpdaterPluginInstance instead of the controller base, so it has
    /// no GetValue. It adds only the factory, built the same way as the controllers' factories.
    /// </summary>
    public class GeometryPluginInstance : MeshUpdaterPluginInstance
    {
        public GeometryPluginInstance(PluginDefinition defn, Autodesk.Max.MaxPlus.ReferenceMaker owner)
            : base(defn, owner)
        { }

        public static GeometryPluginInstance CreateInstance(uint classIdHigh, uint classIdLow, string xmlFile, Autodesk.Max.MaxPlus.ReferenceMaker owner)
        {
            var defn = PluginDefinition.CreateOrUpdatePlugin(classIdHigh, classIdLow, xmlFile);
            return new GeometryPluginInstance(defn, owner);
        }
    }
}

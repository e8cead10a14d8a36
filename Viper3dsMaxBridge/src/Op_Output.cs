/*
 * Defines a family of graph output nodes, one for each kind of 3ds Max result: geometry, shape,
 * utility, modifier, MAXScript function and seven controller kinds. Each class looks up its own
 * private static GetValue by reflection and hands that MethodInfo, together with a name string, to
 * the ViperOutputBaseOp constructor, then sets a Description. GetValue is never meant to run,
 * because its body only throws NotIntendedTobeCalledException, so only its signature carries
 * information, above all its parameter type. Each class reports InputType through the base
 * GetReturnType, so a new output kind follows the same pattern with a different GetValue parameter
 * type.
 */
namespace Viper3dsMaxBridge
{
    using Autodesk.Geometry3D;
    using ViperEngine;
    using Microsoft.Xna.Framework;
    using System;
    using System.Reflection;

    public class ViperGeometryOutputOp:ViperOutputBaseOp
    {
        /// <summary>
        /// The lookup is by name string, so renaming GetValue would leave _Method null. Adding a
        /// second GetValue overload would make GetMethod throw AmbiguousMatchException during type
        /// initialization. The static initializer runs before the first instance constructor, so
        /// the base constructor receives the MethodInfo already resolved.
        /// </summary>
        static readonly MethodInfo _Method = typeof(ViperGeometryOutputOp).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// Only the TriMesh parameter type matters here. Calling this method throws, so nothing may
        /// invoke it directly.
        /// </summary>
        static void GetValue(TriMesh mesh)
        {
            throw new ViperEngine.NotIntendedTobeCalledException();
        }

        public ViperGeometryOutputOp()
            : base("Output: geometry", _Method)
        {
            this.Description = "Output node for a geometry primitive.";
        }

        /// <summary>
        /// InputType is not stored in this class. It is computed by the base GetReturnType on every
        /// read, and every output class below repeats the same override.
        /// </summary>
        public override Type InputType { get { return this.GetReturnType(); } } 

    }


    public class ViperBezierShapeOutputOp : ViperOutputBaseOp
    {
        static readonly MethodInfo _Method = typeof(ViperBezierShapeOutputOp).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Static);
        static void GetValue(Spline shape)
        {
            throw new ViperEngine.NotIntendedTobeCalledException();
        }

        public ViperBezierShapeOutputOp()
            : base("Output: shape", _Method)
        {
            this.Description = "Output node for a spline primitive.";
        }

        public override Type InputType { get { return this.GetReturnType(); } } 


    }


    public class ViperUtilityOutputOp : ViperOutputBaseOp
    {
        static readonly MethodInfo _Method = typeof(ViperUtilityOutputOp).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// GetValue&lt;T&gt; is generic, so GetMethod returns an open generic method definition.
        /// This node's signature therefore leaves the input type unbound, whereas the geometry node
        /// fixes it to TriMesh.
        /// </summary>
        static void GetValue<T>(T x)
        {
            throw new ViperEngine.NotIntendedTobeCalledException();
        }

        public ViperUtilityOutputOp()
            : base("Output: utility", _Method)
        {
            this.Description = "Output node for a procedural utility tool.";
        }

        public override Type InputType { get { return this.GetReturnType(); } } 
    }


    public class ViperModifierOutputOp : ViperOutputBaseOp
    {
        static readonly MethodInfo _Method = typeof(ViperModifierOutputOp).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// This node shares the TriMesh signature with ViperGeometryOutputOp, so the two differ
        /// only in their name and Description strings.
        /// </summary>
        static void GetValue(TriMesh mesh)
        {
            throw new ViperEngine.NotIntendedTobeCalledException();
        }

        public ViperModifierOutputOp()
            : base("Output: modifier", _Method)
        {
            this.Description = "Output node for a procedural modifier tool.";
        }

        public override Type InputType { get { return this.GetReturnType(); } } 
    }

    public class ViperMAXScriptFunctionOutputOp : ViperOutputBaseOp
    {
        static readonly MethodInfo _Method = typeof(ViperMAXScriptFunctionOutputOp).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// As with the utility node, T is an open generic parameter, so this signature places no
        /// constraint on the MAXScript result type.
        /// </summary>
        static void GetValue<T>(T result)
        {
            throw new ViperEngine.NotIntendedTobeCalledException();
        }

        public ViperMAXScriptFunctionOutputOp()
            : base("Output: MAXScript function", _Method)
        {
            this.Description = "Output node for a MAXScript function.";
        }

        public override Type InputType { get { return this.GetReturnType(); } } 
    }


    public class ViperFloatControllerOutputOp : ViperOutputBaseOp
    {
        static readonly MethodInfo _Method = typeof(ViperFloatControllerOutputOp).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// This is the only output in this group whose signature takes a plain scalar.
        /// </summary>
        static void GetValue(float value)
        {
            throw new ViperEngine.NotIntendedTobeCalledException();
        }

        public ViperFloatControllerOutputOp()
            : base("Output: Float Controller", _Method)
        {
            this.Description = "Output node for a float controller.";
        }

        public override Type InputType { get { return this.GetReturnType(); } } 
    }

    public class ViperColorControllerOutputOp : ViperOutputBaseOp
    {
        static readonly MethodInfo _Method = typeof(ViperColorControllerOutputOp).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// The Point3, Position and Scale controller nodes also use Vector3, so the parameter type
        /// alone does not distinguish these four nodes. Only their name strings and Descriptions
        /// tell them apart.
        /// </summary>
        static void GetValue(Vector3 value)
        {
            throw new ViperEngine.NotIntendedTobeCalledException();
        }

        public ViperColorControllerOutputOp()
            : base("Output: Color Controller", _Method)
        {
            this.Description = "Output node for a color controller.";
        }

        public override Type InputType { get { return this.GetReturnType(); } } 
    }

    public class ViperPoint3ControllerOutputOp : ViperOutputBaseOp
    {
        static readonly MethodInfo _Method = typeof(ViperPoint3ControllerOutputOp).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Static);
        static void GetValue(Vector3 value)
        {
            throw new ViperEngine.NotIntendedTobeCalledException();
        }

        public ViperPoint3ControllerOutputOp()
            : base("Output: Point3 Controller", _Method)
        {
            this.Description = "Output node for a point3 controller.";
        }

        public override Type InputType { get { return this.GetReturnType(); } } 
    }

    public class ViperPoint4ControllerOutputOp : ViperOutputBaseOp
    {
        static readonly MethodInfo _Method = typeof(ViperPoint4ControllerOutputOp).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// This is the only four-component vector signature among these nodes.
        /// </summary>
        static void GetValue(Vector4 value)
        {
            throw new ViperEngine.NotIntendedTobeCalledException();
        }

        public ViperPoint4ControllerOutputOp()
            : base("Output: Point4 Controller", _Method)
        {
            this.Description = "Output node for a point4 controller.";
        }

        public override Type InputType { get { return this.GetReturnType(); } } 
    }

    public class ViperPositionControllerOutputOp : ViperOutputBaseOp
    {
        static readonly MethodInfo _Method = typeof(ViperPositionControllerOutputOp).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Static);
        static void GetValue(Vector3 value)
        {
            throw new ViperEngine.NotIntendedTobeCalledException();
        }

        public ViperPositionControllerOutputOp()
            : base("Output: Position Controller", _Method)
        {
            this.Description = "Output node for a position controller.";
        }

        public override Type InputType { get { return this.GetReturnType(); } } 
    }

    public class ViperRotationControllerOutputOp : ViperOutputBaseOp
    {
        static readonly MethodInfo _Method = typeof(ViperRotationControllerOutputOp).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// Nothing in this class changes the Quaternion's handedness; the Description text gives
        /// users that advice instead.
        /// </summary>
        static void GetValue(Quaternion value)
        {
            throw new ViperEngine.NotIntendedTobeCalledException();
        }

        public ViperRotationControllerOutputOp()
            : base("Output: Rotation Controller", _Method)
        {
            this.Description = "Output node for a rotation controller. In cases where the Quaternion is computed from a rotation matrix (or an orthogonal basis matrix), we recommend applying a QuaternionInverse node as a final step in your graph. This inverse namely converts your Quaternion's coordinate system from right-handed to left-handed, which is what 3dsMax expects from Rotation Controllers.";
        }

        public override Type InputType { get { return this.GetReturnType(); } } 
    }

    public class ViperScaleControllerOutputOp : ViperOutputBaseOp
    {
        static readonly MethodInfo _Method = typeof(ViperScaleControllerOutputOp).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Static);
        static void GetValue(Vector3 value)
        {
            throw new ViperEngine.NotIntendedTobeCalledException();
        }

        public ViperScaleControllerOutputOp()
            : base("Output: Scale Controller", _Method)
        {
            this.Description = "Output node for a scale controller.";
        }

        public override Type InputType { get { return this.GetReturnType(); } } 
    }

    public class ViperTransformControllerOutputOp:ViperOutputBaseOp
    {
        static readonly MethodInfo _Method = typeof(ViperTransformControllerOutputOp).GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// This node takes a single 4x4 XNA Matrix, unlike the separate Vector3 and Quaternion
        /// signatures of the position, rotation and scale controller nodes.
        /// </summary>
        static void GetValue(Matrix value)
        {
            throw new ViperEngine.NotIntendedTobeCalledException();
        }

        public ViperTransformControllerOutputOp()
            : base("Output: Transform Controller", _Method)
        {
            this.Description = "Output node for a transform controller.";
        }

        public override Type InputType { get { return this.GetReturnType(); } } 
    }

}

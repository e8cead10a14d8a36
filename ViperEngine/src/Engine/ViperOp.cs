using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Autodesk.Sequences;
using ViperEngine.Util;

namespace ViperEngine
{
    /// <summary>
    /// An assembly that adds operators: every exported type implementing this interface is
    /// created and asked to register its operators when extensions are loaded.
    /// </summary>
    public interface IViperExtension
    {
        void RegisterOps();
    }

    /// <summary>
    /// One input of an operator.
    /// </summary>
    public class ViperPort
    {
        public string Name;
        public Type Type;

        public ViperPort(string name, Type type)
        {
            Name = name;
            Type = type;
        }
    }

    /// <summary>
    /// An operator: what a graph node does. The registry of operators is ViperContext.OpContext;
    /// the static Register* methods fill it.
    /// </summary>
    public abstract class ViperOp
    {
        public string Identifier { get; protected set; }
        public string DisplayName { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public bool Deprecated { get; set; }
        public string DeprecationMessage { get; set; }
        public ViperPort[] InputPorts { get; protected set; }

        /// <summary>
        /// Whether an array handed to an input that takes single values is mapped element by
        /// element (see ViperCompiler).
        /// </summary>
        public virtual bool Mappable { get { return true; } }

        /// <summary>
        /// Whether the result depends on more than the inputs, so that it is never cached.
        /// </summary>
        public virtual bool Impure { get { return false; } }

        /// <summary>
        /// The type of value the operator's node gives (or, for inputs and outputs, takes).
        /// </summary>
        public virtual Type InputType { get { return GetReturnType(); } }

        /// <summary>
        /// The display string of the operator's type, e.g. "IArray&lt;Single&gt;".
        /// </summary>
        public string TypeName { get { return Util.Util.TypeStringDisplay(InputType); } }

        protected ViperOp(string identifier, string category, params ViperPort[] ports)
        {
            Identifier = identifier;
            DisplayName = identifier;
            Category = category ?? "";
            Description = "";
            DeprecationMessage = "";
            InputPorts = ports ?? new ViperPort[0];
        }

        public abstract Type GetReturnType();

        /// <summary>
        /// Builds the expression that applies this operator to arguments of the given types, or
        /// returns null when it does not take them (the compiler then tries mapping).
        /// </summary>
        internal abstract Expression Apply(CompileScope scope, ViperNode node, Expression[] args);

        public override string ToString()
        {
            return Identifier;
        }

        #region Registration

        /// <summary>
        /// Adds the operator to the built-in ones. Registering again (extensions are reloaded)
        /// replaces the earlier one; where a different operator is replaced, a warning is traced.
        /// </summary>
        public static void Register(ViperOp op)
        {
            if (ViperContext.OpContext.HasOp(op.Identifier))
            {
                var existing = ViperContext.OpContext.GetOp(op.Identifier);
                var method = existing as ViperMethodOp;
                if (existing.GetType() != op.GetType() || method != null && method.Method != ((ViperMethodOp)op).Method)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Operator '{0}' is defined twice; the later definition replaces the earlier", op.Identifier));
                }
            }
            ViperContext.OpContext.RegisterOp(op, true);
        }

        /// <summary>
        /// The engine's own operators: compound output, generic input, arithmetic, comparison,
        /// branching and the array operators of ViperPrimitiveOps.
        /// </summary>
        public static void RegisterPrimitiveOperators()
        {
            Register(new ViperCompoundOutput());
            Register(new ViperGenericInputOp());
            foreach (var op in ViperOperatorOp.All())
            {
                Register(op);
            }
            RegisterStaticMethods(typeof(ViperPrimitiveOps));
        }

        /// <summary>
        /// Registers every public static method of the type and of its nested types as an
        /// operator named after the method; the nested type gives the category ("VectorOps" gives
        /// "Vector").
        /// </summary>
        public static void RegisterStaticMethods(Type type)
        {
            foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
            {
                if (method.IsSpecialName)
                {
                    continue;
                }
                Register(new ViperMethodOp(method, CategoryOf(type)));
            }
            foreach (var nested in type.GetNestedTypes(BindingFlags.Public))
            {
                RegisterStaticMethods(nested);
            }
        }

        private static string CategoryOf(Type type)
        {
            var name = type.Name;
            return name.EndsWith("Ops") && name.Length > 3 ? name.Substring(0, name.Length - 3) : name;
        }

        public static void RegisterTypeAsInput<T>()
        {
            Register(new ViperInputOp<T>());
        }

        public static void RegisterTypeAsParameter<T>()
        {
            Register(new ViperParameterOp<T>(Util.Util.TypeString(typeof(T))));
        }

        /// <summary>
        /// A parameter of type T under its own name, e.g. a Vector3 parameter named "Color".
        /// </summary>
        public static void RegisterParameterWithType<T>(string name)
        {
            Register(new ViperParameterOp<T>(name));
        }

        public static void RegisterArrayTypeAsParameter<T>()
        {
            Register(new ViperArrayParameterOp<T>());
        }

        #endregion
    }

    /// <summary>
    /// An operator that calls a public static method.
    /// </summary>
    public class ViperMethodOp : ViperOp
    {
        public MethodInfo Method { get; private set; }

        public ViperMethodOp(MethodInfo method, string category)
            : base(method.Name, category, method.GetParameters().Select(p => new ViperPort(p.Name, p.ParameterType)).ToArray())
        {
            Method = method;
            DisplayName = method.Name.Replace('_', ' ');
            var obsolete = method.GetCustomAttribute<ObsoleteAttribute>();
            if (obsolete != null)
            {
                Deprecated = true;
                DeprecationMessage = obsolete.Message ?? "";
            }
        }

        public override bool Mappable { get { return Method.GetCustomAttribute<NotMappableAttribute>() == null; } }

        public override bool Impure { get { return Method.GetCustomAttribute<ImpureAttribute>() != null; } }

        public override Type GetReturnType()
        {
            return Method.ReturnType;
        }

        internal override Expression Apply(CompileScope scope, ViperNode node, Expression[] args)
        {
            var method = TypeBinding.Bind(Method, args.Select(a => a.Type).ToArray());
            if (method == null)
            {
                return null;
            }
            var parameters = method.GetParameters();
            return Expression.Call(method, args.Select((a, i) => TypeBinding.Convert(a, parameters[i].ParameterType)));
        }
    }
}

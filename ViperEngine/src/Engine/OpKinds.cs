using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Autodesk.Sequences;

namespace ViperEngine
{
    /// <summary>
    /// The root of a tool graph: takes the graph's result. The method only describes the type it
    /// takes (an open generic method takes anything) and is never called.
    /// </summary>
    public class ViperOutputBaseOp : ViperOp
    {
        private readonly MethodInfo _method;

        public ViperOutputBaseOp(string name, MethodInfo method)
            : base(name, "Output", method.GetParameters().Select(p => new ViperPort(p.Name, p.ParameterType)).ToArray())
        {
            _method = method;
        }

        public override bool Mappable { get { return false; } }

        public override Type GetReturnType()
        {
            var type = _method.GetParameters()[0].ParameterType;
            return type.IsGenericParameter ? typeof(object) : type;
        }

        internal override Expression Apply(CompileScope scope, ViperNode node, Expression[] args)
        {
            if (args.Length != 1)
            {
                return null;
            }
            var type = _method.GetParameters()[0].ParameterType;
            if (type.IsGenericParameter)
            {
                return args[0];
            }
            return TypeBinding.Assignable(type, args[0].Type) ? TypeBinding.Convert(args[0], type) : null;
        }
    }

    /// <summary>
    /// The root of a compound graph: passes the compound's result on.
    /// </summary>
    public class ViperCompoundOutput : ViperOp
    {
        public ViperCompoundOutput()
            : base("Output: compound", "Output", new ViperPort("value", typeof(object)))
        {
            Description = "Output node for a compound.";
        }

        public override bool Mappable { get { return false; } }

        public override Type GetReturnType()
        {
            return typeof(object);
        }

        internal override Expression Apply(CompileScope scope, ViperNode node, Expression[] args)
        {
            return args.Length == 1 ? args[0] : null;
        }
    }

    /// <summary>
    /// A value that comes from outside the graph: an argument of the compiled tool or of the
    /// compound.
    /// </summary>
    public abstract class ViperInputBaseOp : ViperOp
    {
        protected ViperInputBaseOp(string identifier, string category)
            : base(identifier, category)
        {
        }

        public abstract override Type InputType { get; }

        public override Type GetReturnType()
        {
            return InputType;
        }

        internal override Expression Apply(CompileScope scope, ViperNode node, Expression[] args)
        {
            return scope.Input((ViperInputNode)node);
        }
    }

    public class ViperInputOp<T> : ViperInputBaseOp
    {
        public ViperInputOp()
            : base("Input: " + Util.Util.TypeString(typeof(T)), "Input")
        {
            Description = "An input of type " + Util.Util.TypeString(typeof(T)) + ".";
        }

        public override Type InputType { get { return typeof(T); } }
    }

    /// <summary>
    /// A compound input of any type ("Input: any"); it takes the type of what the compound is
    /// applied to.
    /// </summary>
    public class ViperGenericInputOp : ViperInputBaseOp
    {
        private static void Any<T>()
        {
        }

        private static readonly Type AnyType = typeof(ViperGenericInputOp).GetMethod("Any", BindingFlags.NonPublic | BindingFlags.Static).GetGenericArguments()[0];

        public ViperGenericInputOp()
            : base("Input: " + Util.Util.GenericTypeString, "Input")
        {
            Description = "A compound input that takes a value of any type.";
        }

        public override Type InputType { get { return AnyType; } }
    }

    /// <summary>
    /// A tool input that the host shows as a user parameter.
    /// </summary>
    public abstract class ViperParameterBaseOp : ViperInputBaseOp
    {
        protected ViperParameterBaseOp(string identifier)
            : base(identifier, "Parameter")
        {
        }
    }

    public class ViperParameterOp<T> : ViperParameterBaseOp
    {
        public ViperParameterOp(string name)
            : base("Parameter: " + name)
        {
            Description = "A parameter of type " + Util.Util.TypeString(typeof(T)) + ".";
        }

        public override Type InputType { get { return typeof(T); } }
    }

    public abstract class ViperArrayParameterBaseOp : ViperParameterBaseOp
    {
        protected ViperArrayParameterBaseOp(string identifier)
            : base(identifier)
        {
        }
    }

    public class ViperArrayParameterOp<T> : ViperArrayParameterBaseOp
    {
        public ViperArrayParameterOp()
            : base("Parameter: " + Util.Util.TypeString(typeof(IArray<T>)))
        {
            Description = "An array parameter of " + Util.Util.TypeString(typeof(T)) + " values.";
        }

        public override Type InputType { get { return typeof(IArray<T>); } }
    }

    /// <summary>
    /// A tool input that the host fills in itself (the mesh being modified, the current time);
    /// it is not shown to the user.
    /// </summary>
    public abstract class ViperImplicitParameterBaseOp : ViperInputBaseOp
    {
        public string VariableName { get; protected set; }

        protected ViperImplicitParameterBaseOp(string category, string variableName, Type type)
            : base(category + ": " + Util.Util.TypeString(type), category)
        {
            VariableName = variableName;
        }
    }

    public class ViperImplicitParameterOp<T> : ViperImplicitParameterBaseOp
    {
        public ViperImplicitParameterOp(string category, string variableName, string description)
            : base(category, variableName, typeof(T))
        {
            Description = description;
        }

        public override Type InputType { get { return typeof(T); } }
    }

    /// <summary>
    /// A constant value written into the graph; ViperConstantNode holds the value.
    /// </summary>
    public class ViperConstant : ViperOp
    {
        public const string ConstantIdentifier = "Constant";

        public ViperConstant()
            : base(ConstantIdentifier, "Constant")
        {
            Description = "A constant value.";
        }

        public override Type GetReturnType()
        {
            return typeof(object);
        }

        internal override Expression Apply(CompileScope scope, ViperNode node, Expression[] args)
        {
            var value = ((ViperConstantNode)node).Value;
            return Expression.Constant(value, value == null ? typeof(object) : value.GetType());
        }

        /// <summary>
        /// Reads a list of floats separated by commas, spaces or semicolons, with optional
        /// brackets: "[1, 2.5, 3]" gives 1, 2.5, 3. Anything unreadable throws the caller's
        /// exception.
        /// </summary>
        public static List<float> ParseFloats(string text, Func<Exception> onError)
        {
            var result = new List<float>();
            if (text == null)
            {
                throw onError();
            }
            var parts = text.Trim().TrimStart('[', '(').TrimEnd(']', ')')
                .Split(new[] { ',', ' ', ';', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var part in parts)
            {
                float value;
                if (!float.TryParse(part, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    throw onError();
                }
                result.Add(value);
            }
            return result;
        }

        /// <summary>
        /// The typed value of a constant written as text: a whole number gives an int, a number
        /// with a point or exponent a float, true/false a bool, anything else the text itself.
        /// </summary>
        public static object ParseValue(string text)
        {
            int i;
            float f;
            bool b;
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
            {
                return i;
            }
            if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
            {
                return f;
            }
            if (bool.TryParse(text, out b))
            {
                return b;
            }
            return text;
        }

        /// <summary>
        /// The text a value is written as in a graph file (the inverse of ParseValue for ints,
        /// floats, bools and text).
        /// </summary>
        public static string FormatValue(object value)
        {
            if (value is float)
            {
                var s = ((float)value).ToString("R", CultureInfo.InvariantCulture);
                return s.Contains('.') || s.Contains('E') ? s : s + ".0";
            }
            if (value is bool)
            {
                return (bool)value ? "true" : "false";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Arithmetic, comparison and branching on any type that defines the operation (numbers,
    /// vectors, matrices); If and AndAlso/OrElse evaluate only the branch they need.
    /// </summary>
    public class ViperOperatorOp : ViperOp
    {
        private readonly ExpressionType _kind;

        private ViperOperatorOp(string identifier, ExpressionType kind, string description, params string[] ports)
            : base(identifier, "Math", ports.Select(p => new ViperPort(p, typeof(object))).ToArray())
        {
            _kind = kind;
            Description = description;
        }

        internal static IEnumerable<ViperOperatorOp> All()
        {
            yield return new ViperOperatorOp("Add", ExpressionType.Add, "The sum of two values.", "a", "b");
            yield return new ViperOperatorOp("Subtract", ExpressionType.Subtract, "The first value minus the second.", "a", "b");
            yield return new ViperOperatorOp("Multiply", ExpressionType.Multiply, "The product of two values.", "a", "b");
            yield return new ViperOperatorOp("Divide", ExpressionType.Divide, "The first value divided by the second.", "a", "b");
            yield return new ViperOperatorOp("Modulo", ExpressionType.Modulo, "The remainder of the first value divided by the second.", "a", "b");
            yield return new ViperOperatorOp("Equal", ExpressionType.Equal, "Whether two values are equal.", "a", "b");
            yield return new ViperOperatorOp("NotEqual", ExpressionType.NotEqual, "Whether two values differ.", "a", "b");
            yield return new ViperOperatorOp("LessThan", ExpressionType.LessThan, "Whether the first value is less than the second.", "a", "b");
            yield return new ViperOperatorOp("GreaterThan", ExpressionType.GreaterThan, "Whether the first value is greater than the second.", "a", "b");
            yield return new ViperOperatorOp("AndAlso", ExpressionType.AndAlso, "True when both are true; the second is evaluated only when the first is true.", "a", "b");
            yield return new ViperOperatorOp("OrElse", ExpressionType.OrElse, "True when either is true; the second is evaluated only when the first is false.", "a", "b");
            yield return new ViperOperatorOp("Not", ExpressionType.Not, "The negation of a boolean.", "a");
            yield return new ViperOperatorOp("If", ExpressionType.Conditional, "The second value when the condition holds, else the third; only the chosen one is evaluated.", "condition", "onTrue", "onFalse");
        }

        public override Type GetReturnType()
        {
            return typeof(object);
        }

        internal override Expression Apply(CompileScope scope, ViperNode node, Expression[] args)
        {
            if (args.Length != InputPorts.Length)
            {
                return null;
            }
            try
            {
                switch (_kind)
                {
                    case ExpressionType.Conditional:
                        if (args[0].Type != typeof(bool))
                        {
                            return null;
                        }
                        var branches = Promote(args[1], args[2]);
                        return branches == null ? null : Expression.Condition(args[0], branches[0], branches[1]);
                    case ExpressionType.Not:
                        return args[0].Type == typeof(bool) ? Expression.Not(args[0]) : null;
                    case ExpressionType.AndAlso:
                    case ExpressionType.OrElse:
                        return args[0].Type == typeof(bool) && args[1].Type == typeof(bool) ? Expression.MakeBinary(_kind, args[0], args[1]) : null;
                }
                if (TypeBinding.ElementType(args[0].Type) != null || TypeBinding.ElementType(args[1].Type) != null)
                {
                    // arrays are mapped element by element
                    return null;
                }
                var operands = Promote(args[0], args[1]) ?? args;
                try
                {
                    return Expression.MakeBinary(_kind, operands[0], operands[1]);
                }
                catch (InvalidOperationException)
                {
                    // a number meeting a type that defines the operation for a wider number
                    // (vector times float given an int)
                    foreach (var widened in new[] { typeof(float), typeof(double) })
                    {
                        var a = Widen(operands[0], widened);
                        var b = Widen(operands[1], widened);
                        if (a.Type != operands[0].Type || b.Type != operands[1].Type)
                        {
                            try
                            {
                                return Expression.MakeBinary(_kind, a, b);
                            }
                            catch (InvalidOperationException)
                            {
                            }
                        }
                    }
                    if ((_kind == ExpressionType.Equal || _kind == ExpressionType.NotEqual) && operands[0].Type == operands[1].Type)
                    {
                        Expression equals = Expression.Call(typeof(object).GetMethod("Equals", new[] { typeof(object), typeof(object) }),
                            Expression.Convert(operands[0], typeof(object)), Expression.Convert(operands[1], typeof(object)));
                        return _kind == ExpressionType.Equal ? equals : Expression.Not(equals);
                    }
                    throw;
                }
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private static Expression Widen(Expression e, Type type)
        {
            var rank = TypeBinding.NumericRank(e.Type);
            return rank >= 0 && rank < TypeBinding.NumericRank(type) ? Expression.Convert(e, type) : e;
        }

        /// <summary>
        /// Brings two numbers to the wider of their types (int and float give float); values of
        /// one type are returned as they are; null when the types cannot meet.
        /// </summary>
        private static Expression[] Promote(Expression a, Expression b)
        {
            if (a.Type == b.Type)
            {
                return new[] { a, b };
            }
            var rankA = TypeBinding.NumericRank(a.Type);
            var rankB = TypeBinding.NumericRank(b.Type);
            if (rankA < 0 || rankB < 0)
            {
                return null;
            }
            var type = rankA > rankB ? a.Type : b.Type;
            return new[] { TypeBinding.Convert(a, type), TypeBinding.Convert(b, type) };
        }
    }
}

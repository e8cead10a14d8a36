using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace ViperEngine
{
    /// <summary>
    /// Matches argument types against an operator's method: infers the generic arguments and
    /// allows the widening conversions between numbers (int to float, float to double).
    /// </summary>
    internal static class TypeBinding
    {
        public static MethodInfo Bind(MethodInfo method, Type[] argTypes)
        {
            var parameters = method.GetParameters();
            if (parameters.Length != argTypes.Length || parameters.Any(p => p.ParameterType.IsByRef))
            {
                return null;
            }
            var map = new Dictionary<Type, Type>();
            for (var i = 0; i < parameters.Length; i++)
            {
                if (!Unify(parameters[i].ParameterType, argTypes[i], map))
                {
                    return null;
                }
            }
            if (!method.IsGenericMethodDefinition)
            {
                return method;
            }
            var generics = method.GetGenericArguments();
            if (generics.Any(g => !map.ContainsKey(g)))
            {
                return null;
            }
            try
            {
                return method.MakeGenericMethod(generics.Select(g => map[g]).ToArray());
            }
            catch (ArgumentException)
            {
                // a constraint of the generic method is not met
                return null;
            }
        }

        public static bool Unify(Type parameter, Type argument, Dictionary<Type, Type> map)
        {
            if (parameter.IsGenericParameter)
            {
                Type bound;
                if (map.TryGetValue(parameter, out bound))
                {
                    return bound == argument;
                }
                map[parameter] = argument;
                return true;
            }
            if (!parameter.ContainsGenericParameters)
            {
                return Assignable(parameter, argument);
            }
            if (parameter.IsArray)
            {
                return argument.IsArray && Unify(parameter.GetElementType(), argument.GetElementType(), map);
            }
            if (parameter.IsGenericType)
            {
                var definition = parameter.GetGenericTypeDefinition();
                var match = SelfAndAncestors(argument).FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == definition);
                if (match == null)
                {
                    return false;
                }
                var parameterArgs = parameter.GetGenericArguments();
                var argumentArgs = match.GetGenericArguments();
                for (var i = 0; i < parameterArgs.Length; i++)
                {
                    if (!Unify(parameterArgs[i], argumentArgs[i], map))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        private static IEnumerable<Type> SelfAndAncestors(Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                yield return t;
            }
            foreach (var i in type.GetInterfaces())
            {
                yield return i;
            }
        }

        public static bool Assignable(Type parameter, Type argument)
        {
            return parameter.IsAssignableFrom(argument) || NumericRank(argument) >= 0 && NumericRank(parameter) > NumericRank(argument);
        }

        /// <summary>
        /// int &lt; float &lt; double; -1 for anything else.
        /// </summary>
        public static int NumericRank(Type type)
        {
            if (type == typeof(int)) return 0;
            if (type == typeof(float)) return 1;
            if (type == typeof(double)) return 2;
            return -1;
        }

        public static Expression Convert(Expression expression, Type type)
        {
            return expression.Type == type ? expression : Expression.Convert(expression, type);
        }

        /// <summary>
        /// The element type when the type is an IArray, else null.
        /// </summary>
        public static Type ElementType(Type type)
        {
            var array = SelfAndAncestors(type).FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Autodesk.Sequences.IArray<>));
            return array == null ? null : array.GetGenericArguments()[0];
        }
    }
}

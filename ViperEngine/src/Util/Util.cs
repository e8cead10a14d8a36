using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace ViperEngine.Util
{
    public static class Util
    {
        public const string GenericTypeStart = "<";
        public const string GenericTypeEnd = ">";

        /// <summary>
        /// The type string of an open type parameter: an input that takes any type.
        /// </summary>
        public const string GenericTypeString = "any";

        /// <summary>
        /// A type as graphs name it: the short name, generic arguments in angle brackets
        /// ("IArray&lt;Single&gt;"), "any" for an open type parameter; an open generic type gives
        /// its bare name ("IArray").
        /// </summary>
        public static string TypeString(Type type)
        {
            if (type == null)
            {
                return "";
            }
            if (type.IsGenericParameter)
            {
                return GenericTypeString;
            }
            var name = type.Name;
            var tick = name.IndexOf('`');
            if (tick >= 0)
            {
                name = name.Substring(0, tick);
            }
            if (!type.IsGenericType || type.IsGenericTypeDefinition)
            {
                return name;
            }
            return name + GenericTypeStart + string.Join(",", type.GetGenericArguments().Select(TypeString)) + GenericTypeEnd;
        }

        /// <summary>
        /// The type string with every type name passed through the type renamer.
        /// </summary>
        public static string TypeStringDisplay(Type type)
        {
            if (type == null)
            {
                return "";
            }
            if (!type.IsGenericType || type.IsGenericTypeDefinition)
            {
                return ViperEngine.ViperServices.TypeRenamer.Rename(TypeString(type));
            }
            return ViperEngine.ViperServices.TypeRenamer.Rename(TypeString(type.GetGenericTypeDefinition()))
                + GenericTypeStart + string.Join(",", type.GetGenericArguments().Select(TypeStringDisplay)) + GenericTypeEnd;
        }

        /// <summary>
        /// A delegate of the static method's own signature.
        /// </summary>
        public static Delegate MethodToDelegate(MethodInfo method)
        {
            var types = method.GetParameters().Select(p => p.ParameterType).Concat(new[] { method.ReturnType }).ToArray();
            return Delegate.CreateDelegate(Expression.GetDelegateType(types), method);
        }
    }

    public static class Performance
    {
        /// <summary>
        /// Runs the function and writes how long it took to the console.
        /// </summary>
        public static T OutputTiming<T>(Func<T> function)
        {
            var watch = Stopwatch.StartNew();
            var result = function();
            Console.WriteLine("Time elapsed: {0} ms", watch.ElapsedMilliseconds);
            return result;
        }
    }

    public static class ViperServices
    {
        /// <summary>
        /// Gives the display names of types (Util.TypeStringDisplay); none renames nothing.
        /// </summary>
        public static ViperTypeRenamer TypeRenamer { get; set; }
    }
}

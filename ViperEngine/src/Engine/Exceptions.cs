using System;
using System.Reflection;

namespace ViperEngine
{
    /// <summary>
    /// An operator was handed an argument it cannot work with. The evaluation of the graph stops
    /// and the message names the operator and the argument where they are known.
    /// </summary>
    public class ViperInvalidArgumentException : ArgumentException
    {
        public ViperInvalidArgumentException(string message)
            : base(message)
        {
        }

        public ViperInvalidArgumentException(MethodBase method, ParameterInfo parameter)
            : base(string.Format("Invalid value for argument '{0}' of operator '{1}'", parameter?.Name, method?.Name), parameter?.Name)
        {
        }
    }

    /// <summary>
    /// An operator was handed null for an argument that needs a value.
    /// </summary>
    public class ViperNullArgumentException : ArgumentNullException
    {
        public ViperNullArgumentException(string message)
            : base(null, message)
        {
        }

        public ViperNullArgumentException(MethodBase method, ParameterInfo parameter)
            : base(parameter?.Name, string.Format("Argument '{0}' of operator '{1}' is null", parameter?.Name, method?.Name))
        {
        }
    }

    /// <summary>
    /// Thrown by an operator to end the evaluation of a graph on purpose; callers do not report it
    /// as an error.
    /// </summary>
    public class ExitGraphEvaluationException : Exception
    {
        public ExitGraphEvaluationException()
            : base("Graph evaluation was ended")
        {
        }

        public ExitGraphEvaluationException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown by methods that only describe an operator's signature (output nodes, for instance)
    /// and are never meant to run.
    /// </summary>
    public class NotIntendedTobeCalledException : Exception
    {
        public NotIntendedTobeCalledException()
            : base("This method only describes an operator and is not intended to be called")
        {
        }
    }

    /// <summary>
    /// A graph could not be built, validated or compiled.
    /// </summary>
    public class ViperGraphException : Exception
    {
        public ViperGraphException(string message)
            : base(message)
        {
        }
    }
}

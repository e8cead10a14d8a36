using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Text;

namespace Autodesk.CALNORO.Data.Vesper
{
    /// <summary>
    /// Describes the reason for a Vesper exception.
    /// </summary>
    public enum VesperExceptionReason
    {
        Unknown,
        General,
        Creation,
        FileIO,
        Geometry,
    }

    /// <summary>
    /// Exception that is raised while working with a Vesper data file.
    /// </summary>
    [Serializable]
    public class VesperException : Exception
    {
        /// <summary>
        /// Gets the assembly generating the exception.
        /// </summary>
        /// <value>
        /// The assembly name.
        /// </value>
        public string CallingAssembly { get; private set; }

        /// <summary>
        /// Gets or sets the reason for the exception.
        /// </summary>
        /// <value>
        /// The exception code.
        /// </value>
        public VesperExceptionReason Reason { get; set; }

        #region VesperException

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperException"/> class.
        /// </summary>
        public VesperException()
        {
            // Every constructor sets Reason and then records the calling assembly, so both are
            // always filled in after construction.
            Reason = VesperExceptionReason.Unknown;
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperException"/> class.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        public VesperException(string message) : base(message)
        {
            Reason = VesperExceptionReason.Unknown;
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperException"/> class.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        /// <param name="innerException">Exception that triggered this exception.</param>
        public VesperException(string message, Exception innerException) : base(message, innerException)
        {
            Reason = VesperExceptionReason.Unknown;
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperException"/> class.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="info"/> parameter is null.</exception>
        /// <exception cref="T:System.Runtime.Serialization.SerializationException">The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0).</exception>
        protected VesperException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            Reason = VesperExceptionReason.Unknown;
            if (info == null)
            {
                throw new ArgumentNullException(Localizer.Get("ExceptionErrorArgumentInfoNull"), Localizer.Get("ExceptionErrorSerializationInfoNull"));
            }

            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperException"/> class.
        /// </summary>
        /// <param name="reason">The exception code providing details of why the exception was raised.</param>
        public VesperException(VesperExceptionReason reason)
        {
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperException"/> class.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        /// <param name="reason">The exception code providing details of why the exception was raised.</param>
        public VesperException(string message, VesperExceptionReason reason) : base(message)
        {
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperException"/> class.
        /// </summary>
        /// <param name="message">Message describing the error.</param>
        /// <param name="innerException">Exception that triggered this exception.</param>
        /// <param name="reason">The exception code providing details of why the exception was raised.</param>
        public VesperException(string message, Exception innerException, VesperExceptionReason reason) : base(message, innerException)
        {
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VesperException"/> class.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        /// <param name="reason">The exception code providing details of why the exception was raised.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="info"/> parameter is null.</exception>
        /// <exception cref="T:System.Runtime.Serialization.SerializationException">The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0).</exception>
        protected VesperException(SerializationInfo info, StreamingContext context, VesperExceptionReason reason) : base(info, context)
        {
            // Set here first so Reason has a value even if the null check below throws; the given
            // reason replaces it once info is known to be present.
            Reason = VesperExceptionReason.Unknown;
            
            if (info == null)
            {
                throw new ArgumentNullException(Localizer.Get 
                    ("ExceptionErrorArgumentInfoNull"), Localizer.Get("ExceptionErrorSerializationInfoNull"));
            }

            Reason = reason;
            Initialize();
        }

        #endregion

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
            try
            {
                // GetCallingAssembly reports the caller of this private method, which resolves to
                // this assembly rather than whoever raised the exception.
                CallingAssembly = Assembly.GetCallingAssembly().FullName;
            }
            catch (SecurityException)
            {
                // A failure to read the assembly name never escapes the constructor; a localized
                // message is stored in its place.
                CallingAssembly = Localizer.Get("ExceptionErrorPermissionDenied");
            }
            catch
            {
                CallingAssembly = Localizer.Get("ExceptionErrorInformationAccess");
            }
        }

        /// <summary>
        /// Creates a string representation of the current object.
        /// </summary>
        /// <returns>
        /// A string the formatted string.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder(128);
            sb.Append(base.ToString());

            // The reason and assembly are added only when the base text is not empty.
            if (sb.Length > 0)
            {
                sb.Append(Environment.NewLine + Environment.NewLine);
                sb.Append("Reason : " + Reason + Environment.NewLine);
                sb.Append("Assembly Name : " + CallingAssembly + Environment.NewLine);
            }
            
            return sb.ToString();
        }

        /// <summary>
        /// When overridden in a derived class, sets the <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the calling assembly name under this key, but the deserializing constructors
            // do not read it back and recompute it instead.
            info.AddValue("callingAssembly", CallingAssembly);
            base.GetObjectData(info, context);
        }
    }
}

using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Text;

namespace Autodesk.CALNORO.Data.TwelveD
{
    [Serializable]
    public class TwelveDFormatException : Exception
    {
        /// <summary>
        /// Set by Initialize in every constructor; it holds a localized placeholder when the
        /// calling assembly cannot be read.
        /// </summary>
        public string CallingAssembly { get; private set; }

        /// <summary>
        /// Every constructor without a reason argument leaves this as Unknown.
        /// </summary>
        public TwelveDFormatExceptionReason Reason { get; set; }

        public StringModel Model { get; set; }

        public StringElement Element { get; set; }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>
        public TwelveDFormatException()
        {
            Reason = TwelveDFormatExceptionReason.Unknown;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>
        public TwelveDFormatException(string message)
            : base(message)
        {
            Reason = TwelveDFormatExceptionReason.Unknown;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>
        public TwelveDFormatException(string message, Exception innerException)
            : base(message, innerException)
        {
            Reason = TwelveDFormatExceptionReason.Unknown;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>
        protected TwelveDFormatException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reason is set before the null check, so it is already Unknown whenever the check
            // throws.
            Reason = TwelveDFormatExceptionReason.Unknown;
            if (info == null) throw (new ArgumentNullException(Localizer.GetString("ExceptionErrorArgumentInfoNull"), Localizer.GetString("ExceptionErrorSerializationInfoNull")));

            Initialize();
        }
        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>
        public TwelveDFormatException(TwelveDFormatExceptionReason reason)
        {
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>

        public TwelveDFormatException(string message, TwelveDFormatExceptionReason reason)
            : base(message)
        {
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>

        public TwelveDFormatException(string message, Exception innerException, TwelveDFormatExceptionReason reason) : base(message, innerException)
        {
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>

        protected TwelveDFormatException(SerializationInfo info, StreamingContext context, TwelveDFormatExceptionReason reason)
            : base(info, context)
        {
            // Unknown is assigned first and replaced by the given reason only once info has passed
            // the null check.
            Reason = TwelveDFormatExceptionReason.Unknown;
            if (info == null) throw (new ArgumentNullException(Localizer.GetString("ExceptionErrorArgumentInfoNull"), Localizer.GetString("ExceptionErrorSerializationInfoNull")));

            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>
        public TwelveDFormatException(TwelveDFormatExceptionReason reason, StringModel model)
        {
            Model = model;
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>

        public TwelveDFormatException(string message, TwelveDFormatExceptionReason reason, StringModel model) : base(message)
        {
            Model = model;
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>

        public TwelveDFormatException(string message, Exception innerException, TwelveDFormatExceptionReason reason, StringModel model) : base(message, innerException)
        {
            Model = model;
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>

        protected TwelveDFormatException(SerializationInfo info, StreamingContext context, TwelveDFormatExceptionReason reason, StringModel model) : base(info, context)
        {
            Reason = TwelveDFormatExceptionReason.Unknown;
            if (info == null) throw (new ArgumentNullException(Localizer.GetString("ExceptionErrorArgumentInfoNull"), Localizer.GetString("ExceptionErrorSerializationInfoNull")));

            Model = model;
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>
        public TwelveDFormatException(TwelveDFormatExceptionReason reason, StringElement element)
        {
            Element = element;
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>

        public TwelveDFormatException(string message, TwelveDFormatExceptionReason reason, StringElement element) : base(message)
        {
            Element = element;
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>

        public TwelveDFormatException(string message, Exception innerException, TwelveDFormatExceptionReason reason, StringElement element) : base(message, innerException)
        {
            Element = element;
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// <para>
        /// Initializes a new instance of the <see cref="TwelveDFormatException"/> class.
        /// </para>
        /// </summary>

        protected TwelveDFormatException(SerializationInfo info, StreamingContext context, TwelveDFormatExceptionReason reason, StringElement element) : base(info, context)
        {
            Reason = TwelveDFormatExceptionReason.Unknown;
            if (info == null) throw (new ArgumentNullException(Localizer.GetString("ExceptionErrorArgumentInfoNull"), Localizer.GetString("ExceptionErrorSerializationInfoNull")));

            Element = element;
            Reason = reason;
            Initialize();
        }

        /// <summary>
        /// GetCallingAssembly reports the caller of this method, which is this class's own
        /// assembly, not the code that raised the exception.
        /// </summary>
        private void Initialize()
        {
            try
            {
                CallingAssembly = Assembly.GetCallingAssembly().FullName;
            }
            catch (SecurityException)
            {
                CallingAssembly = Localizer.GetString("ExceptionErrorPermissionDenied");
            }
            catch
            {
                CallingAssembly = Localizer.GetString("ExceptionErrorInformationAccess");
            }
        }

        /// <summary>
        /// <para>
        /// Returns a description of the exception including its reason and calling assembly.
        /// </para>
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder(128);
            sb.Append(base.ToString());

            // The base text is never empty in practice, so reason and assembly are always appended
            // after a blank line.
            if ((sb.Length > 0))
            {
                sb.Append(Environment.NewLine + Environment.NewLine);
                sb.Append("Exception Reason : " + Reason + Environment.NewLine);
                sb.Append("Assembly Name : " + CallingAssembly + Environment.NewLine);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Only callers holding the serialization formatter permission may serialize the exception.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the calling assembly is written; Reason, Model and Element are not serialized,
            // and the deserializing constructors never read the value back.
            if (info != null)
                info.AddValue("callingAssembly", CallingAssembly);
            
            // The base call still runs when info is null and throws there.
            base.GetObjectData(info, context);
        }
    }
}

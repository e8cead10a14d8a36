/*
 * Defines the exception raised by GenIO processing. It carries a reason code plus optional
 * context: a source line number, an option, a model or an element. Every constructor hands any
 * message and inner exception to the base Exception, stores the context it was given, then calls
 * Initialize to record an assembly name. ToString appends the reason and that name to the standard
 * text, and GetObjectData adds the name when the exception is serialized.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;
using System.Reflection;

namespace Autodesk.CALNORO.Data.GenIO
{
    /// <summary>
    /// Exceptions meant to be thrown by the GenIO Utilities Assembly process.
    /// </summary>
    [Serializable]
    public class GenioException : Exception
    {

        #region Local Instances

        /// <summary>
        /// Gets the calling assembly name.
        /// </summary>
        public string CallingAssembly { get; private set; }

        /// <summary>
        /// Gets or sets the custom error defined association as to what caused the exception.
        /// </summary>
        private GenioErrorReason _errorReason;
        public GenioErrorReason ErrorReason
        {
            get { return _errorReason; }
            set { _errorReason = value; }
        }

        /// <summary>
        /// Only the IGenioOption overloads set this. GenioModel also implements IGenioOption, but
        /// overload resolution picks the more specific GenioModel overload. For example, the
        /// GenioModel indexer throws with this as its last argument, which reaches the constructor
        /// that sets Model and leaves this property null.
        /// </summary>
        public IGenioOption GenioOption { get; set; }

        /// <summary>
        /// Gets or sets the GenIO file line number where the exception was thrown.
        /// </summary>
        public long LineNumber { get; set; }

        /// <summary>
        /// Gets or sets the GenioModel object associated with the exception.
        /// </summary>
        public GenioModel Model { get; set; }

        /// <summary>
        /// Gets or sets the GenioElement object associated with the exception.
        /// </summary>
        public GenioElement Element { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructors come in parallel sets, one set for each kind of context: message-only,
        /// message with inner exception, and serialization forms. Context that is not passed keeps
        /// its default, such as a LineNumber of 0 or a null Model or Element.
        /// </summary>
        public GenioException() : base()
        {
            Initialize();
        }

        public GenioException(String message) : base(message)
        {
            Initialize();
        }

        public GenioException(String message, Exception innerException)
            : base(message, innerException)
        {
            Initialize();
        }

        protected GenioException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // A null SerializationInfo is rejected with localized parameter-name and message text.
            // Here and in the other serialization overloads, CallingAssembly is filled by
            // Initialize rather than read from info.
            if (info == null)
                throw new ArgumentNullException(Localizer.GetString("ExceptionErrorArgumentInfoNull"),
                                                Localizer.GetString("ExceptionErrorSerializationInfoNull"));
            Initialize();
        }

        /// <summary>
        /// No message is passed on, so the base Exception supplies its default Message text and the
        /// reason code alone describes the failure.
        /// </summary>
        public GenioException(GenioErrorReason errorReason)
        {
            _errorReason = errorReason;
            Initialize();
        }

        public GenioException(String message, GenioErrorReason errorReason) : base(message)
        {
            _errorReason = errorReason;
            Initialize();
        }

        public GenioException(String message, Exception innerException, GenioErrorReason errorReason)
            : base(message, innerException)
        {
            _errorReason = errorReason;
            Initialize();
        }

        /// <summary>
        /// The reason comes from the caller's argument; it is not read from info.
        /// </summary>
        protected GenioException(SerializationInfo info, StreamingContext context, GenioErrorReason errorReason)
            : base(info, context)
        {
            if (info == null)
                throw new ArgumentNullException(Localizer.GetString("ExceptionErrorArgumentInfoNull"),
                                                Localizer.GetString("ExceptionErrorSerializationInfoNull"));
            _errorReason = errorReason;

            Initialize();
        }


        /// <summary>
        /// The line number is stored as given, with no range check.
        /// </summary>
        public GenioException(GenioErrorReason errorReason, long lineNumber)
        {
            LineNumber = lineNumber;
            _errorReason = errorReason;
            Initialize();
        }

        public GenioException(String message, GenioErrorReason errorReason, long lineNumber) : base(message)
        {
            LineNumber = lineNumber;
            _errorReason = errorReason;
            Initialize();
        }

        public GenioException(String message, Exception innerException, GenioErrorReason errorReason, long lineNumber)
            : base(message, innerException)
        {
            LineNumber = lineNumber;
            _errorReason = errorReason;
            Initialize();
        }

        protected GenioException(SerializationInfo info, StreamingContext context, GenioErrorReason errorReason, long lineNumber)
            : base(info, context)
        {
            if (info == null)
                throw new ArgumentNullException(Localizer.GetString("ExceptionErrorArgumentInfoNull"),
                                                Localizer.GetString("ExceptionErrorSerializationInfoNull"));
            LineNumber = lineNumber;
            _errorReason = errorReason;

            Initialize();
        }



        public GenioException(GenioErrorReason errorReason, IGenioOption genioOption)
        {
            _errorReason = errorReason;
            GenioOption = genioOption;
            Initialize();
        }

        public GenioException(String message, GenioErrorReason errorReason, IGenioOption genioOption)
            : base(message)
        {
            _errorReason = errorReason;
            GenioOption = genioOption;
            Initialize();
        }

        public GenioException(String message, Exception innerException, GenioErrorReason errorReason, IGenioOption genioOption)
            : base(message, innerException)
        {
            _errorReason = errorReason;
            GenioOption = genioOption;
            Initialize();
        }

        protected GenioException(SerializationInfo info, StreamingContext context, GenioErrorReason errorReason, IGenioOption genioOption)
            : base(info, context)
        {
            if (info == null)
                throw new ArgumentNullException(Localizer.GetString("ExceptionErrorArgumentInfoNull"),
                                                Localizer.GetString("ExceptionErrorSerializationInfoNull"));
            _errorReason = errorReason;
            GenioOption = genioOption;
            Initialize();
        }



        public GenioException(GenioErrorReason errorReason, GenioModel model)
        {
            Model = model;
            _errorReason = errorReason;
            Initialize();
        }

        public GenioException(String message, GenioErrorReason errorReason, GenioModel model) : base(message)
        {
            Model = model;
            _errorReason = errorReason;
            Initialize();
        }

        public GenioException(String message, Exception innerException, GenioErrorReason errorReason, GenioModel model)
            : base(message, innerException)
        {
            Model = model;
            _errorReason = errorReason;
            Initialize();
        }

        protected GenioException(SerializationInfo info, StreamingContext context, GenioErrorReason errorReason, GenioModel model)
            : base(info, context)
        {
            if (info == null)
                throw new ArgumentNullException(Localizer.GetString("ExceptionErrorArgumentInfoNull"),
                                                Localizer.GetString("ExceptionErrorSerializationInfoNull"));
            Model = model;
            _errorReason = errorReason;

            Initialize();
        }



        public GenioException(GenioErrorReason errorReason, GenioElement element)
        {
            Element = element;
            _errorReason = errorReason;
            Initialize();
        }

        public GenioException(String message, GenioErrorReason errorReason, GenioElement element) : base(message)
        {
            Element = element;
            _errorReason = errorReason;
            Initialize();
        }

        public GenioException(String message, Exception innerException, GenioErrorReason errorReason, GenioElement element)
            : base(message, innerException)
        {
            Element = element;
            _errorReason = errorReason;
            Initialize();
        }

        protected GenioException(SerializationInfo info, StreamingContext context, GenioErrorReason errorReason, GenioElement element)
            : base(info, context)
        {
            if (info == null)
                throw new ArgumentNullException(Localizer.GetString("ExceptionErrorArgumentInfoNull"),
                                                Localizer.GetString("ExceptionErrorSerializationInfoNull"));
            Element = element;
            _errorReason = errorReason;

            Initialize();
        }
        #endregion

        #region Class Methods
        /// <summary>
        /// Fills CallingAssembly from Assembly.GetCallingAssembly, which reports the assembly of
        /// the method that called Initialize. Neither catch lets the lookup fail the constructor. A
        /// SecurityException stores the localized permission-denied text, and any other exception
        /// stores the information-access text.
        /// </summary>
        private void Initialize()
        {
            try
            {
                CallingAssembly = Assembly.GetCallingAssembly().FullName;
            }
            catch (System.Security.SecurityException)
            {
                CallingAssembly = Localizer.GetString("ExceptionErrorPermissionDenied");
            }
            catch
            {
                CallingAssembly = Localizer.GetString("ExceptionErrorInformationAccess");
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Starts from the base text and adds a blank line, then one line for the reason and one
        /// for the stored assembly name. These additions are skipped only when the base text is
        /// empty.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder(128);

            sb.Append(base.ToString());

            if (sb.Length > 0)
            {
                sb.Append(Environment.NewLine + Environment.NewLine);
                // ErrorReason is joined by string concatenation, so its string form appears in the
                // output.
                sb.Append("Exception Reason : " + ErrorReason + Environment.NewLine);
                sb.Append("Assembly Name : " + CallingAssembly + Environment.NewLine);
            }

            return sb.ToString();
        }
        #endregion

        #region Serialisation Members
        /// <summary>
        /// The demand requires callers to hold the serialization-formatter permission before the
        /// exception's data can be written out.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only CallingAssembly is added here, under the key callingAssembly. A null info skips
            // this step and goes on to the base method, which throws ArgumentNullException for it.
            if (info != null) info.AddValue("callingAssembly", CallingAssembly);
            base.GetObjectData(info, context);
        }
        #endregion
    }
}

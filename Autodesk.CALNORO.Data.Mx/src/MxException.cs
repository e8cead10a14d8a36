/*
 * Exception type for the Mx data assembly. It carries an MxErrorReason and, depending on the
 * constructor, the MxModel or MxElement involved. Every constructor ends by calling Initialize,
 * which stores the full name from Assembly.GetCallingAssembly in CallingAssembly. ToString appends
 * the reason and that name to the standard exception text, and GetObjectData writes
 * CallingAssembly into serialized data.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;
using System.Reflection;

namespace Autodesk.CALNORO.Data.Mx
{
    /// <summary>
    /// Exceptions meant to be thrown by the Mx data assembly.
    /// </summary>
    [Serializable]
    public class MxException : Exception
    {

        #region Local Instances

        /// <summary>
        /// Gets the calling assembly name.
        /// </summary>
        public string CallingAssembly { get; private set; }

        /// <summary>
        /// Gets or sets the custom error defined association as to what caused the exception.
        /// </summary>
        private MxErrorReason _errorReason;
        /// <summary>
        /// Stays at MxErrorReason.Unknown (0) when a constructor without a reason argument is used.
        /// </summary>
        public MxErrorReason ErrorReason
        {
            get { return _errorReason; }
            set { _errorReason = value; }
        }

        /// <summary>
        /// Gets or sets the MxModel object associated with the exception.
        /// </summary>
        public MxModel Model { get; set; }

        /// <summary>
        /// Gets or sets the MxElement object associated with the exception.
        /// </summary>
        public MxElement Element { get; set; }
        #endregion

        #region Constructors
        public MxException() : base()
        {
            Initialize();
        }

        public MxException(String message) : base(message)
        {
            Initialize();
        }

        public MxException(String message, Exception innerException)
            : base(message, innerException)
        {
            Initialize();
        }

        /// <summary>
        /// Restores only what the base constructor reads; CallingAssembly comes from Initialize,
        /// and ErrorReason, Model and Element keep their defaults.
        /// </summary>
        protected MxException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            Initialize();
        }

        public MxException(String message, MxErrorReason errorReason) : base(message)
        {
            _errorReason = errorReason;
            Initialize();
        }

        public MxException(String message, Exception innerException, MxErrorReason errorReason)
            : base(message, innerException)
        {
            _errorReason = errorReason;
            Initialize();
        }

        /// <summary>
        /// Only the model is attached; Element stays null.
        /// </summary>
        public MxException(String message, MxErrorReason errorReason, MxModel model) : base(message)
        {
            Model = model;
            _errorReason = errorReason;
            Initialize();
        }

        /// <summary>
        /// Only the element is attached; Model stays null.
        /// </summary>
        public MxException(String message, MxErrorReason errorReason, MxElement element) : base(message)
        {
            Element = element;
            _errorReason = errorReason;
            Initialize();
        }
        #endregion

        #region Class Methods
        /// <summary>
        /// Shared by all constructors, so CallingAssembly is never null after construction; if the
        /// lookup fails, it holds an empty string.
        /// </summary>
        private void Initialize()
        {
            // Records the assembly that called Initialize; any failure leaves it empty.
            try
            {
                CallingAssembly = Assembly.GetCallingAssembly().FullName;
            }
            catch
            {
                CallingAssembly = string.Empty;
            }
        }
        #endregion

        #region Public Methods
        public override string ToString()
        {
            var sb = new StringBuilder(128);

            sb.Append(base.ToString());

            // The reason and assembly lines are added only after non-empty base text, set off by a
            // blank line, e.g. "Exception Reason : MxReader".
            if (sb.Length > 0)
            {
                sb.Append(Environment.NewLine + Environment.NewLine);
                sb.Append("Exception Reason : " + ErrorReason + Environment.NewLine);
                sb.Append("Assembly Name : " + CallingAssembly + Environment.NewLine);
            }

            return sb.ToString();
        }
        #endregion

        #region Serialisation Members
        /// <summary>
        /// Adds callingAssembly to the base exception fields; ErrorReason, Model and Element are
        /// not written.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // A null info skips the extra value and is passed on to the base method unchanged.
            if (info != null) info.AddValue("callingAssembly", CallingAssembly);
            base.GetObjectData(info, context);
        }
        #endregion
    }
}

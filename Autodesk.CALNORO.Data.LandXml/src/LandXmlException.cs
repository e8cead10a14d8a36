/*
 * Defines the library's exception type, which adds a categorized error reason and the name of the
 * calling assembly to the standard exception data. Every constructor sets ErrorReason, defaulting
 * to Unknown when none is given, and then calls Initialize to capture the assembly name. ToString
 * appends both values after the standard exception text, and GetObjectData writes the assembly
 * name into serialization data alongside the base fields.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Text;

namespace Autodesk.CALNORO.Data.LandXml
{
    [Serializable]
    public class LandXmlException : Exception
    {
        /// <summary>
        /// Filled by Initialize at construction; holds either an assembly full name or a fallback
        /// message text looked up through Localizer.
        /// </summary>
        public string CallingAssembly { get; private set; }
        /// <summary>
        /// Can be reassigned after construction; constructors without a reason argument leave it as
        /// Unknown.
        /// </summary>
        public LandXmlErrorReason ErrorReason { get; set; }

        #region Constructors / Destructors

        public LandXmlException()
        {
            ErrorReason = LandXmlErrorReason.Unknown;
            Initialize();
        }

        public LandXmlException(string message)
            : base(message)
        {
            ErrorReason = LandXmlErrorReason.Unknown;
            Initialize();
        }

        public LandXmlException(string message, Exception innerException)
            : base(message, innerException)
        {
            ErrorReason = LandXmlErrorReason.Unknown;
            Initialize();
        }

        /// <summary>
        ///     Used for de-serialization
        /// </summary>
        protected LandXmlException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ErrorReason = LandXmlErrorReason.Unknown;
            if (info == null)
            {
                throw new ArgumentNullException(
                    Localizer.GetString("ExceptionErrorArgumentInfoNull"),
                    Localizer.GetString("ExceptionErrorSerializationInfoNull"));
            }

            Initialize();
        }

        public LandXmlException(LandXmlErrorReason errorReason)
        {
            ErrorReason = errorReason;
            Initialize();
        }

        public LandXmlException(string message, LandXmlErrorReason errorReason)
            : base(message)
        {
            ErrorReason = errorReason;
            Initialize();
        }

        public LandXmlException(string message, Exception innerException, LandXmlErrorReason errorReason)
            : base(message, innerException)
        {
            ErrorReason = errorReason;
            Initialize();
        }

        /// <summary>
        ///     Used for de-serialization
        /// </summary>
        protected LandXmlException(SerializationInfo info, StreamingContext context, LandXmlErrorReason errorReason)
            : base(info, context)
        {
            ErrorReason = LandXmlErrorReason.Unknown;
            if (info == null)
            {
                throw new ArgumentNullException(
                    Localizer.GetString("ExceptionErrorArgumentInfoNull"),
                    Localizer.GetString("ExceptionErrorSerializationInfoNull"));
            }

            ErrorReason = errorReason;
            Initialize();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Records the result of Assembly.GetCallingAssembly. A SecurityException yields the
        /// permission-denied text and any other failure yields the information-access text, so a
        /// failed lookup becomes text instead of propagating out of the constructor.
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
        /// Appends a blank line, then a reason line and an assembly line, to the base text. For
        /// example, reason Unknown adds "Exception Reason : Unknown" followed by "Assembly Name : "
        /// and the captured name. The base text includes at least the type name, so in practice the
        /// block is appended.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder(128);
            builder.Append(base.ToString());

            if (builder.Length > 0)
            {
                builder.Append(Environment.NewLine + Environment.NewLine);
                builder.Append("Exception Reason : " + ErrorReason + Environment.NewLine);
                builder.Append("Assembly Name : " + CallingAssembly + Environment.NewLine);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Stores CallingAssembly under the key callingAssembly ahead of the base fields; a null
        /// info skips that step and is passed on to the base method unchanged.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info != null)
            {
                info.AddValue("callingAssembly", CallingAssembly);
            }

            base.GetObjectData(info, context);
        }

        #endregion
    }
}

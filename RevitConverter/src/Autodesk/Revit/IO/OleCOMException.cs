using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.IO
{
    /// <summary>
    /// This Structured Document COM Exception carries more information.
    /// </summary>
    public class OleCOMException : COMException
    {
        /// <summary>
        /// File or Storage or Stream's name
        /// </summary>
        public String Name = String.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public OleCOMException(string name, COMException comException)
            : base(comException.Message, comException)
        {
            // Name holds the file, storage or stream that failed; the COM error stays as
            // InnerException.
            Name = name;
        }

        public OleCOMException(string name, string message, COMException comException)
            : base(message + " : " + comException.Message, comException)
        {
            Name = name;
        }

        /// <summary>
        /// Error Code
        /// </summary>
        public override int ErrorCode
        {
            get
            {
                // The HRESULT comes from the wrapped COMException, so the code given to the base
                // constructor plays no part.
                return ((COMException)InnerException).ErrorCode;
            }
        }

        public override string Message
        {
            get
            {
                // Adds the name and HRESULT to the message, for example "Failed to open stream. :
                // ... ; Name : BasicFileInfo; Error Code : -2147287038".
                return string.Format("{0} ; Name : {1}; Error Code : {2}", base.Message, Name, ErrorCode);
            }
        }
    }
}

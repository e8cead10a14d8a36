using System;
using System.IO;
using System.Text;

namespace ObreRel.Core.Extensions
{
    /// <summary>
    /// Utility for Getting file creation and modification date/time with default to
    /// Local time or Utc time
    /// </summary>
    public class FileUtils
    {
        /// <summary>
        /// Get a files Creation Local date and time.
        /// </summary>
        /// <param name="path">The path including filename of the file.</param>
        /// <returns>
        /// String containing the Date and Time for the file passed.
        /// </returns>
        public static string GetFileCreationTime (string path)
        {
            // Local time is the default. Callers that compare stamps across machines or time zones
            // should pass true and get UTC.
            return GetFileCreationTime(path, false);
        }

        /// <summary>
        /// Get a files Creation date and time.
        /// </summary>
        /// <param name="path">The path including filename of the file.</param>
        /// <param name="asUtc">if set to <c>true</c> return Utc time.</param>
        /// <returns>
        /// String containing the Date and Time for the file passed.
        /// </returns>
        public static string GetFileCreationTime (string path, bool asUtc)
        {
            // A null or empty path gives null, not an exception, so callers must check the result
            // for null.
            if (string.IsNullOrEmpty(path)) {
                return null;
            }

            // A missing file also gives null. An invalid path string still throws from the
            // FileInfo constructor.
            FileInfo fi = new FileInfo(path);
            if (fi.Exists == false) {
                return null;
            }

            DateTime timeStamp;
            if (asUtc == true) {
                timeStamp = fi.CreationTimeUtc;
            } else {
                timeStamp = fi.CreationTime;
            }

            StringBuilder sb = new StringBuilder();
            // Fields are day, month, year, hour, minute, second, then three empty trailing fields.
            // Nothing is zero padded, so 9:05:07 is written as "9$5$7".
            sb.AppendFormat("{0}${1}${2}${3}${4}${5}$$$",
                timeStamp.Day, timeStamp.Month, timeStamp.Year, timeStamp.Hour, timeStamp.Minute, timeStamp.Second);

            return sb.ToString();
        }

        /// <summary>
        /// Get a files last modification Local date and time.
        /// </summary>
        /// <param name="path">The path including filename of the file.</param>
        /// <returns>
        /// String containing the Date and Time for the file passed.
        /// </returns>
        public static string GetFileLastWriteTime (string path)
        {
            return GetFileLastWriteTime(path, false);
        }

        /// <summary>
        /// Get a files last modification date and time.
        /// </summary>
        /// <param name="path">The path including filename of the file.</param>
        /// <param name="asUtc">if set to <c>true</c> return Utc time.</param>
        /// <returns>
        /// String containing the Date and Time for the file passed.
        /// </returns>
        public static string GetFileLastWriteTime (string path, bool asUtc)
        {
            // A null or empty path gives null, not an exception.
            if (string.IsNullOrEmpty(path)) {
                return null;
            }

            FileInfo fi = new FileInfo(path);
            // A missing file gives null rather than a default timestamp.
            if (fi.Exists == false) {
                return null;
            }

            DateTime timeStamp;
            if (asUtc == true) {
                timeStamp = fi.LastWriteTimeUtc;
            } else {
                timeStamp = fi.LastWriteTime;
            }

            StringBuilder sb = new StringBuilder();
            // This uses the same layout as the creation time string, so both can be parsed the
            // same way. An example is "D$M$YYYY$h$m$s$$$".
            sb.AppendFormat("{0}${1}${2}${3}${4}${5}$$$",
                timeStamp.Day, timeStamp.Month, timeStamp.Year, timeStamp.Hour, timeStamp.Minute, timeStamp.Second);

            return sb.ToString();
        }
    }
}

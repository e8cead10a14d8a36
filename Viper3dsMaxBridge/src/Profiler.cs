using System.Diagnostics;
using System.IO;

namespace Viper3dsMaxBridge
{
    /// <summary>
    /// Graph evaluation profiler.
    /// </summary>
    public static class Profiler
    {
        /// <summary>
        /// Holds objects to be used for thread synchronization.
        /// </summary>
        static readonly object lockObject = new object();

        /// <summary>
        /// A stopwatch needed for timestamps in the log.
        /// </summary>
        static Stopwatch sw = new Stopwatch();

        /// <summary>
        /// TextWriter for writing the profiling output to.
        /// </summary>
        public static TextWriter LogWriter;


        /// <summary>
        /// True if profiling is on. false otherwise.
        /// </summary>
        public static bool IsProfiling
        {
            // Profiling is on exactly while the stopwatch runs, so starting and stopping the
            // stopwatch is what turns profiling on and off.
            get { return sw.IsRunning; }
        }

        /// <summary>
        /// Turn on profiling and start writing to the log file
        /// with a default name.
        /// </summary>
        public static void TurnOnProfiling()
        {
            TurnOnProfiling(Path.Combine(Path.GetTempPath(), "mcg.profile.log"));
        }

        /// <summary>
        /// Turn on profiling, writing to a specific log file.
        /// </summary>
        /// <param name="fileName">Profiling log file name.</param>
        public static void TurnOnProfiling(string fileName)
        {
            // If we're already profiling, turn off profiling
            // and restart it.
            if (IsProfiling)
                TurnOffProfiling();

            // Restarting first closes any open writer before a new one is made, so two log files
            // are never held open at once.
            lock (lockObject)
            {
                // File.OpenWrite overwrites from the start without truncating, so a shorter new
                // log can leave old bytes at the end of the file. The stopwatch starts only once
                // the log is open, so a log that cannot be opened leaves profiling off.
                LogWriter = new StreamWriter(File.OpenWrite(fileName));
                sw.Start();
            }

            TimeStamp("Profiling started");
        }

        /// <summary>
        /// Turn off profiling.
        /// </summary>
        public static void TurnOffProfiling()
        {
            if (!IsProfiling)
                return;

            // The stop message is written before the writer is closed, while IsProfiling is still
            // true; after the lock it would be dropped.
            TimeStamp("Profiling stopped");

            lock (lockObject)
            {
                LogWriter.Flush();
                LogWriter.Close();
                LogWriter.Dispose();
                LogWriter = null;
                sw.Stop();
            }
        }

        /// <summary>
        /// Log a timestamp along with the given message.
        /// </summary>
        /// <param name="msg">Message to log.</param>
        public static void TimeStamp(string msg)
        {
            if (!IsProfiling) return;

            lock (lockObject)
            {
                // Checked again inside the lock because profiling may have been turned off between
                // the unlocked test and taking the lock.
                if (LogWriter == null || (!IsProfiling))
                    return;

                // Each line is the elapsed time in parentheses, a tab, then the message, for
                // example "(00:00:01.2500000)\tProfiling started".
                LogWriter.WriteLine(@"({0}) " + '\t' + @"{1}", sw.Elapsed, msg);
            }
        }
    }
}

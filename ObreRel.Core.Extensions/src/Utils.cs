namespace ObreRel.Core.Extensions
{
    using System;

    /// <summary>
    /// Various Utilities.
    /// </summary>
    public sealed class Utils
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Utils"/> class.
        /// </summary>
        private Utils()
        {
        }

        /// <summary>
        /// Get the DateTime as string.
        /// </summary>
        /// <returns>time as string</returns>
        public static string GetTime()
        {
            // Local time is the default.
            return GetTime(false);
        }

        /// <summary>
        /// Get the DateTime as string.
        /// </summary>
        /// <param name="asUtc">Time as Utc if True, else local time</param>
        /// <returns>time as string</returns>
        public static string GetTime(bool asUtc)
        {
            DateTime dt;

            if (asUtc == true)
            {
                // The Kind of UtcNow is Utc, so IsDaylightSavingTime below always reports 0 for
                // UTC.
                dt = DateTime.UtcNow;
            }
            else
            {
                dt = DateTime.Now;
            }

            // This gives 0 for Sunday through 6 for Saturday.
            int dow = 0;
            switch (dt.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    dow = 0;
                    break;
                case DayOfWeek.Monday:
                    dow = 1;
                    break;
                case DayOfWeek.Tuesday:
                    dow = 2;
                    break;
                case DayOfWeek.Wednesday:
                    dow = 3;
                    break;
                case DayOfWeek.Thursday:
                    dow = 4;
                    break;
                case DayOfWeek.Friday:
                    dow = 5;
                    break;
                case DayOfWeek.Saturday:
                    dow = 6;
                    break;
            }

            int isDST = 0;
            if (dt.IsDaylightSavingTime() == true) {
                isDST = 1;
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // This has nine fields: day, month, year, hour, minute, second, day of week,
            // zero-based day of year (0 to 365), and 1 or 0 for DST. No field is zero padded.
            sb.AppendFormat("{0}${1}${2}${3}${4}${5}${6}${7}${8}",
                dt.Day, dt.Month, dt.Year, dt.Hour, dt.Minute, dt.Second, dow, dt.DayOfYear - 1, isDST);

            return sb.ToString();
        }
    }
}

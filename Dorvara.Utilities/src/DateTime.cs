/*
 * Static helpers for calendar arithmetic on System.DateTime: converting to and from epoch seconds,
 * snapping a moment to the start or end of its day, week or month, and building English-style
 * labels for a day, week or month relative to another date. The end-of-week helpers treat Sunday
 * as the last day by mapping its DayOfWeek value 0 to 7, while GetFirstSecondOfTheWeek takes the
 * start day as a parameter. The label methods rely on SubtractWeek, which defines a week as an end
 * date plus the six days before it. The 1970 reference dates are built with Kind Unspecified.
 */
using System;
 
namespace Dorvara.Utilities
{
	[CLSCompliant(false)]
	public static class DateTime
	{
		/// <summary>
		/// Counts Friday from 22:00, all of Saturday, and Sunday through 22:59, because the Sunday
		/// test is Hour &lt;= 22; every other moment returns false.
		/// </summary>
		public static bool IsWeekend(System.DateTime time)
		{
			return time.DayOfWeek == DayOfWeek.Friday && time.Hour >= 22 ||
				time.DayOfWeek == DayOfWeek.Saturday ||
				time.DayOfWeek == DayOfWeek.Sunday && time.Hour <= 22;
		}
 
		/// <summary>
		/// Whole seconds since 1970-01-01 00:00; the cast drops the fraction, so 00:00:01.9 on that
		/// day gives 1.
		/// </summary>
		public static ulong ToEpochTime(System.DateTime dateTime)
		{
			var date = new System.DateTime(1970, 1, 1);
			var timeSpan = dateTime.Subtract(date);
			ulong result = (ulong) timeSpan.TotalSeconds;
			return result;
		}
 
		/// <summary>
		/// Inverse of ToEpochTime for whole seconds; the value is cast to int before the TimeSpan
		/// is built, so the round trip holds for counts that fit in an int.
		/// </summary>
		public static System.DateTime FromEpochTime(ulong time)
		{
			var date = new System.DateTime(1970, 1, 1);
			date += new TimeSpan(0, 0, (int) time);
			return date;
		}
 
		/// <summary>
		/// Zero-based number of whole intervals from dateStart to date, computed on whole epoch
		/// seconds: start 00:00, date 01:30 and a one-hour interval give 5400 / 3600 = 1.
		/// </summary>
		public static ulong IndexOfDate(System.DateTime dateStart, System.DateTime date, TimeSpan interval)
		{
			ulong start = ToEpochTime(dateStart);
			ulong current = ToEpochTime(date);
			ulong step = (ulong) interval.TotalSeconds;
			ulong result = (current - start) / step;
			return result;
		}
 
		/// <summary>
		/// Moves the clock to 23:59:59 on the same day but keeps the milliseconds, so 10:15:30.250
		/// becomes 23:59:59.250.
		/// </summary>
		public static System.DateTime GetLastSecondOfTheDay(System.DateTime date)
		{
			var result = date.AddHours(23 - date.Hour);
			result = result.AddMinutes(59 - date.Minute);
			result = result.AddSeconds(59 - date.Second);
			return result;
		}
 
		/// <summary>
		/// Rebuilding from year, month and day drops the time of day, the milliseconds and the
		/// Kind.
		/// </summary>
		public static System.DateTime GetFirstSecondOfTheDay(System.DateTime date)
		{
			var result = new System.DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
			return result;
		}
 
		/// <summary>
		/// Adds the days up to Sunday, which is counted as day 7, so Monday gets 6 days and Sunday
		/// gets 0; the time is 23:59:59 as set by GetLastSecondOfTheDay.
		/// </summary>
		public static System.DateTime GetLastSecondOfTheWeek(System.DateTime date)
		{
			var result = GetLastSecondOfTheDay(date);
			result = result.AddDays(7 - ((date.DayOfWeek == DayOfWeek.Sunday) ? 7 : (int)date.DayOfWeek));
			return result;
		}
 
		public static System.DateTime GetFirstSecondOfTheWeek(System.DateTime date, DayOfWeek weekStartDay = DayOfWeek.Monday)
		{
			// Offset to the latest weekStartDay on or before date: Wednesday (3) with a Monday (1)
			// start gives -2, while Sunday (0) gives +1, which the next step turns into -6, the
			// Monday before.
			int daysToAdd = -(int)date.DayOfWeek + (int)weekStartDay;
			if (daysToAdd > 0)
				daysToAdd -= 7;
 
			var result = GetFirstSecondOfTheDay(date);
			result = result.AddDays(daysToAdd);
 
			return result;
		}
 
		/// <summary>
		/// Snaps to midnight and then steps back Day - 1 days, so the 17th goes back 16 days to the
		/// 1st.
		/// </summary>
		public static System.DateTime GetFirstSecondOfTheMonth(System.DateTime date)
		{
			var result = GetFirstSecondOfTheDay(date);
			result = result.AddDays(-date.Day + 1);
			return result;
		}
 
		/// <summary>
		/// Only the month name comes from culture; the "Month Day" order and the ", Year" suffix
		/// are fixed, and the year is shown only when it differs from relativeDate's year.
		/// </summary>
		public static string GetLiteralDay(System.DateTime date, System.DateTime relativeDate, System.Globalization.CultureInfo culture)
		{
			if (date.Year == relativeDate.Year)
			{
				return string.Format("{0} {1}", culture.DateTimeFormat.GetMonthName(date.Month), date.Day);
			}
			else
			{
				return string.Format("{0} {1}, {2}", culture.DateTimeFormat.GetMonthName(date.Month), date.Day, date.Year);
			}
		}
 
		/// <summary>
		/// Labels the seven-day span ending at endDate, for example "March 2-8" or "March 30 -
		/// April 5", with a "This Week " prefix when relativeDate lies inside the span and ", Year"
		/// when endDate's year differs from relativeDate's.
		/// </summary>
		public static string GetLiteralWeek(System.DateTime endDate, System.DateTime relativeDate, System.Globalization.CultureInfo culture)
		{
			var startDate = SubtractWeek(endDate);
 
			var result = new System.Text.StringBuilder();
			if (relativeDate >= startDate && relativeDate <= endDate)
				result.Append("This Week ");
			if (startDate.Month == endDate.Month)
			{
				result.Append(string.Format("{0} {1}-{2}", culture.DateTimeFormat.GetMonthName(startDate.Month), startDate.Day, endDate.Day));
			}
			else
			{
				result.Append(string.Format("{0} {1} - {2} {3}",
					culture.DateTimeFormat.GetMonthName(startDate.Month),
					startDate.Day,
					culture.DateTimeFormat.GetMonthName(endDate.Month),
					endDate.Day));
			}
 
			if (endDate.Year != relativeDate.Year)
			{
				result.Append(", ");
				result.Append(endDate.Year);
			}
 
			return result.ToString();
		}
 
		/// <summary>
		/// Returns "This Month (name)" for the same month and year, the bare month name for another
		/// month of the same year, and "name year" otherwise.
		/// </summary>
		public static string GetLiteralMonth(System.DateTime endDate, System.DateTime relativeDate, System.Globalization.CultureInfo culture)
		{
			var month = culture.DateTimeFormat.GetMonthName(endDate.Month);
			if (relativeDate.Month == endDate.Month && relativeDate.Year == endDate.Year)
			{
				return string.Format("This Month ({0})", month);
			}
			else
			{
				if (relativeDate.Year == endDate.Year)
				{
					return string.Format("{0}", month);
				}
				else
				{
					return string.Format("{0} {1}", month, endDate.Year);
				}
			}
		}
 
		/// <summary>
		/// Goes back six days and clears the hour and minute but keeps seconds and milliseconds, so
		/// the result and the input together span seven calendar days.
		/// </summary>
		public static System.DateTime SubtractWeek(System.DateTime date)
		{
			var result = date.AddDays(-6);
			result = result.AddHours(-date.Hour);
			result = result.AddMinutes(-date.Minute);
			return result;
		}
 
		/// <summary>
		/// The end of the week (Sunday, same time of day) minus six days gives that week's Monday
		/// with the hour and minute cleared.
		/// </summary>
		public static System.DateTime GetStartOfWeek(System.DateTime date)
		{
			var result = SubtractWeek(GetEndOfWeek(date));
			return result;
		}
 
		/// <summary>
		/// Uses the same Sunday offset as GetLastSecondOfTheWeek but keeps the input's time of day.
		/// </summary>
		public static System.DateTime GetEndOfWeek(System.DateTime date)
		{
			var result = date.AddDays(7 - ((date.DayOfWeek == DayOfWeek.Sunday) ? 7 : (int)date.DayOfWeek));
			return result;
		}
	}
}

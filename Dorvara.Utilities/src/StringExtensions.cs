/*
 * String and byte helpers: random codes, salted password hashing, folding a SHA-1 digest into an
 * int, relative-time text, file-name cleanup, line splitting and indentation, and writing and
 * reading hex dumps. The SHA-1 overloads turn chars and bytes into a stream and hash it with a
 * single shared SHA1Managed instance under a lock. Indent builds on ReadLines, and ReadHexDump
 * accepts ToHexDump's output because it skips the spaces and line breaks that ToHexDump inserts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;
using Dorvara.Annotations;
using Dorvara.Utilities.Collections;
 
namespace Dorvara.Utilities
{
	public static class StringExtensions
	{
		/// <summary>
		/// Shared by every call to GenerateRandomString.
		/// </summary>
		static readonly Random RandomGenerator = new Random();
		/// <summary>
		/// Every SHA1Hash call uses this one instance, and the lock in the stream overload
		/// serializes the hashing.
		/// </summary>
		static readonly SHA1Managed Sha1 = new SHA1Managed();
 
		public static string GenerateRandomString(int length)
		{
			var result = new StringBuilder();
			char ch = (char) 0;
			for (int i = 0; i < length; ++i)
			{
				// Values 0 and 1 pick a letter and 2 picks a digit, so about two thirds of the
				// characters are A-Z and one third are 0-9.
				switch (RandomGenerator.Next(0, 3))
				{
					case 0:
					case 1:
						ch = (char) RandomGenerator.Next('A', 'Z' + 1);
						break;
					case 2:
						ch = (char) RandomGenerator.Next('0', '9' + 1);
						break;
				}
				result.Append(ch);
			}
			return result.ToString();
		}
 
		/// <summary>
		/// Wraps the input in fixed literal strings, inserting one after the first two characters,
		/// then hashes with MD5 twice, the second time over the hex text of the first hash; an
		/// input shorter than two characters makes Substring throw.
		/// </summary>
		public static string Hash(string pwd)
		{
			pwd = "SALT_PREFIX" + pwd.Substring(0, 2) + "SALT_MIDDLE" + pwd.Substring(2, pwd.Length - 2) + "SALT_SUFFIX";
			pwd = FormsAuthentication.HashPasswordForStoringInConfigFile(pwd, "MD5");
			string hash = FormsAuthentication.HashPasswordForStoringInConfigFile(pwd, "MD5");
			return hash;
		}
 
		/// <summary>
		/// Keeps only the low byte of each char, so characters above 255 give the same bytes as
		/// lower ones.
		/// </summary>
		public static int SHA1Hash(IEnumerable<char> value)
		{
			return SHA1Hash(
				value.Select(
					c =>
					{
						byte b = (byte) c;
						return b;
					}
					)
				);
		}

		
		/// <summary>
		/// EnumerableByteStream wraps the sequence so that it can be passed to the stream overload.
		/// </summary>
		public static int SHA1Hash([NotNull] IEnumerable<byte> value)
		{
			return SHA1Hash(new EnumerableByteStream(value));
		}
 
		public static int SHA1Hash([NotNull] Stream stream)
		{
			byte[] hash;
			lock (Sha1)
				hash = Sha1.ComputeHash(stream);
			// Folds the 20-byte digest into 32 bits by XORing byte i into byte position i % 4, so
			// digest bytes 0, 4, 8, 12 and 16 all land in the lowest byte.
			int result = 0;
			for (int i = 0; i < hash.Length; ++i)
				result ^= hash[i] << ((i % sizeof(int)) * 8);
			return result;
		}
 
		public static string NewlineToHtmlLineBreaks(string str)
		{
			// A null input returns null; only \n is replaced, so a \r before it stays in the text.
			return str?.Replace("\n", "<br/>");
		}
 
		/// <summary>
		/// Describes how far date1 lies before date2: two days or more prints the date, with the
		/// year only if the years differ; over 24 hours rounds to days (1.4 gives "1 day", 1.6
		/// gives "2 days"); over 60 minutes rounds to hours; over 60 seconds uses the minute
		/// component; anything shorter, including any negative span, gives "Less than a minute
		/// ago".
		/// </summary>
		public static string LiteralDateDifference(System.DateTime date1, System.DateTime date2)
		{
			var timeSpan = (date2 - date1);
			if (timeSpan.TotalDays >= 2)
				return date1.ToString(date1.Year == date2.Year ? "d MMMM" : "d MMMM yyyy");
			if (timeSpan.TotalHours <= 24)
			{
				if (timeSpan.TotalMinutes <= 60)
				{
					if (timeSpan.TotalSeconds <= 60)
					{
						return "Less than a minute ago";
					}
					return timeSpan.Minutes + (timeSpan.Minutes == 1 ? " minute" : " minutes") + " ago";
				}
				int hours = (int) Math.Round(timeSpan.TotalHours);
				return hours + (hours == 1 ? " hour" : " hours") + " ago";
			}
			int days = (int) Math.Round(timeSpan.TotalDays);
			return days + (days == 1 ? " day" : " days") + " ago";
		}
 
		private static readonly HashSet<char> InvalidFileNameChars = new HashSet<char>(Path.GetInvalidFileNameChars());
 
		/// <summary>
		/// Replaces each character that Path rejects in file names with '_', including any
		/// directory separator the platform forbids there; the length is unchanged.
		/// </summary>
		public static string GetValidFilePath(string arbitraryString)
		{
			var builder = new StringBuilder(arbitraryString);
			for (int i = 0; i < builder.Length; ++i)
			{
				if (InvalidFileNameChars.Contains(builder[i]))
					builder[i] = '_';
			}
			return builder.ToString();
		}
 
		/// <summary>
		/// Runs lazily: the StringReader is created on first enumeration and disposed when
		/// enumeration ends or the enumerator is disposed. Lines split at \r, \n or \r\n, and a
		/// trailing line break adds no extra empty line.
		/// </summary>
		[NotNull]
		public static IEnumerable<string> ReadLines([NotNull] this string value)
		{
			using (var reader = new StringReader(value))
			{
				string currentLine = reader.ReadLine();
				while (currentLine != null)
				{
					yield return currentLine;
					currentLine = reader.ReadLine();
				}

			}
		}

		
		/// <summary>
		/// Prefixes each non-empty line with levels tabs and ends every line, the last one
		/// included, with Environment.NewLine, so "a\n\nb" at level 1 gives a tab and a, an empty
		/// line, then a tab and b; levels of zero or less return text unchanged, and empty text
		/// gives an empty string.
		/// </summary>
		[NotNull]
		public static string Indent([NotNull] this string text, int levels)
		{
			if (text == null)
				throw new ArgumentNullException(nameof(text));

			if (levels <= 0)
				return text;

			var buffer = new StringBuilder();
			foreach (var line in text.ReadLines())
			{
				if (line.Length > 0)
				{
					buffer.Append(new string('\t', levels));

					buffer.Append(line);
				}

				buffer.Append(Environment.NewLine);
			}
			return buffer.ToString() ?? 
				throw new SystemException("Indent returned null value");

		}

		/// <summary>
		/// Writes each byte as two uppercase hex digits, optionally separated by spaces, and breaks
		/// the line before any byte that would pass maxColumns; a negative maxColumns means 140,
		/// and zero means no wrapping.
		/// </summary>
		[NotNull]
		public static string ToHexDump([NotNull] this byte[] buffer, int maxColumns = -1, bool spaceBetweenBytes = true)
		{
			if (buffer == null)
				throw new ArgumentNullException(nameof(buffer));

			if (maxColumns < 0)
				maxColumns = 140;

			int expectedSize = buffer.Length * (2 + (spaceBetweenBytes ? 1 : 0)); // Characters per byte
			if (maxColumns > 0)
				expectedSize += buffer.Length / maxColumns; // New lines

			var builder = new StringBuilder(expectedSize);
			int currentWidth = 0;
			foreach (byte b in buffer)
			{
				int separatorLength = (spaceBetweenBytes && currentWidth > 0) ? 1 : 0;
				var current = string.Format("{0,2:X2}", b);
				// With maxColumns 8 and spaces on, "AA BB CC" is 8 wide and the next byte would
				// need 8 + 1 + 2 = 11, so it starts a new line without a leading space.
				if (maxColumns > 0 && currentWidth + separatorLength + current.Length > maxColumns)
				{
					builder.AppendLine();
					currentWidth = 0;
					separatorLength = 0;
				}

				if (separatorLength > 0)
					builder.Append(new string(' ', separatorLength));

				builder.Append(current);
				currentWidth += separatorLength + current.Length;
			}

			return builder.ToString() ??
				throw new SystemException("ToHexDump returned null value");
		}

		/// <summary>
		/// Reads pairs of hex digits in either case and skips whitespace between pairs but not
		/// inside a pair, so "0A ff" gives {0x0A, 0xFF}; any non-hex character inside a pair throws
		/// ArgumentException.
		/// </summary>
		[NotNull]
		public static byte[] ReadHexDump([NotNull] string hexDump)
		{
			if (hexDump == null)
				throw new ArgumentNullException(nameof(hexDump));

            if (hexDump.Length == 0)
			{
				return new byte[0];
			}
			else
			{
				var buffer = new List<byte>(hexDump.Length / 2);

				Func<int, int> skipWhitespace = pos =>
				{
					while (pos < hexDump.Length && char.IsWhiteSpace(hexDump[pos]))
						++pos;

					return pos;
				};

				// The pos + 1 bound makes the loop ignore a lone final digit that has no partner.
				for (int pos = skipWhitespace(0); pos + 1 < hexDump.Length; pos = skipWhitespace(pos + 2))
				{
					int high = HexDigitToNumber(hexDump[pos]);
					int low = HexDigitToNumber(hexDump[pos + 1]);
					if (high < 0 || low < 0)
					{
						throw new ArgumentException(nameof(hexDump));
					}
					else
					{
						buffer.Add((byte) ((high << 4) + low));
					}
				}

				return buffer.ToArray();
			}
		}

		/// <summary>
		/// Returns 0-15 for a hex digit in either case and -1 for any other character, which
		/// ReadHexDump treats as invalid.
		/// </summary>
		private static int HexDigitToNumber(char c)
		{
			if (c >= '0' && c <= '9')
			{
				return (c - '0');
			}
			else
			{
				if (c >= 'a' && c <= 'f')
				{
					return (c - 'a' + 10);
				}
				else
				{
					if (c >= 'A' && c <= 'F')
					{
						return (c - 'A' + 10);
					}
					else
					{
						return -1;
					}
				}
			}
		}

		/// <summary>
		/// Counts overlapping matches by testing StartsWith at every index, so "aaa" holds "aa"
		/// twice, and an empty target matches at every index, giving source's length;
		/// StartsWith(string) uses the current culture's comparison.
		/// </summary>
		public static int GetOccurrenceCount([NotNull] this string source, [NotNull] string target)
		{
			if (target == null)
				throw new ArgumentNullException(nameof(target));

			if (source == null)
				throw new ArgumentNullException(nameof(source));

			return source.Select((c, i) => source.Substring(i)).Count(sub => sub.StartsWith(target));
		}
	}
}

/*
 * Tests the utility library: hex, string and hash helpers, date helpers, an owning list, an
 * enumerable byte stream, search-context parsing, a native struct wrapper and runtime compilation.
 * Each test creates and releases its own temporary folders and unmanaged memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using NUnit.Framework;
using Dorvara.Utilities;
using Dorvara.Utilities.Collections;
using Dorvara.Utilities.Database;
using Dorvara.Utilities.Marshaling;
using Dorvara.Utilities.Runtime;
using Dates = Dorvara.Utilities.DateTime;
using SystemDateTime = System.DateTime;

namespace Dorvara.Utilities.Tests
{
	[TestFixture]
	public class UtilitiesTests
	{
		/// <summary>
		/// With sequential layout, `Name` follows the 4-byte `Id` at offset `IntPtr.Size`. That is
		/// 4 on 32-bit and 8 on 64-bit after alignment, which the field-address check relies on.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct Record
		{
			public int Id;
			public IntPtr Name;
		}

		/// <summary>
		/// `Disposed` records whether the list disposed this item.
		/// </summary>
		private sealed class Item : IDisposable
		{
			public bool Disposed;
			public void Dispose() { Disposed = true; }
		}

		[Test]
		public void StringHelpers()
		{
			byte[] data = { 0x00, 0x1F, 0xA0, 0xFF, 0x42 };
			// With a width of 8, "00 1F A0" fills 8 characters, so a fourth byte would overflow
			// the line and starts the next one.
			string dump = data.ToHexDump(8);
			Assert.AreEqual("00 1F A0" + Environment.NewLine + "FF 42", dump);
			CollectionAssert.AreEqual(data, StringExtensions.ReadHexDump(dump));
			// 'G' is not a hex digit, so reading fails.
			Assert.Throws<ArgumentException>(() => StringExtensions.ReadHexDump("0G"));

			// Each non-empty line gets a tab, the empty line stays empty, and every line ends with
			// a newline.
			Assert.AreEqual("\ta" + Environment.NewLine + Environment.NewLine + "\tb" + Environment.NewLine, "a\n\nb".Indent(1));
			// Overlapping matches count: "aa" occurs at positions 0 and 1 of "aaa".
			Assert.AreEqual(2, "aaa".GetOccurrenceCount("aa"));
			Assert.AreEqual("a<br/>b", StringExtensions.NewlineToHtmlLineBreaks("a\nb"));
			// The bytes 97, 98 and 99 are the ASCII codes of "abc", so both overloads must hash
			// the same input.
			Assert.AreEqual(StringExtensions.SHA1Hash("abc"), StringExtensions.SHA1Hash(new byte[] { 97, 98, 99 }));

			string hash = StringExtensions.Hash("secret");
			Assert.AreEqual(hash, StringExtensions.Hash("secret"));
			Assert.AreNotEqual(hash, StringExtensions.Hash("secreT"));
			// The hash is 32 upper-case hex digits, which is 128 bits.
			StringAssert.IsMatch("^[0-9A-F]{32}$", hash);

			var now = new SystemDateTime(2024, 5, 10, 12, 0, 0);
			Assert.AreEqual("Less than a minute ago", StringExtensions.LiteralDateDifference(now.AddSeconds(-30), now));
			Assert.AreEqual("5 minutes ago", StringExtensions.LiteralDateDifference(now.AddMinutes(-5), now));
			Assert.AreEqual("3 hours ago", StringExtensions.LiteralDateDifference(now.AddHours(-3), now));
		}

		[Test]
		public void DateHelpers()
		{
			var friday = new SystemDateTime(2024, 5, 10, 23, 0, 0);
			Assert.IsTrue(Dates.IsWeekend(friday));
			// At 23:00 the value counts as weekend, but two hours earlier it does not.
			Assert.IsFalse(Dates.IsWeekend(friday.AddHours(-2)));
			Assert.AreEqual(friday, Dates.FromEpochTime(Dates.ToEpochTime(friday)));
			Assert.AreEqual(new SystemDateTime(2024, 5, 10, 23, 59, 59), Dates.GetLastSecondOfTheDay(friday));
			// The expected values put the start of the week on the Monday at midnight and the end
			// on Sunday at 23:59:59.
			Assert.AreEqual(new SystemDateTime(2024, 5, 6), Dates.GetFirstSecondOfTheWeek(friday));
			Assert.AreEqual(new SystemDateTime(2024, 5, 12, 23, 59, 59), Dates.GetLastSecondOfTheWeek(friday));
			Assert.AreEqual(new SystemDateTime(2024, 5, 1), Dates.GetFirstSecondOfTheMonth(friday));
		}

		[Test]
		public void CollectionsOwnTheirItemsAndStreamBytes()
		{
			var first = new Item();
			var second = new Item();
			var list = new AutoDisposeList<Item>(new[] { first, second });
			// Extract removes the matching item and returns it without disposing it, so only
			// `first` is disposed with the list.
			Assert.AreSame(second, list.Extract(i => i == second));
			Assert.Throws<ArgumentOutOfRangeException>(() => list.Extract(5));
			CollectionAssert.AreEqual(new[] { first }, list);
			list.Dispose();
			Assert.IsTrue(first.Disposed);
			Assert.IsFalse(second.Disposed);

			var stream = new EnumerableByteStream(new byte[] { 1, 2, 3 });
			var buffer = new byte[5];
			// Asking for 4 bytes at offset 1 returns only the 3 available. The slots outside the
			// written range stay 0.
			Assert.AreEqual(3, stream.Read(buffer, 1, 4));
			CollectionAssert.AreEqual(new byte[] { 0, 1, 2, 3, 0 }, buffer);
			// Seek returns the new position.
			Assert.AreEqual(0, stream.Seek(0, SeekOrigin.Begin));

			Assert.AreEqual(2, new[] { 5, 6, 7 }.IndexOf(x => x > 6));
		}

		[Test]
		public void ByteStreamTracksPositionAndSeeks()
		{
			var stream = new EnumerableByteStream(new byte[] { 1, 2, 3, 4 });
			var buffer = new byte[2];
			Assert.AreEqual(2, stream.Read(buffer, 0, 2));
			Assert.AreEqual(2, stream.Position);
			// Seeking -3 from the end of 4 bytes lands on position 1.
			Assert.AreEqual(1, stream.Seek(-3, SeekOrigin.End));
			// Reading from position 1 yields the bytes 2 and 3.
			Assert.AreEqual(2, stream.Read(buffer, 0, 2));
			CollectionAssert.AreEqual(new byte[] { 2, 3 }, buffer);
		}

		[Test]
		public void SearchContextParsesFieldSpecifiers()
		{
			// Field specs are comma-separated "alias:field" pairs, and a spec without a colon
			// throws.
			var context = new SearchContext("k", null, 0, 10, 1, "name:title,cat:category_id", "en");
			Assert.AreEqual("category_id", context.Fields["cat"]);
			Assert.AreEqual(string.Empty, context.OrderByField);
			Assert.Throws<ApplicationException>(() => new SearchContext("k", null, 0, 10, 1, "name", "en"));
		}

		[Test]
		public void NativeWrapperReadsAndWritesFields()
		{
			IntPtr name = Marshal.StringToHGlobalAnsi("box");
			try
			{
				using (var wrapper = new NativeWrapper<Record>())
				{
					wrapper.SetField("Id", 42);
					wrapper.SetField("Name", name);
					Assert.AreEqual(42, wrapper.GetField<int>("Id"));
					Assert.AreEqual(42, wrapper.AsManaged().Id);
					Assert.AreEqual("box", wrapper.GetAnsiStringField("Name"));
					// `Name` sits `IntPtr.Size` bytes after the start of the struct, as the layout
					// of `Record` gives.
					Assert.AreEqual(wrapper.NativePointer + IntPtr.Size, wrapper.GetFieldAddress("Name"));
					// A wrapper created with `new` owns its native memory.
					Assert.IsTrue(wrapper.IsOwning);
				}
				// Wrapping the same pointer twice returns the same instance, and a zero pointer
				// gives null.
				Assert.AreSame(NativeWrapperBase.Wrap<NativeWrapper<Record>>(name), NativeWrapperBase.Wrap<NativeWrapper<Record>>(name));
				Assert.IsNull(NativeWrapperBase.Wrap<NativeWrapper<Record>>(IntPtr.Zero));
			}
			finally
			{
				Marshal.FreeHGlobal(name);
			}
		}

		[Test]
		public void CompilerWritesAssemblyOrReportsErrors()
		{
			string folder = Path.Combine(Path.GetTempPath(), "compile-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string dll = Path.Combine(folder, "Sample.dll");
			string errors;
			// The source has a doc comment, and an XML doc file is expected next to the DLL.
			Assert.IsTrue(Compiler.CompileSourceIntoAssembly("/// <summary>Doc.</summary>\npublic class Sample { public int Value = 7; }",
				dll, folder, out errors, new[] { "System.dll" }), errors);
			Assert.IsTrue(File.Exists(dll));
			Assert.IsTrue(File.Exists(Path.Combine(folder, "Sample.xml")));

			// The missing closing brace makes compilation fail, and the error text is returned
			// through `errors`.
			Assert.IsFalse(Compiler.CompileSourceIntoAssembly("public class Broken {", Path.Combine(folder, "Broken.dll"), folder, out errors, null));
			StringAssert.Contains("error", errors);
			Directory.Delete(folder, true);
		}
	}
}

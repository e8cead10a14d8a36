using System;
using System.Runtime.InteropServices;

namespace Dorvara.Utilities.Marshaling {

	/// <summary>
	/// Reads the fields of a native structure of layout <c>T</c> at a pointer.
	/// </summary>
	public static class IntPtrExtensions {

		/// <summary>
		/// The address of the field with the given name.
		/// </summary>
		public static IntPtr OffsetOf<T>(this IntPtr pointer, string fieldName) {
			return pointer + Marshal.OffsetOf(typeof(T), fieldName).ToInt32();
		}

		public static T ToStructure<T>(this IntPtr pointer) {
			return (T)Marshal.PtrToStructure(pointer, typeof(T));
		}

		public static TField GetField<T, TField>(this IntPtr pointer, string fieldName) where TField : struct {
			return pointer.OffsetOf<T>(fieldName).ToStructure<TField>();
		}

		/// <summary>
		/// Reads the ANSI string that the pointer field with the given name points at.
		/// </summary>
		public static string GetAnsiStringField<T>(this IntPtr pointer, string fieldName) {
			return Marshal.PtrToStringAnsi(pointer.GetField<T, IntPtr>(fieldName));
		}
	}

	/// <summary>
	/// A view of <c>count</c> native elements of type <typeparamref name="T"/> laid out one after another.
	/// </summary>
	public sealed class UnmanagedArrayWrapper<T> where T : struct {
		public UnmanagedArrayWrapper(IntPtr pointer, int count) {
			this.pointer = pointer;
			Count = count;
		}

		public int Count { get; private set; }

		public T this[int index] {
			get {
				Contract.CheckArgumentOutOfRange(0 <= index && index < Count, "index");
				return (pointer + index * Marshal.SizeOf(typeof(T))).ToStructure<T>();
			}
		}

		private readonly IntPtr pointer;
	}
}

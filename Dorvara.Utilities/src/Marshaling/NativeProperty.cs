using System;
using System.Runtime.InteropServices;

namespace Dorvara.Utilities.Marshaling {

	/// <summary>
	/// Base class for native property.
	/// Native properties are used to wrap a member of a structure that exists in memory and can be accessed via pointers.
	/// Native properties are read by calling RefreshFromNative.
	/// </summary>
	public abstract class NativePropertyBase {

		/// <summary>
		/// Refreshes the native property value by querying the native code.
		/// You need to call this method before accessing the value.
		/// </summary>
		public abstract void RefreshFromNative();

		/// <summary>
		/// Creates a new native property pointing to a given address in memory.
		/// </summary>
		/// <param name="address">Address in memory where the native property value is located.</param>
		/// <param name="readOnly">If true this native property will be wrapped as read-only.</param>
		protected NativePropertyBase(IntPtr address, bool readOnly) {
			Address = address;
			ReadOnly = readOnly;
		}

		/// <summary>
		/// This is the address of the field itself, not of the enclosing structure.
		/// </summary>
		protected IntPtr Address { get; private set; }
		protected bool ReadOnly { get; private set; }
	}

	/// <summary>
	/// Wraps a value type member of a native structure and provides access to it as managed value.
	/// </summary>
	/// <remarks>
	/// From the user point of view this is a very simple class that takes care of refreshing the value of a native object.
	/// Marshaling is completely transparent.
	/// </remarks>
	public sealed class NativeValueProperty<T> : NativePropertyBase where T : struct {

		/// <summary>
		/// Creates a new native field wrapper and initializes its value.
		/// </summary>
		/// <param name="address">Address in memory where the native value is located.</param>
		/// <param name="readOnly">If true this native field will be wrapped as read-only.</param>
		private NativeValueProperty(IntPtr address, bool readOnly)
			: base(address, readOnly) {
			// The current native value is read here, so Value is valid immediately after creation.
			RefreshFromNative();
		}

		/// <summary>
		/// Creates a new native property wrapping a field member of structure <typeparamref name="TManaged"/> by copying its current state.
		/// This method is exposed publicly as a static method rather than a constructor to provide type inference.
		/// </summary>
		/// <typeparam name="TManaged">A proxy type of the true underlying native structure.</typeparam>
		public static NativeValueProperty<T> Create<TManaged>(NativeWrapper<TManaged> wrapper, string fieldName, bool readOnly) {
			// Only the computed field address is kept, not the wrapper. The wrapper's memory must
			// therefore stay valid for as long as this property is used.
			return new NativeValueProperty<T>(
				wrapper.NativePointer.OffsetOf<TManaged>(fieldName),
				readOnly);
		}

		public T Value {
			get {
				// Every read compares native memory with the value from the last refresh, using
				// ValueType equality. Any change made on the native side since then must be picked
				// up with RefreshFromNative.
				if (!lastValue.Equals(Address.ToStructure<T>())) throw new InvalidOperationException("Native field has changed, manual refresh is needed");
				return lastValue;
			}
			set {
				// Read-only only blocks writes; RefreshFromNative still updates the cached value.
				if (ReadOnly) throw new InvalidOperationException("Attempt to access native field that was wrapped as read-only");
				// The cache is updated together with native memory so the next get does not report
				// a change.
				lastValue = value;
				Marshal.StructureToPtr(value, Address, false);
			}
		}

		public override void RefreshFromNative() {
			lastValue = Address.ToStructure<T>();
		}

		private T lastValue;
	}
}

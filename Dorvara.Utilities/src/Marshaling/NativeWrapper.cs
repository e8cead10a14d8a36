using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Dorvara.Utilities.Marshaling {

	/// <summary>
	/// Base class for handle to native objects.
	/// </summary>
	/// <remarks>
	/// This class wraps a pointer to a native object.
	/// It optionally takes ownership over the object by taking a delegate
	/// that will release the native object when this class is dropped.
	/// Note that this delegate does not ownrightfully release the native object
	/// because in case we want to manage a pointer to a member of another object
	/// there's no way to take ownership.
	/// This class is also smart enough to mirror the memory layout of the object
	/// and provides functionality to get and set particular members of the object.
	/// </remarks>
	public class NativeWrapperBase : Disposable {

		/// <summary>
		/// Creates a null handle, useful if we need to initialize it late and we are taking ownership.
		/// </summary>
		protected NativeWrapperBase() {
			// Derived class needs to call Initialize, it's available.
			// If not, then it probably doesn't need to be created late
			// and needs to pass "props" to this constructor before anything else happens.
			WarnOnFinalize = true;
		}

		/// <summary>
		/// Creates a new handle to a native object and takes ownrship over it if deleter is passed.
		/// </summary>
		protected NativeWrapperBase(IntPtr newNativePointer, Action<IntPtr> deleter = null) {
			Initialize(newNativePointer, deleter);
			// Only owning wrappers warn on finalization, since non-owning ones never free
			// anything.
			WarnOnFinalize = deleter is not null;
		}

		/// <summary>
		/// Allocates a buffer of native memory and takes ownership over it automatically.
		/// </summary>
		protected NativeWrapperBase(int size) {
			// AllocHGlobal memory is not zeroed, so the structure holds garbage until it is
			// written. This wrapper always owns it and frees it with FreeHGlobal.
			nativePointer = Marshal.AllocHGlobal(size);
			deleter = Marshal.FreeHGlobal;
			WarnOnFinalize = true;
		}

		/// <summary>
		/// Initializes a null handle created by empty constructor
		/// </summary>
		protected void Initialize(IntPtr newNativePointer, Action<IntPtr> newDeleter = null) {
			// A zero pointer is rejected, and a wrapper that already holds a pointer cannot be
			// initialized a second time.
			Contract.CheckArgument(newNativePointer != IntPtr.Zero, "nativePointer", null);
			Contract.Check(nativePointer == IntPtr.Zero, "Cannot re-initialize");
			nativePointer = newNativePointer;
			deleter = newDeleter;
		}

		/// <summary>
		/// Wraps a native pointer or returns an existing wrapper without taking ownership.
		/// </summary>
		public static TWrapper Wrap<TWrapper>(IntPtr nativePointer) where TWrapper : NativeWrapperBase {
			// A zero pointer yields a null reference, not a wrapper whose IsNull is true.
			if (nativePointer == IntPtr.Zero) return null;

			WeakReference existingReference;
			// WrappersCache is a plain static Dictionary with no locking, so Wrap must not run on
			// several threads at once.
			if (WrappersCache.TryGetValue(nativePointer, out existingReference)) {
				var existingWrapper = existingReference.Target;
				// If CLR returned null it means that the wrapper object is no longer used and got collected.
				if (existingWrapper is null) {
					// We try not to pollute the cache with dead references
					WrappersCache.Remove(nativePointer);
				}
				else return (TWrapper)existingWrapper;
			}

			// TWrapper needs a public (IntPtr, Action<IntPtr>) constructor. Passing a null deleter
			// makes the new wrapper non-owning.
			var wrapper = (TWrapper)Activator.CreateInstance(typeof(TWrapper), new object[] { nativePointer, null });

			// Only wrappers created through Wrap are cached. A wrapper built directly with a
			// constructor is not registered, so Wrap can still return a second instance for that
			// pointer.
			WrappersCache.Add(nativePointer, new WeakReference(wrapper));

			return wrapper;
		}

		/// <summary>
		/// This class keeps track of all the existing instances of the wrappers and re-uses existing instances.
		/// </summary>
		/// <remarks>
		/// If we did not track existing instances we could end up having many wrappers to the same object lingering
		/// in memory which might take ownership over the object while we are dealing with the same native object
		/// through another wrapper that assumes shared ownership.
		/// This is true only if we are creating wrappers from pointers, since wrapper that takes ownership over memory
		/// is not sharable.
		/// Note that weak references are used to automatically remove unused wrappers from the cache.
		/// </remarks>
		static readonly Dictionary<IntPtr, WeakReference> WrappersCache = new Dictionary<IntPtr, WeakReference>();

		public IntPtr NativePointer {
			get { return nativePointer; }
		}

		protected Action<IntPtr> Deleter {
			get { return deleter; }
		}

		public bool IsNull {
			get { return NativePointer == IntPtr.Zero; }
		}

		public bool IsOwning {
			get { return deleter is not null; }
		}

		protected Dictionary<string, object> WrapperMembers {
			// The dictionary is created on first use; HasWrapperMembers checks for it without
			// allocating one.
			get { return wrapperMembers = wrapperMembers ?? new Dictionary<string, object>(); }
		}

		protected bool HasWrapperMembers {
			get { return wrapperMembers is not null; }
		}

		protected override void Dispose(bool disposing) {
			// Only owning wrappers free memory. When reached from the finalizer, the memory is
			// still freed before the unexpected finalization is reported.
			if (nativePointer != IntPtr.Zero && deleter is not null) {
				deleter(NativePointer);
				if (!disposing) SignalUnexpectedFinalization();
			}
		}

		private IntPtr nativePointer;
		private Action<IntPtr> deleter;
		/// <summary>
		/// Keeps track of wrappers to members of this structure.
		/// The only reason this is needed is that accessing fields of unmanaged structures doesn't result in lually equal wrappers.
		/// This means that subsequent accesses to the same field would produce wrappers with shared ownership - this is
		/// a really bad situation that would cause memory corruption.
		/// This dictionary ensures that subsequent identical accesses to the same field will result in the same wrapper instance.
		/// </summary>
		private Dictionary<string, object> wrapperMembers;
	}

	/// <summary>
	/// A memory block that can be directly accessed by the native code.
	/// </summary>
	public class NativeWrapper<T> : NativeWrapperBase {

		/// <summary>
		/// Creates a wrapper around a newly allocated memory block specific for structures.
		/// </summary>
		public NativeWrapper()
			: base(Marshal.SizeOf(typeof(T))) {
		}

		/// <summary>
		/// Creates a new handle to a native object and takes ownrship over it if deleter is passed.
		/// </summary>
		public NativeWrapper(IntPtr nativePointer, Action<IntPtr> deleter = null)
			: base(nativePointer, deleter) {
		}

		/// <summary>
		/// Returns a clone of the managed structure that contains the same values as the native object.
		/// </summary>
		public T AsManaged() {
			// A zero pointer gives default(T) instead of reading memory.
			return NativePointer == IntPtr.Zero ? default(T) : NativePointer.ToStructure<T>();
		}

		/// <summary>
		/// Get the address of the field with the given name in memory.
		/// </summary>
		public IntPtr GetFieldAddress(string fieldName) {
			return NativePointer.OffsetOf<T>(fieldName);
		}

		/// <summary>
		/// Wraps a structure field of type <typeparamref name="TField"/> by copying it to managed memory.
		/// </summary>
		public TField GetField<TField>(string fieldName) where TField : struct {
			return NativePointer.GetField<T, TField>(fieldName);
		}

		/// <summary>
		/// Wraps a structures field by getting the string value of that field.
		/// Requires that the underlying field is a pointer to an ANSI string.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		/// <remarks>
		/// The only reason this is needed that marshaling strings require reading the contents of the string which
		/// would result in one copy operation if used in conjunction with GetField and another in managed layer
		/// when we pass the string over to the plugin.
		/// </remarks>
		public string GetAnsiStringField(string fieldName) {
			return NativePointer.GetAnsiStringField<T>(fieldName);
		}

		/// <summary>
		/// Wraps a handle field of type <typeparamref name="TWrapper"/> without taking ownership.
		/// If the handle is null then wrapped field value will also be null.
		/// </summary>
		public TWrapper GetPointerFieldAsWrapper<TWrapper>(string fieldName) where TWrapper : NativeWrapperBase {
			// The cache is keyed by field name only, and is shared with the two getters below. A
			// name first read as a different type or through another getter fails the cast on
			// return.
			var members = WrapperMembers;
			if (!members.TryGetValue(fieldName, out var wrapper)) {
				// The result is cached even when it is null for a zero pointer. Later native
				// changes to the field are not seen; only SetField with IntPtr and SetWrapperField
				// replace the entry.
				members[fieldName] = wrapper = NativeWrapperBase.Wrap<TWrapper>(GetField<IntPtr>(fieldName));
			}
			return (TWrapper)wrapper;
		}

		/// <summary>
		/// Wraps a pointer field of type <typeparamref name="TField"/> by dereferencing it and copying it to managed memory.
		/// If the pointer is null then default value for <typeparamref name="TField"/> is returned.
		/// </summary>
		public TField GetPointerFieldAsStructure<TField>(string fieldName) where TField : struct {
			var members = WrapperMembers;
			if (!members.TryGetValue(fieldName, out var wrapper)) {
				// This boxes a one-time copy of the pointed-to structure. Later changes in native
				// memory are not reflected until the entry is removed by SetField with IntPtr.
				members[fieldName] = wrapper = GetField<IntPtr>(fieldName).ToStructure<TField>();
			}
			return (TField)wrapper;
		}

		/// <summary>
		/// Wraps a nested structure field of type <typeparamref name="TField"/> by wrapping it and copying it to managed memory.
		/// </summary>
		public TField GetNestedStructureField<TField>(string fieldName) where TField : struct {
			var members = WrapperMembers;
			if (!members.TryGetValue(fieldName, out var wrapper)) {
				// This is a snapshot copy. Writing the nested structure through SetField does not
				// remove this entry, because only IntPtr writes do.
				members[fieldName] = wrapper = GetField<TField>(fieldName);
			}
			return (TField)wrapper;
		}

		/// <summary>
		/// Stores a managed <paramref name="value"/> into the field with the specified <paramref name="fieldName"/>.
		/// </summary>
		/// <remarks>
		/// Should the field be a handle note that taking the ownership of the new pointer will not happen.
		/// </remarks>
		public void SetField<TField>(string fieldName, TField value) where TField : struct {
			var address = GetFieldAddress(fieldName);
			// The last argument is false, so whatever the field pointed to before is not freed or
			// destroyed.
			Marshal.StructureToPtr(value, address, false);
			// If not a pointer field or no cached members to mirror then we don't care.
			// Note that have no way of discriminating between pointers and non-pointers,
			// but this should not usually result in performance hits.
			if (HasWrapperMembers && typeof(TField) == typeof(IntPtr)) {
				WrapperMembers.Remove(fieldName);
			}
		}

		/// <summary>
		/// Stores a <paramref name="value"/>'s pointer into the field with the specified <paramref name="fieldName"/>.
		/// </summary>
		/// <remarks>
		/// If <paramref name="value"/> is null then null is stored into the specified field.
		/// Note that taking the ownership of <paramref name="value"/> will not happen.
		/// </remarks>
		public void SetWrapperField(string fieldName, NativeWrapperBase value) {
			var address = GetFieldAddress(fieldName);
			// A null wrapper writes a zero pointer, and the field does not take ownership of the
			// wrapper.
			Marshal.StructureToPtr(value is not null ? value.NativePointer : IntPtr.Zero, address, false);
			// Caching the given instance means GetPointerFieldAsWrapper returns that same object.
			// It also holds a strong reference to it for as long as this wrapper lives.
			WrapperMembers[fieldName] = value;
		}

		/// <summary>
		/// Wraps a field of type <typeparamref name="TField"/>.
		/// </summary>
		public NativeValueProperty<TField> WrapValueField<TField>(string fieldName, bool readOnly = false) where TField : struct {
			// Create reads the field immediately.
			var field = NativeValueProperty<TField>.Create(this, fieldName, readOnly);
			// The wrapper will keep track of all the native props and will fetch new values directly from native memory when RefreshAllProperties is called.
			nativeProperties.Add(fieldName, field);
			return field;
		}

		/// <summary>
		/// Wraps a pointer field of type <typeparamref name="TField"/>.
		/// If the pointer is null then value is also null.
		/// </summary>
		public NativeWrapperProperty<TField> WrapPointerField<TField>(string fieldName, bool readOnly = false) where TField : NativeWrapperBase {
			// Pointer properties are not added to nativeProperties, so RefreshAllProperties never
			// refreshes them.
			var field = NativeWrapperProperty<TField>.Create(this, fieldName, readOnly);
			return field;
		}

		/// <summary>
		/// Only properties created by WrapValueField are refreshed here.
		/// </summary>
		public void RefreshAllProperties() {
			foreach (var property in nativeProperties.Values) {
				property.RefreshFromNative();
			}
		}

		/// <summary>
		/// Keeps track of all the wrapped native properties so that they can be refreshed together.
		/// </summary>
		private readonly Dictionary<string, NativePropertyBase> nativeProperties = new Dictionary<string, NativePropertyBase>();

	}

	/// <summary>
	/// Wraps a handle member of a native structure and provides access to it as managed class inherited from NativeWrapperBase.
	/// </summary>
	public sealed class NativeWrapperProperty<T> : NativePropertyBase where T : NativeWrapperBase {

		/// <summary>
		/// Creates a new native property wrapper and initializes its value.
		/// </summary>
		/// <param name="address">Address in memory where the native structure is located.</param>
		/// <param name="readOnly">If true this native property will be wrapped as read-only.</param>
		private NativeWrapperProperty(IntPtr address, bool readOnly)
			: base(address, readOnly) {
			// The initial read goes through Wrap, so it reuses any cached wrapper for the pointer.
			RefreshFromNative();
		}

		/// <summary>
		/// Creates a new native property wrapping a pointer field member of structure <typeparamref name="TManaged"/> by copying its pointer.
		/// This method is exposed publicly as a static method rather than a constructor to provide type inference.
		/// </summary>
		/// <typeparam name="TManaged">A proxy type of the true underlying native structure.</typeparam>
		public static NativeWrapperProperty<T> Create<TManaged>(NativeWrapper<TManaged> wrapper, string fieldName, bool readOnly) {
			return new NativeWrapperProperty<T>(
				wrapper.NativePointer.OffsetOf<TManaged>(fieldName),
				readOnly);
		}

		public T Value {
			get {
				// We cannot compare address of the native structure.
				// It is possible for address to change and have the same contents.
				// For the moment we only check if the pointer value changed in which case the user should trigger refresh.
				var newPointer = Address.ToStructure<IntPtr>();
				// Only the pointer value is compared. A null cached wrapper expects a zero
				// pointer, and changes to the pointee's contents are not detected.
				if (lastValue is null ? newPointer != IntPtr.Zero : !lastValue.NativePointer.Equals(newPointer)) {
					throw new InvalidOperationException("Native field has changed, manual refresh is needed");
				}
				return lastValue;
			}
			set {
				if (ReadOnly) throw new InvalidOperationException("Attempt to access native field that was wrapped as read-only");
				lastValue = value;
				// Only the pointer is stored. No ownership moves, and the previously referenced
				// object is not freed.
				Marshal.StructureToPtr(value is not null ? value.NativePointer : IntPtr.Zero, Address, false);
			}
		}

		public override void RefreshFromNative() {
			// A zero pointer yields null, and an already wrapped pointer yields its existing
			// wrapper.
			lastValue = NativeWrapperBase.Wrap<T>(Address.ToStructure<IntPtr>());
		}

		private T lastValue;
	}

	/// <summary>
	/// A wrapper around array ownership handle.
	/// </summary>
	/// <seealso cref="OwningPointerMarshaler"/>
	public struct OwningArrayMarshaler : IDisposable {

		/// <summary>
		/// Returns the length of the array.
		/// </summary>
		public int Length {
			get { return length; }
		}

		/// <summary>
		/// Frees the memory used by the array.
		/// Assumes that the same allocator was used to allocate and free the memory.
		/// </summary>
		public void Dispose() {
			// The deleter pointers contained on the other side of the fence may not be in sync with
			// pointers in this dll so we must leave the freeing of memory to the dll code.
			owningPointer.Dispose();
		}

		/// <summary>
		/// Provides lazy access to the elements in the array.
		/// </summary>
		/// <remarks>
		/// This requires that the marshaling struct is a field inside a structure rather than being
		/// used as function argument because the array is not having a correct length when the marshaler is
		/// created.
		/// The reason for the lazy access is that accessing element count requires prior knowledge
		/// of element structure or knowing the number of bytes used per managed struct wheras the user can
		/// easily count by using Sizeof(typeof(element)).
		/// Note that we could have marshaled the array itself but that would complicate things since arrays
		/// cannot be initialized if used as output parameter or need to be pinned in memory.
		/// </remarks>
		/// <seealso cref="UnmanagedArrayWrapper{T}"/>
		public UnmanagedArrayWrapper<T> ToArray<T>() where T : struct {
			// We don't need to check the owningPointer's valid state
			// because it will be invalid if array length specifies no elements.
			return new UnmanagedArrayWrapper<T>(
				owningPointer.NativePointer,
				length);
		}

		private OwningPointerMarshaler owningPointer;
		private int length;
	}

	/// <summary>
	/// Stores a pointer to native memory block that is assumed to be owned by the pointer.
	/// </summary>
	/// <remarks>
	/// Managing array of handles is not pleasant, besides two way marshaling does not happen automatically in this case.
	/// The easiest way to manage arrays of handles is to allocate an array of the same length of handles on the proper
	/// allocator (that of the dll that allocated the pointers, not the array form)
	/// then hand that array over to the plugin.
	/// This code inherits from disposable because it is meant to be used in a using() block where the given native
	/// pointer will be disposed which will release the memory by releasing it form a specific deleter.
	/// This code meshes well with UnamanagedArrayWrapper which provides access to an unmanaged memory array. 
	/// </remarks>
	public struct OwningPointerMarshaler : IDisposable {

		public IntPtr NativePointer {
			get { return nativePointer; }
		}

		/// <summary>
		/// Gets the deleter.
		/// </summary>
		/// <remarks>
		/// Since the structure is a struct copying it may lead to a copy of the deleter, this should be negligible.
		/// </remarks>
		public DeleterDelegate Deleter {
			get { return deleter; }
		}

		public bool IsEmpty {
			get { return nativePointer == IntPtr.Zero; }
		}

		public void Release() {
			// This forgets the pointer without freeing it, for when ownership has passed
			// elsewhere; a later Dispose then does nothing.
			nativePointer = IntPtr.Zero;
		}

		public void Dispose() {
			if (nativePointer != IntPtr.Zero) {
				// This means that Release was not called so we are left with releasing the memory manually.
				if (deleter is null) {
                    System.Diagnostics.Trace.TraceError("OwningPointerMarshaler misses deleter");
                } else {
					// Assumes that the memory was allocated using the same heap as we have in this dll.
					deleter(nativePointer);
				}
				// Clearing the pointer makes a repeated Dispose on this same copy a no-op.
				Release();
			}
		}

		public delegate void DeleterDelegate(IntPtr pointer);

		private IntPtr nativePointer;
		private DeleterDelegate deleter;
	}

	/// <summary>
	/// A wrapper around array ownership handle.
	/// Treats the array as array of pointers to strings.
	/// </summary>
	/// <returns>
	/// Returns a managed string array.
	/// </returns>
	public struct OwningStringArrayMarshaler : IDisposable {

		/// <summary>
		/// Returns the length of the array.
		/// </summary>
		public int Length {
			get { return length; }
		}

		/// <summary>
		/// Frees the memory used by the array.
		/// Assumes that the same allocator was used to allocate and free the memory.
		/// </summary>
		public void Dispose() {
			// The deleter pointers contained on the other side of the fence may not be in sync with
			// pointers in this dll so we must do the freeing ourselves.
			// We need to make a copy and re-create the array wrapper because Owning pointer will be disposed.
			var pointers = new UnmanagedArrayWrapper<IntPtr>(owningPointer.NativePointer, length);
			for (int index = 0; index < pointers.Count; index++) {
				// Assumes that the array was allocated by CoCreate family.
				Marshal.FreeCoTaskMem(pointers[index]);
			}
			owningPointer.Dispose();
		}

		/// <summary>
		/// Returns the strings copied to a managed string next.
		/// Releasing this object after calling this method will result in a copy of the memory.
		/// </summary>
		public string[] ToArray() {
			var pointers = new UnmanagedArrayWrapper<IntPtr>(owningPointer.NativePointer, length);
			var array = new string[pointers.Count];
			for (int index = 0; index < array.Length; index++) {
				// PtrToStringAnsi copies each string, so the result stays valid after Dispose. A
				// zero entry becomes null.
				array[index] = Marshal.PtrToStringAnsi(pointers[index]);
			}
			return array;
		}

		private OwningPointerMarshaler owningPointer;
		private int length;
	}

	/// <summary>
	/// A class wrapping a pointer to one ANSI character or NULL if the size of the buffer is zero.
	/// This class is used to allocate a buffer whenever the dll expects the managed library to store a string there with the given size.
	/// ANSI strings are enforced as managed-to-unmanaged marshaled strings so you don't need to do any conversions.
	/// </summary>
	/// <remarks>
	/// The plugin can manipulate the buffer since the length is also stored in the native structure.
	/// The users <typeparamref name="T"/>should store the buffer address as a pointer and the buffer length as integer.
	/// </remarks>
	/// <example>
	/// class FieldNames {
	///     [ MarshalAs(UnmmanagedType.Ptr) ]
	///     private IntPtr addressOfCharBuffer;
	///     [ MarshalAs(UnmmanagedType.I4) ]
	///     private Int32 bufferSize;
	/// }
	/// Will become:
	/// struct FieldNames {
	///     char* addressOfCharBuffer;
	///     Int32 bufferSize;
	/// }
	/// </example>
	public sealed class UnmanagedStringBuffer : NativeWrapperBase {
		public UnmanagedStringBuffer(int size) : base(size) {
			// AllocHGlobal does not zero the buffer. ToString reads up to the first zero byte, so
			// it should be called only after the native side has written a NUL-terminated string
			// within Size bytes.
			Size = size;
		}

		public int Size { get; private set; }

		public override string ToString() {
			return Marshal.PtrToStringAnsi(NativePointer);
		}
	}
}

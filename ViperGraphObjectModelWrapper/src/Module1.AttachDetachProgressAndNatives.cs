/*
 * Holds two e.Progress static fields and declares two native imports: DecodePointer from KERNEL32
 * and ReleaseRefCountBase from the ViperGraphObjectModelWrapper library.
 */
using System;
using System.Runtime.InteropServices;
using ViperEngine.Serialization;
using Viper3dsMaxBridge;
using e;
using System.Security;
using System.Runtime.ConstrainedExecution;
using std;
using ViperGraphObjectModelWrapper;
using msclr;
using System.Runtime;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

unsafe partial class Module1
{
    /// <summary>
    /// Fixed-address static; ResetAttachProgress sets it back to NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    static internal e.Progress AttachProgress;
    
    /// <summary>
    /// Fixed-address static; ResetDetachProgress sets it back to NotStarted.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    static internal e.Progress DetachProgress;
    
    /// <summary>
    /// DecodePointer reverses EncodePointer within the same process, so encoded values such as the
    /// exit-list block addresses must pass through it to yield the real address.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SecurityCritical]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public static extern void* DecodePointer(void* _Ptr);
    
    /// <summary>
    /// The ReleaseRefCountAt and ReleaseRefCountCm through ReleaseRefCountCr helpers each
    /// reinterpret their pointer as std._Ref_count_base* and forward it here.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("ViperGraphObjectModelWrapper"), MethodImpl(MethodImplOptions.PreserveSig)]
    static internal extern void ReleaseRefCountBase(std._Ref_count_base* _This);
}

/*
 * Reports whether a lock object currently exists; BeginLockDepth, IncrementLockDepth,
 * TryEnterPendingLock and TryExitPendingLock branch on this answer.
 */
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

#pragma warning disable 1591

unsafe partial class Module1
{
    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    static internal bool HasPendingValue()
    {
        {
            return GetLockObject() != null;
        }
    }
}

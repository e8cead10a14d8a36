/*
 * Takes the lock object's monitor only when a lock object exists, and reports whether it did; with
 * no lock object it returns false without blocking.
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
    static internal bool TryEnterPendingLock()
    {
        bool result = false;
        if (HasPendingValue())
        {
            // HasPendingValue was checked just above, so Monitor.Enter is never handed a null lock
            // object from this path.
            EnterPendingLock();
            result = true;
        }
        return result;
    }
}

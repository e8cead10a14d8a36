/*
 * Releases the lock object's monitor only when a lock object exists, and reports whether it did;
 * with no lock object it returns false and touches no monitor.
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
    static internal bool TryExitPendingLock()
    {
        bool result = false;
        if (HasPendingValue())
        {
            // Monitor.Exit still throws if this thread does not hold the monitor, so calls must
            // pair with a successful TryEnterPendingLock.
            ExitPendingLock();
            result = true;
        }
        return result;
    }
}

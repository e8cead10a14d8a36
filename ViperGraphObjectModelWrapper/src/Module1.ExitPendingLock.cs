/*
 * Releases the monitor on the lock object; Monitor.Exit throws SynchronizationLockException when
 * the calling thread does not own it, so each call must pair with EnterPendingLock on the same
 * thread.
 */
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
    static internal void ExitPendingLock()
    {
        {
            System.Threading.Monitor.Exit(GetLockObject());
        }
    }
}

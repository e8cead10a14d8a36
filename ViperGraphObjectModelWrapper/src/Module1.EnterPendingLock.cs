/*
 * Takes the monitor on the current lock object, blocking until it is free; Monitor.Enter throws
 * ArgumentNullException when no lock object exists, and TryEnterPendingLock checks for that first.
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
    static internal void EnterPendingLock()
    {
        {
            System.Threading.Monitor.Enter(GetLockObject());
        }
    }
}

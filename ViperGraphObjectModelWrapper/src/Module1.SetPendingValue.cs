/*
 * Installs a new lock object: PendingValueHandle is cleared first, so GetPendingValue returns null
 * afterwards, and then the object goes to StoreLockObject.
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
    static internal void SetPendingValue(object value)
    {
        PendingValueHandle = null;
        StoreLockObject(value);
    }
}

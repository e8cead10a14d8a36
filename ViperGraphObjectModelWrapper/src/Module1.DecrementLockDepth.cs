/*
 * Leaves one lock-depth level, and releases the lock object when the last level is left.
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
    static internal void DecrementLockDepth()
    {
        {
            LockDepth--;
            
            // Only the step that lands exactly on zero frees the object: depth 2 becomes 1 and
            // keeps it, while depth 1 becomes 0 and frees it.
            if (LockDepth == 0)
            {
                FreeLockObject();
            }
        }
    }
}

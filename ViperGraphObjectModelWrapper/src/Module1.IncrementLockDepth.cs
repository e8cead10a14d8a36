/*
 * Enters one more lock-depth level, creating a fresh lock object first when none exists.
 */
using System;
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
    static internal void IncrementLockDepth()
    {
        {
            if (!HasPendingValue())
            {
                SetPendingValue(new System.Object());
                // Resetting to zero here means a new lock object always starts at depth 1 after
                // the increment below, whatever count was left over.
                LockDepth = 0;
            }
            
            LockDepth++;
        }
    }
}

/*
 * Fixed-address static e.Progress marker; ResetExitProgress sets it back to NotStarted.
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
    [System.Runtime.CompilerServices.FixedAddressValueType]
    static internal e.Progress ExitProgress;
}

/*
 * OnUnloadEvent acts only while this is non-zero; ClearUnloadHookInstalled sets it to 0.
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
    [System.Runtime.CompilerServices.FixedAddressValueType]
    static internal int UnloadHookInstalled;
}

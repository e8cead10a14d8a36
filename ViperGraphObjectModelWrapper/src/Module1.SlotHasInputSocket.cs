/*
 * Reports whether the Slot behind a native wrapper has an input socket; the bool goes back to
 * native code as one byte.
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
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SlotHasInputSocket(SlotWrapper* _This)
    {
        return GetSlot(*(SlotHandlePtr**)(_This)).HasInputSocket();    }
}

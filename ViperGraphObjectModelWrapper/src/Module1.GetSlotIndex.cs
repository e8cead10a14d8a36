/*
 * Returns the slot index of the Slot behind a native wrapper, passed through unchanged as an int.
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
    internal static int GetSlotIndex(SlotWrapper* _This)
    {
        return GetSlot(*(SlotHandlePtr**)(_This)).GetSlotIndex();    }
}

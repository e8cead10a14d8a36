/*
 * Reads the simulation flag of the GraphObjectModel behind a native wrapper; the bool goes back to
 * native code as a single byte.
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
    internal static bool GetGraphIsSimulation(GraphObjectModelWrapper* _This)
    {
        return GetGraphObjectModel(*(ObjectHandlePtr**)(_This)).GetIsSimulationGraph();    }
}

/*
 * Runs the tool and package evaluation, collects its messages in a StringBuilder, and copies that
 * text into the native errorLog slot through CopyToErrorLog.
 */
using System.Text;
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
    internal static void EvaluateAllToolsAndPackages(char** errorLog)
    {
        System.Text.StringBuilder allPackageErrorLog = new System.Text.StringBuilder("");
        // Passed by ref, so the callee may swap in another builder, and CopyToErrorLog receives
        // whichever instance is current.
        Wrapper.EvaluateAllToolsAndPackages(ref allPackageErrorLog);
        CopyToErrorLog(allPackageErrorLog, errorLog);
    }
}

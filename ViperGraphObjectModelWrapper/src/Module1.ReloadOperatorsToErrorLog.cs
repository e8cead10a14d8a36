/*
 * Reloads operators, collects their messages in a StringBuilder, and copies that text into the
 * native errorLog slot.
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
    internal static void ReloadOperatorsToErrorLog(char** errorLog)
    {
        System.Text.StringBuilder allLoadErrorLog = new System.Text.StringBuilder("");
        // The same builder instance goes on to CopyToErrorLog, so whatever the callee writes into
        // it reaches errorLog.
        Main.ReloadOperatorsWithMessages(allLoadErrorLog);
        CopyToErrorLog(allLoadErrorLog, errorLog);
    }
}

/*
 * Declares ReplaceInQString from Qt5Core.dll with the cdecl convention; it takes three QString
 * pointers and a Qt.CaseSensitivity value and returns a QString pointer.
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
using System.Runtime.CompilerServices;

#pragma warning disable 1591

unsafe partial class Module1
{
    [DllImport("Qt5Core.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    static internal extern QString* ReplaceInQString(QString* _Type, QString* _Args, QString* _As, Qt.CaseSensitivity cs);
}

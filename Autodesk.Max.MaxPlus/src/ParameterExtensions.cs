/*
 * Extension methods that set a named ParameterBlock parameter from any object by first loading the
 * object into a new FPValue, with or without a time argument.
 */
namespace Autodesk.Max.MaxPlus
{
    using System.Runtime.CompilerServices;
    using Microsoft.CSharp.RuntimeBinder;

    public static class ParameterExtensions
    {
        public static void SetValue(this ParameterBlock self, string name, object x, int time) {
            FPValue fpv = new FPValue();
            dynamic dynamicValue = fpv;
            // Casting x to dynamic picks the FPValue.Set overload from x's runtime type. If no
            // overload fits, the binder throws at run time.
            dynamicValue.Set((dynamic)x);
            self.GetParamByName(name).SetValue(fpv, time);
        }

        public static void SetValue(this ParameterBlock self, string name, object x) {
            FPValue fpv = new FPValue();
            dynamic dynamicValue = fpv;
            dynamicValue.Set((dynamic)x);
            self.GetParamByName(name).SetValue(fpv);
        }
    }
}

/*
 * Extension whose RegisterOps hands its own class type to ViperOp.RegisterStaticMethods.
 */
using ViperEngine;

namespace ViperEngine
{
    public class ViperExtensionOps : IViperExtension
    {
        public void RegisterOps()
        {
            ViperOp.RegisterStaticMethods(typeof(ViperExtensionOps));
        }
    }
}

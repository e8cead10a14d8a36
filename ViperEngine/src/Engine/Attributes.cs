using System;

namespace ViperEngine
{
    /// <summary>
    /// Marks an operator whose result depends on more than its arguments (random draws, the
    /// scene, the console). Its node is evaluated every time and never taken from a cache.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ImpureAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks an operator that is never mapped over arrays: an array argument is passed to it
    /// as it is, even where it takes a single value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class NotMappableAttribute : Attribute
    {
    }
}

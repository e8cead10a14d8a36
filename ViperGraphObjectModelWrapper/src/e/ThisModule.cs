namespace e
{
    /// <summary>
    /// Stages of the module's start-up and shut-down, kept in Module1's Progress fields.
    /// </summary>
    internal enum Progress
    {
        NotStarted
    }

    /// <summary>
    /// Names this module: Module1.GetThisModuleHandle resolves the module's method tokens through
    /// this type's module.
    /// </summary>
    internal static class ThisModule
    {
    }
}

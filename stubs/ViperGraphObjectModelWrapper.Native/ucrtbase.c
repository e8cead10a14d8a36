/*
 * Stand-in for the one C runtime (ucrtbase.dll) function that the graph-model wrapper's managed code
 * calls (ViperGraphObjectModelWrapper, Module1.OnExitCallback), for running it on Linux. Built into libucrtbase.dll.so,
 * which .NET loads for [DllImport("ucrtbase.dll")]. Not Microsoft's code.
 */

/* Exit cleanup without ending the process. The module registers no C runtime exit functions here
 * (its exit lists are kept and run by its managed half), so there is nothing left to run. */
void _cexit(void)
{
}

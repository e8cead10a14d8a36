/*
 * Stand-in for the KERNEL32.dll functions that the graph-model wrapper's managed code calls
 * (ViperGraphObjectModelWrapper: EncodePointer when its exit lists are set up, DecodePointer when they are run), for
 * running it on Linux. Built into
 * libKERNEL32.dll.so, which .NET loads for [DllImport("KERNEL32.dll")]. Not Windows' code.
 */

/* Pointers are stored as they are: this stand-in keeps no per-process secret to mix in. */
void *EncodePointer(void *ptr)
{
    return ptr;
}

void *DecodePointer(void *ptr)
{
    return ptr;
}

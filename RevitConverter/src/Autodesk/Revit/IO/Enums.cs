using System;

namespace Autodesk.Revit.IO
{
    /// <summary>
    /// STGM access flags passed to StgOpenStorageEx and IStorage.OpenStream.
    /// </summary>
    [Flags]
    public enum StorageMode
    {
        Read = 0x0,
        Write = 0x1,
        ReadWrite = 0x2,
        ShareDenyNone = 0x40,
        ShareDenyRead = 0x30,
        ShareDenyWrite = 0x20,
        ShareExclusive = 0x10,
        Priority = 0x40000,
        Create = 0x1000,
        Transacted = 0x10000,
    }

    /// <summary>
    /// Worksharing state byte of the BasicFileInfo stream. The numbers are this project's choice (the
    /// format's are not known here); files written for the tests use the same.
    /// </summary>
    public enum WorksharingState : byte
    {
        WS_NotWorkshared = 0,
        WS_Local = 1,
        WS_Central = 2,
        WS_CreatedLocal = 3,
        WS_InProgress = 4,
    }

    /// <summary> Language the file was saved in </summary>
    public enum Language
    {
        Unknown,
        Chinese_Simplified,
        Chinese_Traditional,
        Czech,
        German,
        English_USA,
        Spanish,
        French,
        Hungarian,
        Italian,
        Japanese,
        Korean,
        Polish,
        Brazilian_Portuguese,
        Russian,
        Dutch,
    }
}

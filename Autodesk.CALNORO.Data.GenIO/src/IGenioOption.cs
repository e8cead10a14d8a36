/*
 * Contract exposing an option's file offset, a validity flag and an error-condition string.
 */
namespace Autodesk.CALNORO.Data.GenIO {
    using System;

    public interface IGenioOption {
        GenioFileOffset Offset { get; }
        bool IsValid { get; }
        String ErrorCondition { get; }
    }
}

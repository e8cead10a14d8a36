/*
 * Builds test model files: Write lays out a BasicFileInfo record field by field in memory, and
 * WriteStream stores any bytes as one named stream in a new compound file at the given path.
 */
using System;
using System.IO;
using System.Text;

namespace RevitConverter.Tests
{
    /// <summary>Writes compound files holding a BasicFileInfo record (layout version 7).</summary>
    static class ModelFile
    {
        public static void Write(string path, bool workshared, byte state, string user, string central, string savedIn, string language)
        {
            var data = new MemoryStream();
            var w = new BinaryWriter(data, Encoding.Unicode);
            // Strings go out as a 32-bit character count followed by UTF-16 bytes, whereas
            // BinaryWriter.Write(string) would write a 7-bit encoded length instead.
            Action<string> text = s => { w.Write(s.Length); w.Write(Encoding.Unicode.GetBytes(s)); };
            // The layout version comes first in the record.
            w.Write(7);
            w.Write(workshared);
            w.Write(state);
            text(user);
            text(central);
            text(savedIn);
            text("");
            w.Write(20190101);
            w.Write(false);
            text(Guid.NewGuid().ToString());
            text(language);
            w.Write(true);
            w.Flush();
            WriteStream(path, "BasicFileInfo", data.ToArray());
        }

        public static void WriteStream(string path, string name, byte[] bytes)
        {
            // An existing file is deleted first so the new compound file holds only this one
            // stream.
            if (File.Exists(path))
                File.Delete(path);
            using (var root = OpenMcdf.RootStorage.Create(path))
            using (var stream = root.CreateStream(name))
                stream.Write(bytes, 0, bytes.Length);
        }
    }
}

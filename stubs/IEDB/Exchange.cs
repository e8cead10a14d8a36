// Stand-in for the modelling host's native data-exchange library (IEDB_*), converter side: it makes
// handles for the objects the converter builds (meshes, materials, lights, cameras, BIM data,
// daylight, RPC content), and carries them and the converter's requests over a named pipe to the host, one line a
// message, one line a reply. Not the real library or its transport, which are unknown here.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace IEDB
{
    /// <summary>An object made through the library: a kind and named values, in the order set.</summary>
    public class ExchangeObject
    {
        public ExchangeObject(string kind) { Kind = kind; }
        public string Kind { get; }
        public List<KeyValuePair<string, string>> Values { get; } = new List<KeyValuePair<string, string>>();
        public string this[string key]
        {
            get { return Values.Where(v => v.Key == key).Select(v => v.Value).FirstOrDefault(); }
        }
    }

    public static class Exchange
    {
        private class Channel
        {
            public NamedPipeClientStream Pipe;
            public StreamReader Reader;
            public StreamWriter Writer;
        }

        /// <summary>Opens the host's pipe; IntPtr.Zero when the host does not answer in time.</summary>
        public static IntPtr OpenChannel(string name, int timeoutMs)
        {
            var pipe = new NamedPipeClientStream(".", name, PipeDirection.InOut);
            try
            {
                pipe.Connect(timeoutMs);
            }
            catch (Exception)
            {
                pipe.Dispose();
                return IntPtr.Zero;
            }
            var utf8 = new UTF8Encoding(false);
            var channel = new Channel { Pipe = pipe, Reader = new StreamReader(pipe, utf8), Writer = new StreamWriter(pipe, utf8) { AutoFlush = true } };
            return GCHandle.ToIntPtr(GCHandle.Alloc(channel));
        }

        public static void CloseChannel(IntPtr channel)
        {
            if (channel == IntPtr.Zero)
                return;
            var handle = GCHandle.FromIntPtr(channel);
            ((Channel)handle.Target).Pipe.Dispose();
            handle.Free();
        }

        /// <summary>Sends one message and returns the host's reply line (null when the pipe is closed).</summary>
        public static string Request(IntPtr channel, string kind, params string[] fields)
        {
            var c = (Channel)GCHandle.FromIntPtr(channel).Target;
            c.Writer.WriteLine(Wire.Join(new[] { kind }.Concat(fields)));
            return c.Reader.ReadLine();
        }

        public static IntPtr CreateObject(string kind)
        {
            return GCHandle.ToIntPtr(GCHandle.Alloc(new ExchangeObject(kind)));
        }

        public static ExchangeObject Get(IntPtr handle)
        {
            return (ExchangeObject)GCHandle.FromIntPtr(handle).Target;
        }

        public static void SetValue(IntPtr handle, string key, string value)
        {
            Get(handle).Values.Add(new KeyValuePair<string, string>(key, value));
        }

        /// <summary>Sends the object to the host and returns the reply.</summary>
        public static string Send(IntPtr channel, IntPtr handle)
        {
            var o = Get(handle);
            return Request(channel, "OBJECT", new[] { o.Kind }.Concat(o.Values.SelectMany(v => new[] { v.Key, v.Value })).ToArray());
        }

        public static void Release(IntPtr handle)
        {
            GCHandle.FromIntPtr(handle).Free();
        }

        private static string F(double v) { return v.ToString("R", System.Globalization.CultureInfo.InvariantCulture); }

        public static IntPtr IEDB_CreateBimData(string name, string data)
        {
            var h = CreateObject("bim");
            SetValue(h, "name", name);
            SetValue(h, "data", data);
            return h;
        }

        public static IntPtr IEDB_CreateRPC(string name, string referringName, double[] matrix)
        {
            var h = CreateObject("rpc");
            SetValue(h, "name", name);
            SetValue(h, "referringName", referringName);
            SetValue(h, "transform", string.Join(" ", matrix.Select(F)));
            return h;
        }

        public static void IEDB_RPC_SetTypeId(IntPtr rpc, string typeId) { SetValue(rpc, "typeId", typeId); }

        /// <summary>One "name:value" parameter of the content.</summary>
        public static void IEDB_RPC_AddParam(IntPtr rpc, string param) { SetValue(rpc, "param", param); }

        /// <summary>The content's BIM text, "name = value" lines.</summary>
        public static void IEDB_RPC_AddParamBuffer(IntPtr rpc, string buffer) { SetValue(rpc, "params", buffer); }

        public static IntPtr IEDB_CreateDayLight(bool createSkylight)
        {
            var h = CreateObject("daylight");
            SetValue(h, "skylight", createSkylight ? "1" : "0");
            return h;
        }

        public static void IEDB_DayLight_SetSunPositioner(IntPtr dayLight, float colorScale, float distance, float northAngle,
            int year, int month, int day, int hour, int minute, bool dst, float timeZone, float longitude, float latitude,
            float azimuth, float altitude, bool shadows)
        {
            var values = new object[] { colorScale, distance, northAngle, year, month, day, hour, minute, dst ? 1 : 0, timeZone, longitude, latitude, azimuth, altitude, shadows ? 1 : 0 };
            var names = new[] { "colorScale", "distance", "northAngle", "year", "month", "day", "hour", "minute", "dst", "timeZone", "longitude", "latitude", "azimuth", "altitude", "shadows" };
            for (int i = 0; i < names.Length; i++)
                SetValue(dayLight, names[i], values[i] is float f ? F(f) : values[i].ToString());
        }

        public static void IEDB_DayLight_SetExposureControl(IntPtr dayLight, float fStop, float filmSpeed, float fNumber,
            float highlightBurn, float whiteSaturation, float temperature)
        {
            var values = new[] { fStop, filmSpeed, fNumber, highlightBurn, whiteSaturation, temperature };
            var names = new[] { "exposure", "filmSpeed", "fNumber", "highlightBurn", "whiteSaturation", "temperature" };
            for (int i = 0; i < names.Length; i++)
                SetValue(dayLight, names[i], F(values[i]));
        }
    }

    /// <summary>One message a line: tab-separated fields, with backslash, tab and line breaks escaped.</summary>
    public static class Wire
    {
        public static string Join(IEnumerable<string> fields)
        {
            return string.Join("\t", fields.Select(f => (f ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r")));
        }

        public static string[] Split(string line)
        {
            return line.Split('\t').Select(f =>
            {
                var sb = new StringBuilder();
                for (int i = 0; i < f.Length; i++)
                {
                    if (f[i] == '\\' && i + 1 < f.Length)
                    {
                        char c = f[++i];
                        sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                    }
                    else
                        sb.Append(f[i]);
                }
                return sb.ToString();
            }).ToArray();
        }
    }
}

// Stand-in for the modelling host's end of the converter pipe: it serves the pipe the converter opens,
// answers the pre-import, options and filter requests from settings the caller fills, and records
// every message and object that arrives. Not the modelling host.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Threading;

namespace IEDB
{
    public class HostEnd : IDisposable
    {
        private readonly NamedPipeServerStream pipe;
        private Thread thread;

        public HostEnd(string channelName)
        {
            ChannelName = channelName;
            pipe = new NamedPipeServerStream(channelName, PipeDirection.InOut, 1);
        }

        public string ChannelName { get; }
        /// <summary>Answer to the pre-import request (false stops the import).</summary>
        public bool AcceptPreImport { get; set; } = true;
        /// <summary>Answer to the options request: view index (-1 = cancelled), view detail, combine option,
        /// lights, materials, cameras, daylight, full scene, RPC, BIM, geometry detail, unit scale factor.</summary>
        public string[] Options { get; set; } = { "0", "0", "0", "1", "1", "0", "1", "0", "0", "1", "0", "1" };
        /// <summary>Chooses what to keep of a filter list; by default every item.</summary>
        public Func<int, string[], string[]> SelectFilter { get; set; } = (option, items) => items;
        /// <summary>Answer CANCEL from this object (stage, progress, data) on (0 = never).</summary>
        public int CancelAfterProgress { get; set; }

        /// <summary>Every message as it arrived: kind first, then its fields.</summary>
        public List<string[]> Messages { get; } = new List<string[]>();
        public IEnumerable<ExchangeObject> Objects
        {
            get
            {
                lock (Messages)
                    return Messages.Where(m => m[0] == "OBJECT").Select(ToObject).ToList();
            }
        }

        private static ExchangeObject ToObject(string[] m)
        {
            var o = new ExchangeObject(m[1]);
            for (int i = 2; i + 1 < m.Length; i += 2)
                o.Values.Add(new KeyValuePair<string, string>(m[i], m[i + 1]));
            return o;
        }

        public void Start()
        {
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        /// <summary>Waits until the converter closes the pipe.</summary>
        public bool Wait(int timeoutMs) { return thread.Join(timeoutMs); }

        private void Serve()
        {
            try
            {
                pipe.WaitForConnection();
                var utf8 = new UTF8Encoding(false);
                var reader = new StreamReader(pipe, utf8);
                var writer = new StreamWriter(pipe, utf8) { AutoFlush = true };
                int progress = 0;
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var m = Wire.Split(line);
                    lock (Messages)
                        Messages.Add(m);
                    string reply = "OK";
                    switch (m[0])
                    {
                        case "PREIMPORT":
                            reply = AcceptPreImport ? "1" : "0";
                            break;
                        case "OPTIONS":
                            reply = Wire.Join(Options);
                            break;
                        case "FILTER":
                            reply = Wire.Join(SelectFilter(int.Parse(m[1]), m.Skip(2).ToArray()));
                            break;
                        case "OBJECT":
                            progress++;
                            if (CancelAfterProgress > 0 && progress >= CancelAfterProgress)
                                reply = "CANCEL";
                            break;
                    }
                    writer.WriteLine(reply);
                }
            }
            catch (IOException)
            {
            }
        }

        public void Dispose() { pipe.Dispose(); }
    }
}

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Autodesk.Revit.DB;

namespace RevitConverter
{
    /// <summary>
    /// The channel to the modelling host. Requests that need an answer (pre-import info, import
    /// options, filter lists) go straight through; reports and exported objects go into a queue that
    /// a consumer thread sends in order. A CANCEL answer from the host sets Config.Cancelled.
    /// </summary>
    public sealed class MaxBridge
    {
        private static readonly MaxBridge instance = new MaxBridge();
        public static MaxBridge Instance { get { return instance; } }

        private const int ConnectTimeoutMs = 10000;
        private readonly object channelLock = new object();
        private IntPtr channel = IntPtr.Zero;
        private BlockingCollection<IntPtr> queue;
        private Thread consumer;

        private MaxBridge() { }

        /// <summary> Progress ticks from the engine are sent only while this is set </summary>
        public bool EnableProgressTracking { get; set; }

        public IntPtr OpenConnection(string channelName, uint hostProcessId)
        {
            Util.Log("Connecting to host process " + hostProcessId + " on channel " + channelName);
            channel = IEDB.Exchange.OpenChannel(channelName, ConnectTimeoutMs);
            return channel;
        }

        public void StartQueue()
        {
            queue = new BlockingCollection<IntPtr>();
            consumer = new Thread(Consume) { IsBackground = true, Name = "MaxBridge queue" };
            consumer.Start();
        }

        private void Consume()
        {
            foreach (var item in queue.GetConsumingEnumerable())
            {
                try
                {
                    if (!Config.Cancelled)
                    {
                        string reply;
                        lock (channelLock)
                            reply = IEDB.Exchange.Send(channel, item);
                        if (reply == null || reply == "CANCEL")
                            Config.Cancelled = true;
                    }
                }
                catch (IOException e)
                {
                    Util.LogException(e);
                    Config.Cancelled = true;
                }
                finally
                {
                    IEDB.Exchange.Release(item);
                }
            }
        }

        /// <summary> Sends everything queued and stops the consumer thread </summary>
        public void CompleteQueue()
        {
            if (queue == null)
                return;
            queue.CompleteAdding();
            consumer.Join();
            queue = null;
        }

        public void CloseConnection()
        {
            CompleteQueue();
            lock (channelLock)
            {
                IEDB.Exchange.CloseChannel(channel);
                channel = IntPtr.Zero;
            }
        }

        private string Request(string kind, params string[] fields)
        {
            lock (channelLock)
            {
                var reply = IEDB.Exchange.Request(channel, kind, fields);
                if (reply == null)
                    throw new IOException("The host closed the channel while answering " + kind);
                return reply;
            }
        }

        /// <summary> Tells the host about the file; false when the host declines the import </summary>
        public bool GetPreImportInfo(bool upgradeNeeded, bool supportedVersion, string fileName, string fileVersion, bool upgradeImplicit)
        {
            return Request("PREIMPORT", upgradeNeeded ? "1" : "0", supportedVersion ? "1" : "0", fileName, fileVersion ?? "",
                upgradeImplicit ? "1" : "0") == "1";
        }

        /// <summary> Lists the views in the host's dialog and returns the user's choices </summary>
        public RevitImportOption GetUserImportOptions(List<View3D> views)
        {
            var answer = IEDB.Wire.Split(Request("OPTIONS", views.Select(v => v.Name).ToArray()));
            if (answer.Length < 12)
                throw new InvalidDataException("The host's import options are incomplete: " + string.Join(" ", answer));
            Func<int, int> i = n => int.Parse(answer[n], CultureInfo.InvariantCulture);
            return new RevitImportOption
            {
                viewToUse = i(0),
                viewDetail = i(1),
                combineOption = i(2),
                importLight = i(3),
                importMaterial = i(4),
                importCamera = i(5),
                importSunAndSky = i(6),
                importFullScene = i(7),
                importRPC = i(8),
                importBIM = i(9),
                detailLevel = i(10),
                unitScaleFator = float.Parse(answer[11], CultureInfo.InvariantCulture),
            };
        }

        /// <summary> Lets the user pick which of the items to combine; returns the picked ones </summary>
        public IList<string> GetSelectFilterList(int combineOption, IList<string> items)
        {
            var reply = Request("FILTER", new[] { combineOption.ToString(CultureInfo.InvariantCulture) }.Concat(items).ToArray());
            return reply.Length == 0 ? new List<string>() : IEDB.Wire.Split(reply).ToList();
        }

        public void QueueReportProgressStage(string stage)
        {
            var item = IEDB.Exchange.CreateObject("stage");
            IEDB.Exchange.SetValue(item, "text", stage);
            QueueObject(item);
        }

        public void QueueReportProgress()
        {
            if (EnableProgressTracking)
                QueueObject(IEDB.Exchange.CreateObject("progress"));
        }

        public void QueueBim(IntPtr bimData)
        {
            QueueObject(bimData);
        }

        public void QueueDayLight(IntPtr dayLight)
        {
            QueueObject(dayLight);
        }

        /// <summary> Queues an object made through the exchange library; the queue releases it once sent </summary>
        public void QueueObject(IntPtr item)
        {
            if (queue == null || queue.IsAddingCompleted)
            {
                IEDB.Exchange.Release(item);
                return;
            }
            queue.Add(item);
        }
    }
}

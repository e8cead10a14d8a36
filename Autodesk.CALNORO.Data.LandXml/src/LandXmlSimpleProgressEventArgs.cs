/*
 * Progress event data pairing a value, sent as 0 to 100 by namespace cleanup, with a message text.
 */
using System;

namespace Autodesk.CALNORO.Data.LandXml
{
    [Serializable]
    public class LandXmlSimpleProgressEventArgs : EventArgs
    {
        public int ProgressValue { get; private set; }
        public string ProcessMessage { get; private set; }

        public LandXmlSimpleProgressEventArgs(int value, string message)
        {
            ProgressValue = value;
            ProcessMessage = message;
        }
    }
}

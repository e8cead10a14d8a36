/*
 * Event data carrying a single error-condition text, fixed at construction and readable but not
 * settable by subscribers.
 */
using System;

namespace Autodesk.CALNORO.Data.LandXml
{
    [Serializable]
    public class LandXmlErrorEventArgs : EventArgs
    {
        public string ErrorCondition { get; private set; }

        public LandXmlErrorEventArgs(string errorCondition)
        {
            ErrorCondition = errorCondition;
        }
    }
}

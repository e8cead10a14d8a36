/*
 * Read-progress data; StringModelContainer.ReadSelected raises it with a null model, a null
 * element and 0 both before and after its read loop.
 */
using System;

namespace Autodesk.CALNORO.Data.TwelveD
{
    public class ReadProgressEventArgs : EventArgs
    {
        public StringModel Model { get; private set; }

        public StringElement Element { get; private set; }

        public int Percentage { get; private set; }

        public ReadProgressEventArgs(StringModel model, StringElement element, int percentage)
        {
            Model = model;
            Element = element;
            Percentage = percentage;
        }
    }
}

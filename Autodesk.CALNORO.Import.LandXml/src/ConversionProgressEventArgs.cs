/*
 * Immutable progress payload: the constructor sets the percentage and the converted-element count
 * once, taking the percentage first.
 */
using System;

namespace Autodesk.CALNORO.Import.LandXml
{
    [Serializable]
    public class ConversionProgressEventArgs : EventArgs
    {
        private readonly int _numElementsConverted;
        public int NumElementsConverted { get { return _numElementsConverted; } }

        private readonly int _percentage;
        public int Percentage { get { return _percentage; } }
        
        public ConversionProgressEventArgs(int percentage, int numElements)
        {
            _percentage = percentage;
            _numElementsConverted = numElements;
        }
    }
}

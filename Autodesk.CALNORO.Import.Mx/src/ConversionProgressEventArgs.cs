/*
 * Reports conversion progress as a read-only, serializable snapshot: a percentage, a count of
 * converted elements and the model-element pair involved, all fixed when the constructor runs.
 */
using System;

namespace Autodesk.CALNORO.Import.Mx
{
    [Serializable]
    public class ConversionProgressEventArgs : EventArgs
    {
        private readonly int _numElementsConverted;
        private readonly ModelElementPair _pair;
        private readonly int _percentage;

        public ModelElementPair Pair
        {
            get { return _pair; }
        }

        public int NumElementsConverted
        {
            get { return _numElementsConverted; }
        }

        public int Percentage
        {
            get { return _percentage; }
        }

        /// <summary>
        /// Arguments come in the order percentage, count, pair, which differs from the order of the
        /// fields above.
        /// </summary>
        public ConversionProgressEventArgs(int percentage, int numElements, ModelElementPair pair)
        {
            _percentage = percentage;
            _numElementsConverted = numElements;
            _pair = pair;
        }
    }
}

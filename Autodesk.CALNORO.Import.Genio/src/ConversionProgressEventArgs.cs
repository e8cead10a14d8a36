/*
 * Carries a progress report during conversion: a percentage, the count of elements converted, and
 * the model/element pair involved, all fixed at construction and exposed read-only.
 */
using System;

namespace Autodesk.CALNORO.Import.Genio
{
    [Serializable]
    public class ConversionProgressEventArgs : EventArgs
    {
        private readonly int _numElementsConverted;
        private readonly ModelElementPair _pair;
        private readonly int _percentage;

        public ModelElementPair Pair { get { return _pair; } }

        public int NumElementsConverted
        {
            get
            {
                return _numElementsConverted;
            }
        }

        public int Percentage
        {
            get
            {
                return _percentage;
            }
        }

        /// <summary>
        /// The arguments are stored exactly as passed, with no range check on percentage or count.
        /// </summary>
        public ConversionProgressEventArgs(int percentage, int numElements, ModelElementPair pair)
        {
            _percentage = percentage;
            _numElementsConverted = numElements;
            _pair = pair;
        }
    }
}

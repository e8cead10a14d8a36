/*
 * Holds an immutable progress report for a conversion: the constructor stores the percentage, the
 * number of elements converted and the group, and read-only properties return them. The class is
 * marked Serializable.
 */
using System;
namespace Autodesk.CALNORO.Import.TwelveD
{
    [Serializable]
    public class ConversionProgressEventArgs : EventArgs
    {
        private readonly int _numElementsConverted;
        private readonly StringElementGroup _group;
        private readonly int _percentage;

        public StringElementGroup Group
        {
            get { return _group; }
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
        /// The numElements argument is returned by NumElementsConverted.
        /// </summary>
        public ConversionProgressEventArgs(int percentage, int numElements, StringElementGroup group)
        {
            _percentage = percentage;
            _numElementsConverted = numElements;
            _group = group;
        }
    }
}

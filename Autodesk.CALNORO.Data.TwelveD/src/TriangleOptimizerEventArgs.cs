/*
 * Serializable event data that names a model and an element and gives a current and a total point
 * count; all four are set once in the constructor and are read-only afterwards.
 */
using System;

namespace Autodesk.CALNORO.Data.TwelveD
{
    [Serializable]
    public class TriangleOptimizerEventArgs : EventArgs
    {
        public string ModelName { get; private set; }

        public string ElementName { get; private set; }

        public int CurrentPoints { get; private set; }

        public int TotalPoints { get; private set; }

        public TriangleOptimizerEventArgs(string modelName, string elementName, int currentPoints, int totalPoints)
        {
            ModelName = modelName;
            ElementName = elementName;
            CurrentPoints = currentPoints;
            TotalPoints = totalPoints;
        }
    }
}

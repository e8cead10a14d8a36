/*
 * Holds a numbered, named point with a raw description, keeping x, y, z and rotation together in
 * one four-slot array.
 */
namespace Autodesk.CALNORO.Data.Vesper
{
    #region Using Directives


    #endregion

    public class VesperCivil3DPoint
    {
        public VesperCivil3DPoint()
        {
        }

        public VesperCivil3DPoint(double x, double y, double z, double rotation, string name, string rawDescription, int number)
        {
            // Slots 0 to 3 hold x, y, z and rotation in that order; the default constructor leaves
            // all four at zero.
            _point[0] = x;
            _point[1] = y;
            _point[2] = z;
            _point[3] = rotation;
            Number = number;
            Name = name;
            RawDescription = rawDescription;
        }

        public string Name { get; set; }

        public string RawDescription { get; set; }

        public int Number { get; set; }

        /// <summary>
        /// Exposes the backing array itself, so changes to its elements change this point.
        /// </summary>
        public double[] Point
        {
            get { return _point; }
        }

        private readonly double[] _point = new double[4];
    }
}

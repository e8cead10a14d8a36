using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.Vesper
{
    // ##########################################################################

    public class VesperAlignmentPointData
    {
        #region Public Properties

        /// <summary>
        /// The 3D coordinates of the start or end of the SubEntity.
        /// </summary>
        public Vec3D Coordinate { get; set; }

        /// <summary>
        /// The Station of the SubEntity.
        /// </summary>
        public double Station { get; set; }

        /// <summary>
        /// The Radius of the SubEntity.
        /// For Arcs, this is the radius of the arc.
        /// For Lines, this is 0.
        /// For Spirals, this is the radius.
        /// </summary>
        public double Radius { get; set;  }

        /// <summary>
        /// When the SubEntity is a Line, this indicates its bearing.
        /// For Arcs, this represents the Start Direction.
        /// </summary>
        public double Bearing { get; set; }

        /// <summary>
        /// The type of SubEntity.
        /// 0 = Line
        /// 1 = Arc
        /// 2 = Spiral
        /// </summary>
        public int SubEntityType { get; set; }

        /// <summary>
        /// True if this point represents the Start or End of a SubEntity.
        /// False if this point is part of a SubEntity.
        /// </summary>
        public bool IsSubEntityStartOrEnd { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public VesperAlignmentPointData() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public VesperAlignmentPointData(Vec3D coordinate, double station, double radius, double bearing, int subEntType, bool isStartOrEnd)
        {
            // Coordinate is stored as given by the caller.
            Coordinate = coordinate;
            Station = station;
            Radius = radius;
            Bearing = bearing;
            // The comment on SubEntityType gives 0 for a line, 1 for an arc and 2 for a spiral;
            // other values pass through unchecked.
            SubEntityType = subEntType;
            IsSubEntityStartOrEnd = isStartOrEnd;
        }

        #endregion
    }

    // ##########################################################################
}

using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.Vesper
{
    // ##########################################################################

    public class VesperProfilePointData
    {
        #region Public Properties

        /// <summary>
        /// The 3D coordinates of the point.
        /// </summary>
        public Vec3D Coordinate { get; set; }

        /// <summary>
        /// The Station of the point.
        /// </summary>
        public double Station { get; set; }

        /// <summary>
        /// The Radius of the alignment SubEntity at the point.
        /// </summary>
        public double AlignmentRadius { get; set; }

        /// <summary>
        /// The Bearing of the alignment SubEntity at the point.
        /// </summary>
        public double AlignmentBearing { get; set; }

        /// <summary>
        /// The type of alignment SubEntity.
        /// </summary>
        public int AlignmentSubEntityType { get; set; }

        /// <summary>
        /// True if this point is the Start or End of an alignment SubEntity.
        /// </summary>
        public bool IsAlignmentSubEntityStartOrEnd { get; set; }

        /// <summary>
        /// The Radius of the profile entity at the point.
        /// </summary>
        public double ProfileRadius { get; set; }

        /// <summary>
        /// The Grade of the profile entity at the point.
        /// </summary>
        public double ProfileGrade { get; set; }

        /// <summary>
        /// The type of profile entity.
        /// </summary>
        public int ProfileEntityType { get; set; }

        /// <summary>
        /// True if this point is the Start or End of a profile entity.
        /// </summary>
        public bool IsProfileEntityStartOrEnd { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public VesperProfilePointData(Vec3D coordinate, double station,
            double alignmentRadius, double alignmentBearing, int alignmentSubEntType, bool isAlignmentStartOrEnd,
            double profileRadius, double profileGrade, int profileEntType, bool isProfileStartOrEnd)
        {
            Coordinate = coordinate;
            Station = station;
            AlignmentRadius = alignmentRadius;
            AlignmentBearing = alignmentBearing;
            AlignmentSubEntityType = alignmentSubEntType;
            IsAlignmentSubEntityStartOrEnd = isAlignmentStartOrEnd;
            ProfileRadius = profileRadius;
            ProfileGrade = profileGrade;
            ProfileEntityType = profileEntType;
            IsProfileEntityStartOrEnd = isProfileStartOrEnd;
        }

        #endregion
    }

    // ##########################################################################
}

namespace Autodesk.CALNORO.Data.Vesper
{
    // ##########################################################################

    public class VesperAlignmentDesignSpeedData
    {
        #region Public Properties

        /// <summary>
        /// User-specified information about this Design Speed range.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// When there are multiple Design Speed ranges along 
        /// the same Alignment, this is the index of 
        /// the range.
        /// </summary>
        public long SpeedNumber { get; set; }

        /// <summary>
        /// The starting Station of this range.
        /// For the last range, this station is also the ending station.
        /// </summary>
        public double Station { get; set; }

        /// <summary>
        /// The speed value of this range.
        /// </summary>
        public double Value { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public VesperAlignmentDesignSpeedData() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public VesperAlignmentDesignSpeedData(long number, double station, double value, string comment)
        {
            // The parameter order is number, station, value, comment; the assignment order here
            // has no effect.
            Station = station;
            Value = value;
            // In the file's own comment this is the range's index, and it is 64-bit.
            SpeedNumber = number;
            Comment = comment;
        }

        #endregion
    }

    // ##########################################################################
}

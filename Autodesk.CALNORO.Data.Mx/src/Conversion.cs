/*
 * Classifies a point as a discontinuity from the signs of its X and Y alone; MxVolumeString calls
 * it once per record to fill its discontinuity table. The private constructor blocks instances, so
 * only the static overloads are used.
 */
using Ignytion.Math.Core;

namespace Autodesk.CALNORO.Data.Mx
{
    public sealed class Conversion
    {
        private Conversion() // Prevent the (default) public constructor from being invoked
        {
        }

        public static MxDiscontinuity GetMxDiscontinuityType( Vec2D v )
        {
            return GetMxDiscontinuityType( v.X, v.Y );
        }

        public static MxDiscontinuity GetMxDiscontinuityType( Vec3D v )
        {
            // Z is ignored; only X and Y decide the type.
            return GetMxDiscontinuityType( v.X, v.Y );
        }

        /// <summary>
        /// Zero counts as non-negative: (0, -1) gives End, (-1, -1) gives Corner, (2, 3) gives
        /// None.
        /// </summary>
        public static MxDiscontinuity GetMxDiscontinuityType( double x, double y )
        {
            bool isXDiscontinuity = false;
            bool isYDiscontinuity = false;

            // start condition meet: X < 0 and IsY > 0
            if( x < 0 )
                isXDiscontinuity = true;

            // end condition meet: Y < 0 and x > 0
            if( y < 0 )
                isYDiscontinuity = true;

            MxDiscontinuity type = MxDiscontinuity.None;
            if( !isXDiscontinuity && !isYDiscontinuity )
                return type;

            // Each later assignment overrides the earlier one, so the Corner check has to stay
            // last to win when both flags are set.
            if( isXDiscontinuity )
                type = MxDiscontinuity.Start;
            if( isYDiscontinuity )
                type = MxDiscontinuity.End;
            if( isXDiscontinuity & isYDiscontinuity )
                type = MxDiscontinuity.Corner;

            return type;
        }
    }
}

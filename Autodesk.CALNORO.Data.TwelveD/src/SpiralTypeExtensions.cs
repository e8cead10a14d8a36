/*
 * Maps spiral type text to a SpiralType value, ignoring case, so "clothoid" and "Clothoid" both
 * give Clothoid and any other text gives Unknown.
 */
using System;

namespace Autodesk.CALNORO.Data.TwelveD
{
    public static class SpiralTypeExtensions
    {
        public static SpiralType ConvertToSpiralType(this string spiralTypeText)
        {
            var text = spiralTypeText.ToUpperInvariant();

            if (text == "CLOTHOID")
            {
                return SpiralType.Clothoid;
            }

            return SpiralType.Unknown;
        }
    }
}

using System;

namespace VelmeNex
{
    /// <summary>NUnit 2's Assert.IsInstanceOfType, which the first commit's test calls; NUnit 3 removed it.</summary>
    public abstract class Assert : NUnit.Framework.Assert
    {
        public static void IsInstanceOfType(Type expected, object actual) { IsInstanceOf(expected, actual); }
    }
}

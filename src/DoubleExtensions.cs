/*
 * Extension checks on doubles that flag NaN and infinities; IsZeroOrInfOrNaN also treats any value
 * within 1e-10 of zero as zero.
 */
using System;

namespace EmissionCalculator
{
    public static class DoubleExtensions
    {
        public static bool IsZeroOrInfOrNaN(this double value)
        {
            return double.IsNaN(value) || double.IsInfinity(value) || Math.Abs(value) < 1e-10;
        }
        public static bool IsInfOrNaN(this double value)
        {
            return double.IsNaN(value) || double.IsInfinity(value);
        }
    }
}

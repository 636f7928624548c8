/*
 * Formats a byte count in the largest unit from B to TB that fits, truncating: 1536 gives 1 KB,
 * and negatives stay in B.
 */
using System;

namespace PacketParser
{
    public static class DiskUnit
    {
        public static string ToUnit(this long value)
        {
            if (value < 1024)
            {
                return $"{value} B";
            }
            else if (value < Math.Pow(1024, 2))
            {
                return $"{(value / 1024)} KB";
            }
            else if (value < Math.Pow(1024, 3))
            {
                return $"{(value / (1024L * 1024))} MB";
            }
            else if (value < Math.Pow(1024, 4))
            {
                return $"{(value / (1024L * 1024 * 1024))} GB";
            }
            else if (value < Math.Pow(1024, 5))
            {
                return $"{(value / (1024L * 1024 * 1024 * 1024))} TB";
            }

            // Counts of 1024^5 or more come back as the bare number with no unit.
            return value.ToString();
        }
    }
}

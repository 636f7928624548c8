/*
 * Replaces non-finite doubles with zero. NaN, positive infinity and negative infinity return 0,
 * and every other value, including very large finite ones, is returned unchanged.
 */
using PacketParser.Entities;
using System;

namespace PacketParser
{
    public class DoubleFix
    {
        public static double FixDouble(double value)
        {
            try
            {
                if (Double.IsInfinity(value) || Double.IsInfinity(value) || Double.IsNaN(value) || Double.IsNaN(value) ||
                    Double.IsPositiveInfinity(value) || Double.IsPositiveInfinity(value)
                    || Double.IsNegativeInfinity(value) || Double.IsNegativeInfinity(value)
                    )
                {
                    return 0;
                }
                return value;
            }
            catch (Exception ex)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }
    }
}

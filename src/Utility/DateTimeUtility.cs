/*
 * Returns the current UTC time as decimal text counting milliseconds or seconds since the Unix
 * epoch; the long cast truncates fractions instead of rounding.
 */
using System;

namespace Utility
{
    public class DateTimeUtility
    {
        public static string GetUnixTimeMillis()
        {
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            TimeSpan ts = DateTime.UtcNow - start;

            return ((long)ts.TotalMilliseconds).ToString();
        }

        public static string GetUnixTimeSecs()
        {
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            TimeSpan ts = DateTime.UtcNow - start;

            return ((long)ts.TotalSeconds).ToString();
        }
    }
}

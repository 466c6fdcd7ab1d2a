/*
 * Converts a DateTime to whole seconds since the Unix epoch, moving it to UTC first so local and
 * UTC inputs count alike; the cast drops fractions.
 */
using System;

namespace Utility
{
    public static class DateTimeExtensions
    {
        public static ulong ToUnixTimeSeconds(this DateTime dateTime)
        {
            DateTime utcTime = dateTime.ToUniversalTime();

            DateTime unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            TimeSpan timeSpan = utcTime - unixEpoch;
            return (ulong)timeSpan.TotalSeconds;
        }
    }
}

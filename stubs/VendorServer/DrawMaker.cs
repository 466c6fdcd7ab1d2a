// Stand-in for the maker's services: makes the draws of a lottery on its schedule. Draw k of a
// day falls at midnight + k * interval and is numbered yyyyMMdd-kkk; its numbers are random but
// fixed by the lottery and the draw number, so every request sees the same history.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace VendorServer
{
    public static class DrawMaker
    {
        // Lotteries whose interval the ID does not tell, in seconds.
        private static readonly Dictionary<string, int> Intervals = new Dictionary<string, int>
        {
            { "CQSSC", 1200 }, { "TJSSC", 1200 }, { "XJSSC", 1200 }, { "YNSSC", 1200 }, { "PK10", 1200 },
            { "GD11X5", 1200 }, { "HEB11X5", 1200 }, { "HLJ11X5", 1200 }, { "JS11X5", 1200 }, { "JX11X5", 1200 },
            { "LN11X5", 1200 }, { "SD11X5", 1200 }, { "SH11X5", 1200 }, { "XJ11X5", 1200 }, { "TXTFC", 600 },
            { "JNDSSC", 210 }, { "VRPK10", 180 }, { "LFHGSSC", 90 }, { "VRSSC", 90 }, { "LFDJSSC", 60 }, { "Lottery145", 60 },
            { "BA11X5", 60 }, { "ETHL11X5", 60 }, { "TRX11X5", 60 }, { "BAPK10", 60 }, { "GDYLPK10", 60 }, { "TRXPK10", 30 }
        };

        /// <summary>
        /// The draw interval in seconds: from the table, else from the lottery ID ("&lt;n&gt;F" n
        /// minutes, "HF" half a minute, "FF"/"LF" one minute), otherwise five minutes.
        /// </summary>
        public static int GetIntervalSeconds(string lotteryId)
        {
            int seconds;
            if (Intervals.TryGetValue(lotteryId, out seconds))
            {
                return seconds;
            }
            Match match = Regex.Match(lotteryId, @"(\d)F");
            if (match.Success && match.Groups[1].Value != "0")
            {
                return int.Parse(match.Groups[1].Value) * 60;
            }
            if (Regex.IsMatch(lotteryId, "HF(C|3D|PK)"))
            {
                return 30;
            }
            if (lotteryId.Contains("FF") || lotteryId.Contains("LF"))
            {
                return 60;
            }
            return 300;
        }

        /// <summary> The newest <paramref name="count"/> draws at <paramref name="now"/>, newest first. </summary>
        public static string GetLatest(string lotteryId, int count, DateTime now)
        {
            int seconds = GetIntervalSeconds(lotteryId);
            int perDay = 86400 / seconds;
            DateTime day = now.Date;
            int k = (int)((now - day).TotalSeconds / seconds);
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                if (k < 1)
                {
                    day = day.AddDays(-1);
                    k = perDay;
                }
                string expect = day.ToString("yyyyMMdd") + "-" + k.ToString(perDay >= 1000 ? "0000" : "000");
                DateTime time = day.AddSeconds((double)k * seconds);
                text.AppendFormat("{0}\t{1}\t{2}\r\n", expect, string.Join(",", MakeNumbers(lotteryId, expect)), time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                k--;
            }
            return text.ToString();
        }

        /// <summary>
        /// SSC 5 digits 0-9, 11X5 5 distinct of 01-11, PK10 an order of 01-10, PK6 an order of
        /// 01-06, 3D and Lucky28 3 digits 0-9, up/down lotteries ("LINE") one signed change.
        /// </summary>
        public static List<string> MakeNumbers(string lotteryId, string expect)
        {
            Random random = new Random(StableHash(lotteryId + "|" + expect));
            if (lotteryId.Contains("LINE"))
            {
                int change = random.Next(-500, 501);
                return new List<string> { (change > 0 ? "+" : change < 0 ? "-" : "") + (Math.Abs(change) / 100.0).ToString("0.00", CultureInfo.InvariantCulture) };
            }
            if (lotteryId.Contains("11X5"))
            {
                return Shuffle(Enumerable.Range(1, 11), random).Take(5).Select(n => n.ToString("00")).ToList();
            }
            if (lotteryId.Contains("PK10"))
            {
                return Shuffle(Enumerable.Range(1, 10), random).Select(n => n.ToString("00")).ToList();
            }
            if (lotteryId.Contains("PK6"))
            {
                return Shuffle(Enumerable.Range(1, 6), random).Select(n => n.ToString("00")).ToList();
            }
            int digits = lotteryId.EndsWith("3D") || lotteryId.Contains("28") ? 3 : 5;
            return Enumerable.Range(0, digits).Select(n => random.Next(10).ToString()).ToList();
        }

        private static List<int> Shuffle(IEnumerable<int> numbers, Random random)
        {
            List<int> list = numbers.ToList();
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = random.Next(i + 1);
                int t = list[i];
                list[i] = list[j];
                list[j] = t;
            }
            return list;
        }

        private static int StableHash(string text)
        {
            unchecked
            {
                int hash = (int)2166136261;
                foreach (char c in text)
                {
                    hash = (hash ^ c) * 16777619;
                }
                return hash & 0x7fffffff;
            }
        }
    }
}

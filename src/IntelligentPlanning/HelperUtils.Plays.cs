/*
 * Classifies lottery play names by the Chinese keywords they contain and counts how many bets a
 * set of selected codes makes. GetBetsCodeCount splits each entry into single numbers with
 * SplitCodeTokens, picks a formula from the play predicates, and counts with Combination,
 * CountSubsetProduct, CountTuples or CountSum. Number range, zero padding and token splitting
 * follow the lottery group read from AppState.Config, so results shift when that configuration
 * changes. GetCombinaCodes enumerates every code of a combination type through the recursive
 * AddCombination, and CountSum reuses it to count digit combinations for one sum. Play names are
 * looked up in AppState.PlayDic.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning
{
    public static partial class HelperUtils
    {
        #region 玩法
        /// <summary>
        /// A numeral's index plus one is its value, so 一 gives 1 and 十 gives 10; GetMaCount and
        /// GetRank read numbers out of play names this way.
        /// </summary>
        private const string ChineseNumbers = "一二三四五六七八九十";

        /// <summary> 当前彩种是否两位号码（11选5、PK10、PK6），两位号码之间用空格分开且不会重复 </summary>
        private static bool IsTwoDigitLottery()
        {
            // Without a loaded configuration or lottery, the code falls back to single-digit
            // handling.
            ConfigurationStatus.LotteryConfig lottery = AppState.Config?.Lottery;
            if (lottery == null)
                return false;
            return lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5 || lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10 || lottery.Group == ConfigurationStatus.LotteryGroup.PK6;
        }

        /// <summary> 当前彩种的全部单个号码 </summary>
        private static List<string> GetCodeNumbers(int pMin, int pMax)
        {
            ConfigurationStatus.LotteryConfig lottery = AppState.Config?.Lottery;
            // The single digits 0 to 9 are the default for any group not listed below.
            int min = 0, max = 9;
            if (lottery != null && lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                min = 1; max = 11;
            }
            else if (lottery != null && lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                min = 1; max = 10;
            }
            else if (lottery != null && lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
            {
                min = 1; max = 6;
            }
            // A caller range replaces the group range only when it is valid; passing -1 keeps the
            // group range, so GP11X5 with (-1, -1) yields 01 to 11.
            if (pMin >= 0 && pMax >= pMin)
            {
                min = pMin; max = pMax;
            }
            // Two-digit lotteries pad to two places so generated numbers match their tokens, e.g.
            // 5 becomes "05".
            string format = IsTwoDigitLottery() ? "00" : "0";
            List<string> list = new List<string>();
            for (int i = min; i <= max; i++)
                list.Add(i.ToString(format));
            return list;
        }

        /// <summary> 把一注号码拆成单个号码：有空格按空格分，一位号码按字符分 </summary>
        private static List<string> SplitCodeTokens(string pCode)
        {
            // "*" marks a position with nothing chosen and counts as no numbers.
            if (pCode == null || pCode == "*")
                return new List<string>();
            // "01 02 05" gives three tokens; runs of spaces leave no empty entries.
            if (pCode.Contains(" "))
                return pCode.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            // A two-digit code without spaces is a single token, e.g. "07".
            if (IsTwoDigitLottery())
                return pCode == "" ? new List<string>() : new List<string> { pCode };
            // Single-digit codes are written together, so "135" yields "1", "3", "5".
            return SplitChars(pCode);
        }

        /// <summary>
        /// Binomial coefficient C(n, k): zero when k is negative or larger than n, and one when k
        /// is 0.
        /// </summary>
        private static int Combination(int n, int k)
        {
            if (k < 0 || n < k)
                return 0;
            long result = 1;
            // Multiplying before dividing keeps each step whole, because after step i the value is
            // C(n-k+i, i); for C(5, 2) the steps are 1*4/1 = 4, then 4*5/2 = 10.
            for (int i = 1; i <= k; i++)
                result = result * (n - k + i) / i;
            return (int)result;
        }

        /// <summary> 码数：不定位“二码”为2 </summary>
        private static int GetMaCount(string pPlay)
        {
            // The index must be above 0 so that a character precedes 码.
            int index = pPlay.IndexOf("码");
            if (index > 0)
            {
                // For 不定位二码 the character before 码 is 二, giving 2; a non-numeral there gives 0 and
                // falls through.
                int value = ChineseNumbers.IndexOf(pPlay[index - 1]) + 1;
                if (value > 0)
                    return value;
            }
            // Plays without a numbered 码 count one number per bet.
            return 1;
        }

        /// <summary> 和值玩法 </summary>
        public static bool IsSumPlay(string pPlay)
        {
            return pPlay.Contains("和值");
        }

        /// <summary> 复式玩法：号码按位置排列，每个位置一串号码；两位号码的彩种组选复式也按此处理 </summary>
        public static bool IsCompoundPlay(string pPlay)
        {
            if (!pPlay.Contains("复式"))
                return false;
            // Group compound plays of single-digit lotteries return false here, so
            // GetBetsCodeCount counts them by distinct numbers instead of by positions.
            return !IsGroupPlay(pPlay) || IsTwoDigitLottery();
        }

        /// <summary> 单式玩法 </summary>
        public static bool IsSinglePlay(string pPlay)
        {
            return pPlay.Contains("单式");
        }

        /// <summary> 任选玩法类型 </summary>
        public static bool IsRXPlayType(string pPlayType)
        {
            return pPlayType.StartsWith("任");
        }

        /// <summary> 需要选择位置（万千百十个）的任选玩法 </summary>
        public static bool NeedsRXWZ(string pPlay)
        {
            // Direct compound any-choice plays already lay out their codes by position, so only
            // the other any-choice plays take a position choice.
            return (pPlay.StartsWith("任二") || pPlay.StartsWith("任三") || pPlay.StartsWith("任四")) && !pPlay.Contains("直选复式");
        }

        /// <summary> 龙虎玩法 </summary>
        public static bool IsDragonTigerPlay(string pPlay)
        {
            return pPlay.Contains("龙虎");
        }

        /// <summary> 号码连写的玩法（包胆、跨度） </summary>
        public static bool IsConcatCodePlay(string pPlay)
        {
            return pPlay.Contains("包胆") || pPlay.Contains("跨度");
        }

        /// <summary> 组选玩法（组三、组六、组选） </summary>
        public static bool IsGroupPlay(string pPlay)
        {
            return pPlay.Contains("组三") || pPlay.Contains("组六") || pPlay.Contains("组选");
        }

        /// <summary> 号码逐个列出的玩法（和值、大小单双） </summary>
        public static bool IsListedCodePlay(string pPlay)
        {
            return pPlay.Contains("和值") || pPlay.Contains("大小单双");
        }

        /// <summary> 号码较多、需要点击查看详细的玩法 </summary>
        public static bool IsDetailPlay(string pPlay)
        {
            return IsSinglePlay(pPlay) || pPlay.Contains("混合组选");
        }

        /// <summary> 玩法中的名次或星数：“第三名”为3，“前二”为2，“冠军”为1，没有时为0 </summary>
        public static int GetRank(string pPlay)
        {
            string text = pPlay;
            // Text after 第 is searched first, so 第三名 reads 3; otherwise 冠军 and 亚军 map directly to
            // 1 and 2.
            int index = text.IndexOf('第');
            if (index >= 0)
                text = text.Substring(index + 1);
            else if (text.Contains("冠军"))
                return 1;
            else if (text.Contains("亚军"))
                return 2;
            // The first numeral or digit wins: 前二 gives 2 and 任三直选 gives 3.
            foreach (char c in text)
            {
                int value = ChineseNumbers.IndexOf(c) + 1;
                if (value > 0)
                    return value;
                if (char.IsDigit(c))
                {
                    // Arabic digits are read as a whole run, so 第10名 gives 10 rather than 1.
                    string digits = new string(text.Substring(text.IndexOf(c)).TakeWhile(char.IsDigit).ToArray());
                    return Convert.ToInt32(digits);
                }
            }
            // Names without any number, such as 大小单双, give 0.
            return 0;
        }

        /// <summary> 号码组合方式 </summary>
        public static ConfigurationStatus.CombinaType GetCombinaType(string pPlay)
        {
            // Order matters here. Sum is checked first, so 组选和值 becomes HZ, and 混合组选 is tested
            // before the generic group test because it also contains 组选.
            if (IsSumPlay(pPlay))
                return ConfigurationStatus.CombinaType.HZ;
            if (pPlay.Contains("组三"))
                return ConfigurationStatus.CombinaType.Zu3;
            if (pPlay.Contains("混合组选"))
                return ConfigurationStatus.CombinaType.ZuHH;
            // Indefinite-position and 任选 plays are unordered, like group plays.
            if (IsGroupPlay(pPlay) || pPlay.Contains("不定位") || pPlay.StartsWith("任选"))
                return ConfigurationStatus.CombinaType.ZuX;
            return ConfigurationStatus.CombinaType.ZX;
        }

        /// <summary>
        /// 某种组合方式的全部号码：pCount 个号码一注，pMin、pMax 为号码范围（-1 为当前彩种的号码）。
        /// 一位号码连写，两位号码用空格分开；和值返回 pCount 个号码的全部和值。
        /// </summary>
        public static List<string> GetCombinaCodes(ConfigurationStatus.CombinaType pType, int pCount, int pMin, int pMax)
        {
            List<string> numbers = GetCodeNumbers(pMin, pMax);
            bool twoDigit = IsTwoDigitLottery();
            string split = twoDigit ? " " : "";
            // Sums run from the smallest to the largest total of pCount numbers, using distinct
            // numbers for two-digit lotteries and repeated ones for single digits; 0-9 with 3
            // numbers gives "0" to "27", and 11-choose-5 with 2 gives 3 (1+2) to 21 (10+11).
            if (pType == ConfigurationStatus.CombinaType.HZ)
            {
                List<int> values = numbers.Select(t => Convert.ToInt32(t)).ToList();
                int count = Math.Max(1, pCount);
                int min = twoDigit ? values.Take(count).Sum() : values[0] * count;
                int max = twoDigit ? values.Skip(values.Count - count).Sum() : values[values.Count - 1] * count;
                return ExpandRange(min + "-" + max);
            }
            // When a bet has one number, the bets are just the number list.
            if (pCount <= 1)
                return numbers;
            List<string> result = new List<string>();
            AddCombination(pType, numbers, pCount, twoDigit, new List<int>(), result, split);
            return result;
        }

        /// <summary>
        /// Builds every pCount-number code of the given type depth first; pCurrent holds indexes
        /// into pNumbers for the code under construction, and each complete code is appended to
        /// pResult.
        /// </summary>
        private static void AddCombination(ConfigurationStatus.CombinaType pType, List<string> pNumbers, int pCount, bool pTwoDigit, List<int> pCurrent, List<string> pResult, string pSplit)
        {
            if (pCurrent.Count == pCount)
            {
                // Zu3 keeps codes with exactly one pair, such as "001", and drops "000" and "012".
                if (pType == ConfigurationStatus.CombinaType.Zu3 && pCurrent.Distinct().Count() != 2)
                    return;
                // ZuHH drops codes in which every number is the same.
                if (pType == ConfigurationStatus.CombinaType.ZuHH && pCurrent.Distinct().Count() == 1)
                    return;
                pResult.Add(string.Join(pSplit, pCurrent.Select(i => pNumbers[i])));
                return;
            }
            // 直选有顺序，组选按从小到大；组三和混合组选可以重号，直选只有一位号码的彩种可以重号。
            bool ordered = pType == ConfigurationStatus.CombinaType.ZX;
            // Single-digit direct codes may repeat a digit, so 2 numbers over 0-9 give 100 codes,
            // "00" to "99".
            bool repeat = pType == ConfigurationStatus.CombinaType.Zu3 || pType == ConfigurationStatus.CombinaType.ZuHH || (ordered && !pTwoDigit);
            // Direct codes restart at index 0 in each position, which gives all orderings.
            // Unordered codes start at the last index (when repeats are allowed) or just past it,
            // so each set appears once, in ascending order.
            int start = (ordered || pCurrent.Count == 0) ? 0 : pCurrent[pCurrent.Count - 1] + (repeat ? 0 : 1);
            for (int i = start; i < pNumbers.Count; i++)
            {
                // Direct codes of two-digit lotteries cannot reuse a number, so "01 01" is never
                // produced.
                if (!repeat && pCurrent.Contains(i))
                    continue;
                pCurrent.Add(i);
                AddCombination(pType, pNumbers, pCount, pTwoDigit, pCurrent, pResult, pSplit);
                // Removing the last index restores pCurrent for the next candidate at this depth.
                pCurrent.RemoveAt(pCurrent.Count - 1);
            }
        }

        /// <summary> 投注注数 </summary>
        public static int GetBetsCodeCount(List<string> pCodeList, string pPlay, List<int> pRXWZ)
        {
            // A null or empty list gives 0.
            if (pCodeList == null || pCodeList.Count == 0)
                return 0;
            int rank = GetRank(pPlay);
            if (IsCompoundPlay(pPlay))
            {
                // Each entry holds the numbers for one position.
                List<List<string>> parts = pCodeList.Select(SplitCodeTokens).ToList();
                // 任选 and group compound plays count the ways to choose rank numbers from all
                // distinct numbers; 任选三 with 5 distinct numbers gives C(5, 3) = 10.
                if (pPlay.StartsWith("任选") || IsGroupPlay(pPlay))
                    return Combination(parts.SelectMany(t => t).Distinct().Count(), rank);
                if (pPlay.StartsWith("任"))
                {
                    // 任选直选复式：在选了号码的位置里任取 rank 个位置，各位置号码个数相乘后相加。
                    List<int> sizes = parts.Where(t => t.Count > 0).Select(t => t.Count).ToList();
                    // Sizes [2, 3, 1] with rank 2 give 2*3 + 2*1 + 3*1 = 11.
                    return CountSubsetProduct(sizes, 0, rank);
                }
                // Two-digit lotteries forbid the same number in two positions, so tuples are
                // counted with distinctness.
                return CountTuples(parts, 0, new List<string>(), IsTwoDigitLottery());
            }
            int count;
            // Each single-bet line other than a blank or "*" is one bet.
            if (IsSinglePlay(pPlay))
                count = pCodeList.Count(t => t != "" && t != "*");
            else if (IsSumPlay(pPlay))
                count = pCodeList.Sum(t => CountSum(t, pPlay, rank));
            else
            {
                // Numbers from all entries are pooled, and n counts the distinct ones.
                List<string> tokens = pCodeList.SelectMany(SplitCodeTokens).ToList();
                int n = tokens.Distinct().Count();
                // 定位胆 counts every token, including repeats across positions. 组三 with n numbers
                // gives n*(n-1), since one number forms the pair and another the single, so 3
                // numbers make 6. The 组选 suffix tests use EndsWith, so 组选6 does not catch 组选60.
                // Anything unmatched counts one bet per entry.
                if (pPlay.Contains("定位胆"))
                    count = tokens.Count;
                else if (pPlay.Contains("组三"))
                    count = n * (n - 1);
                else if (pPlay.Contains("组六"))
                    count = Combination(n, 3);
                else if (pPlay.EndsWith("组选24"))
                    count = Combination(n, 4);
                else if (pPlay.EndsWith("组选120"))
                    count = Combination(n, 5);
                else if (pPlay.EndsWith("组选6"))
                    count = Combination(n, 2);
                else if (pPlay.Contains("组选复式"))
                    count = Combination(n, rank);
                else if (pPlay.Contains("不定位"))
                    count = Combination(n, GetMaCount(pPlay));
                else
                    count = pCodeList.Count;
            }
            // Non-compound 任 plays other than 任选 are multiplied by the number of ways to pick rank
            // positions from those chosen, so 任二 with 4 positions gives ×6. Compound plays
            // returned earlier and are never multiplied, and too few positions leave the count as
            // it is.
            if (pPlay.StartsWith("任") && !pPlay.StartsWith("任选") && pRXWZ != null && rank > 0 && pRXWZ.Count >= rank)
                count *= Combination(pRXWZ.Count, rank);
            return count;
        }

        /// <summary>
        /// Adds up, over every way to pick pLeft sizes in index order starting at pStart, the
        /// product of the picked sizes.
        /// </summary>
        private static int CountSubsetProduct(List<int> pSizes, int pStart, int pLeft)
        {
            if (pLeft == 0)
                return 1;
            int total = 0;
            // The bound leaves enough later items for the remaining picks; asking for more than
            // remain yields 0.
            for (int i = pStart; i <= pSizes.Count - pLeft; i++)
                total += pSizes[i] * CountSubsetProduct(pSizes, i + 1, pLeft - 1);
            return total;
        }

        /// <summary>
        /// Counts tuples with one number per position; pUsed holds the numbers already taken by
        /// earlier positions.
        /// </summary>
        private static int CountTuples(List<List<string>> pParts, int pIndex, List<string> pUsed, bool pDistinct)
        {
            if (pIndex == pParts.Count)
                return 1;
            // Without distinctness the count is the product of the remaining sizes, so [3, 2, 4]
            // gives 24, and any empty position gives 0.
            if (!pDistinct)
                return pParts.Skip(pIndex).Aggregate(1, (sum, t) => sum * t.Count);
            int total = 0;
            foreach (string code in pParts[pIndex])
            {
                // ["01","02"] followed by ["01","03"] yields 01-03, 02-01 and 02-03, which is 3
                // tuples.
                if (pUsed.Contains(code))
                    continue;
                pUsed.Add(code);
                total += CountTuples(pParts, pIndex + 1, pUsed, true);
                pUsed.RemoveAt(pUsed.Count - 1);
            }
            return total;
        }

        /// <summary> 一个和值的注数：直选为各位数字之和等于和值的排列数，组选为不全相同的组合数，其他玩法一个和值一注 </summary>
        private static int CountSum(string pSum, string pPlay, int pRank)
        {
            int sum;
            // Non-numeric entries add no bets.
            if (!int.TryParse(pSum, out sum))
                return 0;
            // Only digit-based direct or group sums with two or more positions have several bets
            // per sum.
            if (IsTwoDigitLottery() || pRank < 2 || !(pPlay.Contains("直选和值") || pPlay.Contains("组选和值")))
                return 1;
            ConfigurationStatus.CombinaType type = pPlay.Contains("直选和值") ? ConfigurationStatus.CombinaType.ZX : ConfigurationStatus.CombinaType.ZuHH;
            // Enumerates every code over 0-9 and counts those whose digits add up to the sum. A
            // direct sum of 1 over 2 digits matches "01" and "10" (2 bets), a group sum of 1 over
            // 3 digits matches only "001", and ZuHH leaves out codes like "000".
            return GetCombinaCodes(type, pRank, 0, 9).Count(t => t.Sum(c => c - '0') == sum);
        }

        /// <summary> 显示投注号码：复式按位置用逗号分开，其他用空格分开 </summary>
        public static string GetBetsCodeText(List<string> pCodeList, string pPlay)
        {
            if (pCodeList == null)
                return "";
            // Compound entries each hold one position, so they are shown comma-separated, as in
            // "12,34,5".
            return string.Join(IsCompoundPlay(pPlay) ? "," : " ", pCodeList);
        }

        /// <summary> 玩法类型下的全部玩法名称 </summary>
        public static List<string> GetPlayNames(string pPlayType)
        {
            List<ConfigurationStatus.PlayBase> list;
            // An unknown play type gives an empty list.
            if (!AppState.PlayDic.TryGetValue(pPlayType, out list))
                return new List<string>();
            return list.Select(t => t.PlayName).ToList();
        }

        /// <summary> 玩法信息，找不到返回 null </summary>
        public static ConfigurationStatus.PlayBase GetPlayBase(string pPlayType, string pPlayName)
        {
            List<ConfigurationStatus.PlayBase> list;
            // A null type is checked first because Dictionary lookups throw on a null key; an
            // unknown play name yields null through FirstOrDefault.
            if (pPlayType == null || !AppState.PlayDic.TryGetValue(pPlayType, out list))
                return null;
            return list.FirstOrDefault(t => t.PlayName == pPlayName);
        }

        /// <summary> 范围“3-19”展开为 3,4,...,19；单个数字为它自己 </summary>
        public static List<string> ExpandRange(string pRange)
        {
            List<string> list = new List<string>();
            // "3-19" yields 3 through 19 and "5" yields only 5; a non-numeric start gives an empty
            // list, and a start above the end gives no numbers.
            string[] array = pRange.Split('-');
            int min, max;
            if (!int.TryParse(array[0].Trim(), out min))
                return list;
            // A missing or non-numeric end makes the range a single number.
            if (array.Length < 2 || !int.TryParse(array[1].Trim(), out max))
                max = min;
            for (int i = min; i <= max; i++)
                list.Add(i.ToString());
            return list;
        }

        /// <summary> 拆成单个字符 </summary>
        public static List<string> SplitChars(string pText)
        {
            // Each character becomes one entry, so this suits only single-digit codes.
            return pText.Select(c => c.ToString()).ToList();
        }
        #endregion
    }
}

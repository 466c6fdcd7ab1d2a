/*
 * Checks bet codes against drawn numbers and settles plans. SettlePlan drives the process for each
 * group key of a plan. GetPositionGroups decides which draw positions to compare. VerificationCode
 * slices the draw to those positions and adds up CountWin over every position group. CountsAsWin
 * applies the optional 任选 win-count filter, and GetPlanOdds picks the odds before the gain is
 * computed. CountWin chooses a rule by testing the play name for substrings in a fixed order, so a
 * name matched early never reaches later rules. Codes compare as numbers when they parse, so "05"
 * equals "5".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning
{
    /// <summary> 投注：开奖核对、结算与金额 </summary>
    public static partial class HelperUtils
    {
        /// <summary> 金额取 3 位小数 </summary>
        public static double RoundMoney(double value)
        {
            return Math.Round(value, 3);
        }

        /// <summary> 金额文本，3 位小数；trim 时去掉末尾的 0 </summary>
        public static string FormatMoney(double value, bool trim)
        {
            // Adding 0.0 turns a rounded -0 into 0, so it never shows as "-0".
            value = Math.Round(value, 3) + 0.0;
            // Uses the current culture's number format. With trim, 1.5 gives "1.5" and 2 gives
            // "2"; without trim they give "1.500" and "2.000".
            return value.ToString(trim ? "0.###" : "0.000");
        }

        private static int ToNumber(string text)
        {
            int value;
            // Returns -1 for any text that is not an integer, so -1 means "not a number". The text
            // must not be null.
            return int.TryParse(text.Trim(), out value) ? value : -1;
        }

        private static bool SameCode(string a, string b)
        {
            // An exact string match is tried first, so non-numeric codes such as "龙" match only
            // themselves. The x >= 0 check stops two different non-numeric strings from matching
            // through their shared -1.
            if (a == b)
                return true;
            int x = ToNumber(a);
            return x >= 0 && x == ToNumber(b);
        }

        /// <summary> 一注号码拆成单个号码：有分隔符按分隔符，两位号码的彩种每两位一个，其余每位一个 </summary>
        private static List<string> CodeTokens(string bet, string sample)
        {
            // With separators, "01 02" gives ["01","02"]. Without them, "0102" with a
            // two-character sample gives ["01","02"], and "123" with sample "5" gives
            // ["1","2","3"]. An odd length leaves a short last token: "012" gives "01","2".
            char[] separators = new char[] { ' ', ',', '|' };
            if (bet.IndexOfAny(separators) >= 0)
                return bet.Split(separators, StringSplitOptions.RemoveEmptyEntries).ToList();
            int size = sample.Length == 2 ? 2 : 1;
            List<string> list = new List<string>();
            for (int i = 0; i < bet.Length; i += size)
                list.Add(bet.Substring(i, Math.Min(size, bet.Length - i)));
            return list;
        }

        /// <summary> 紧跟在 marker 之后（after）或之前的中文数字，"任三" -> 3；没有返回 0 </summary>
        private static int ChineseCount(string text, string marker, bool after)
        {
            // Only the first occurrence of the marker is used. A digit converts directly, so "任3"
            // gives 3. Any other character gives its position in ChineseNumbers plus one, so a
            // character not found there gives 0.
            int index = text.IndexOf(marker);
            if (index < 0)
                return 0;
            index = after ? index + marker.Length : index - 1;
            if (index < 0 || index >= text.Length)
                return 0;
            char c = text[index];
            return char.IsDigit(c) ? c - '0' : ChineseNumbers.IndexOf(c) + 1;
        }

        private static int CountCombination(int n, int k)
        {
            // Returns 0 when k is out of range. Each step stays an exact integer. Example C(4,2):
            // after i=1 the result is 1*3/1=3; after i=2 it is 3*4/2=6.
            if (k < 0 || k > n)
                return 0;
            long result = 1;
            for (int i = 1; i <= k; i++)
                result = result * (n - k + i) / i;
            return (int)result;
        }

        /// <summary>
        /// Backtracking that reuses current and copies it at each completion, giving index order.
        /// Source [0,2,4] with count 2 gives [0,2],[0,4],[2,4]. Count 0 gives one empty list; a
        /// count larger than the source gives none.
        /// </summary>
        private static void PositionCombinations(List<int> source, int start, int count, List<int> current, List<List<int>> result)
        {
            if (current.Count == count)
            {
                result.Add(new List<int>(current));
                return;
            }
            for (int i = start; i < source.Count; i++)
            {
                current.Add(source[i]);
                PositionCombinations(source, i + 1, count, current, result);
                current.RemoveAt(current.Count - 1);
            }
        }

        /// <summary> 一注要核对的位置组合：任选玩法是所选位置的全部组合，其余玩法是玩法的位置 </summary>
        public static List<List<int>> GetPositionGroups(string playType, string playName, List<int> rxwz, List<string> codes)
        {
            ConfigurationStatus.PlayBase playBase = GetPlayBase(playType, playName);
            // The 任选 path runs only when positions were chosen and the play type is a 任选 type.
            if (rxwz != null && rxwz.Count > 0 && IsRXPlayType(playType))
            {
                int count = ChineseCount(playType, "任", true);
                // If the count is still 0, result holds one empty group, and VerificationCode then
                // returns 0 with state 撤.
                if (count <= 0 && playBase != null)
                    count = playBase.CodeCount;
                List<List<int>> result = new List<List<int>>();
                // Positions are sorted first, so chosen positions [3,0,1] with 任二 give
                // [0,1],[0,3],[1,3].
                PositionCombinations(rxwz.OrderBy(t => t).ToList(), 0, count, new List<int>(), result);
                return result;
            }
            // The fallback covers every position of the bet codes, so 3 codes give [0,1,2]. Null
            // codes give an empty group, which settles as 撤.
            List<int> indexList = playBase != null && playBase.IndexList != null && playBase.IndexList.Count > 0 ? playBase.IndexList : Enumerable.Range(0, codes == null ? 0 : codes.Count).ToList();
            return new List<List<int>> { new List<int>(indexList) };
        }

        private static string SizeParity(int value, int lowPlusHigh)
        {
            // Doubling avoids halving an odd total. With 9, the value 5 gives 10 > 9, so it is 大,
            // and it is odd, so the result is "大单"; 4 gives "小双". With 11, the value 6 counts as
            // 大.
            return (value * 2 > lowPlusHigh ? "大" : "小") + (value % 2 != 0 ? "单" : "双");
        }

        /// <summary> 一个位置组合的中奖注数；view 是这组开奖在玩法下的结果 </summary>
        private static int CountWin(string play, List<int> positions, List<string> open, List<string> bets, out string view)
        {
            // The first drawn value sets the token width used by CodeTokens: two characters or
            // one.
            string sample = open[0];
            view = string.Join(",", open);
            if (IsDragonTigerPlay(play))
            {
                // Only the first and last positions are compared. For example, open ["7","3"]
                // gives 龙. Non-numeric values count as -1.
                int first = ToNumber(open[0]);
                int last = ToNumber(open[open.Count - 1]);
                string result = first > last ? "龙" : (first < last ? "虎" : "和");
                view = result;
                return bets.Count(t => t == result);
            }
            if (play.Contains("大小单双"))
            {
                int lowPlusHigh = sample.Length == 2 ? 11 : 9;
                // For 和值 the midpoint total scales with the number of positions. For example,
                // three one-digit numbers summing to 14 give 28 > 27, so the result is "大双".
                List<string> attrs = play.Contains("和值")
                    ? new List<string> { SizeParity(open.Sum(t => ToNumber(t)), lowPlusHigh * open.Count) }
                    : open.Select(t => SizeParity(ToNumber(t), lowPlusHigh)).ToList();
                view = string.Join("-", attrs);
                int count = 0;
                foreach (string bet in bets)
                {
                    // A bet with one part per attribute must match each position in order, for
                    // example "大-双". A one-part bet such as "大" scores once for every position
                    // whose attribute contains it. With attrs ["大单","小双"], "大" scores 1, "大-双"
                    // scores 1 and "小-双" scores 0. Bets with any other number of parts score
                    // nothing.
                    string[] parts = bet.Split('-');
                    if (parts.Length == attrs.Count)
                    {
                        if (parts.Select((p, i) => attrs[i].Contains(p)).All(t => t))
                            count++;
                    }
                    else if (parts.Length == 1)
                        count += attrs.Count(t => t.Contains(bet));
                }
                return count;
            }
            if (play.Contains("涨跌"))
            {
                view = open[0];
                // 涨跌 bets are compared as plain strings against the drawn values.
                return bets.Count(t => open.Contains(t));
            }
            if (IsSumPlay(play))
            {
                int sum = open.Sum(t => ToNumber(t));
                view = sum.ToString();
                // Each bet is a single sum. For example, a draw of 1,2,3 gives 6, so the bet "6"
                // wins once.
                return bets.Count(t => ToNumber(t) == sum);
            }
            if (play.Contains("跨度"))
            {
                List<int> values = open.Select(t => ToNumber(t)).ToList();
                // For example, a draw of 1,5,3 gives a span of 4.
                int span = values.Max() - values.Min();
                view = span.ToString();
                return bets.Count(t => ToNumber(t) == span);
            }
            // All tokens of all bets are pooled, and "*" placeholders are dropped.
            List<string> codes = bets.SelectMany(t => CodeTokens(t, sample)).Where(t => t != "*").Distinct().ToList();
            if (play.Contains("不定位"))
            {
                int need = Math.Max(ChineseCount(play, "码", false), 1);
                // The needed count is taken from the character before 码, with a minimum of 1. The
                // result is the number of ways to pick that many of the hit codes; for example, 3
                // hit codes with 2 needed give 3.
                return CountCombination(codes.Count(c => open.Any(o => SameCode(o, c))), need);
            }
            // This branch applies only when the play name has a count after 任选 and at least 5
            // values were drawn.
            int rx = ChineseCount(play, "任选", true);
            if (rx > 0 && open.Count >= 5)
            {
                int drawn = open.Count;
                if (IsSinglePlay(play))
                {
                    return bets.Count(t =>
                    {
                        int hits = CodeTokens(t, sample).Count(c => open.Any(o => SameCode(o, c)));
                        // A single bet wins when it covers at least rx drawn values. When rx
                        // exceeds the number drawn, it must instead cover every drawn value.
                        return rx <= drawn ? hits >= rx : hits == drawn;
                    });
                }
                int hit = codes.Count(c => open.Any(o => SameCode(o, c)));
                // When rx is at most the number drawn, 4 hits with rx 3 give C(4,3)=4. Otherwise
                // every drawn value must be hit, and the leftover codes fill the rest. For
                // example, 5 drawn, rx 6 and 7 codes that hit all 5 give C(2,1)=2.
                return rx <= drawn ? CountCombination(hit, rx) : (hit == drawn ? CountCombination(codes.Count - drawn, rx - drawn) : 0);
            }
            if (play.Contains("组三") || play.Contains("组六") || play.Contains("组选"))
            {
                int distinct = open.Select(t => ToNumber(t)).Distinct().Count();
                // 组三 needs exactly two distinct values, and 组六 needs all values distinct. A draw
                // where every value is the same, such as 3,3,3, scores nothing for any of these
                // plays.
                if ((play.Contains("组三") && distinct != 2) || (play.Contains("组六") && distinct != open.Count) || (distinct == 1 && open.Count > 1))
                    return 0;
                // 包胆 counts each distinct bet code that appears in the draw.
                if (play.Contains("包胆"))
                    return codes.Count(c => open.Any(o => SameCode(o, c)));
                if (IsSinglePlay(play) || play.Contains("混合"))
                {
                    // Order does not matter here. A draw of 3,1,1 gives the key "1,1,3", so the
                    // bet "113" wins.
                    string key = string.Join(",", open.Select(t => ToNumber(t)).OrderBy(t => t));
                    return bets.Count(t => string.Join(",", CodeTokens(t, sample).Select(c => ToNumber(c)).OrderBy(c => c)) == key);
                }
                // A compound group bet wins once when every drawn value is among the bet codes.
                return open.All(o => codes.Any(c => SameCode(c, o))) ? 1 : 0;
            }
            if (IsSinglePlay(play))
                return bets.Count(t => SameSequence(CodeTokens(t, sample), open));
            if (positions.Count == 1)
                return bets.Sum(t => CodeTokens(t, sample).Count(c => SameCode(c, open[0])));
            if (IsCompoundPlay(play) || play.Contains("定位胆"))
            {
                // One entry per position: either the play's positions in order, or all positions
                // of the draw (任选 and 定位胆), picked by the absolute position.
                int hit = 0;
                for (int i = 0; i < positions.Count; i++)
                {
                    string entry = bets.Count == positions.Count ? bets[i] : (positions[i] < bets.Count ? bets[positions[i]] : "*");
                    // A "*" entry cannot match a numeric draw, so a position without an entry
                    // never hits.
                    if (CodeTokens(entry, sample).Any(c => SameCode(c, open[i])))
                        hit++;
                }
                if (play.Contains("定位"))
                    return hit;
                // 任选直选复式 without chosen positions: any GetRank of the positions.
                if (play.StartsWith("任") && !play.StartsWith("任选"))
                    return CountCombination(hit, GetRank(play));
                // All other compound plays need every position hit and then score exactly 1.
                return hit == positions.Count ? 1 : 0;
            }
            return bets.Count(t => SameSequence(CodeTokens(t, sample), open));
        }

        private static bool SameSequence(List<string> codes, List<string> open)
        {
            if (codes.Count != open.Count)
                return false;
            for (int i = 0; i < codes.Count; i++)
            {
                if (!SameCode(codes[i], open[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 核对一注号码：返回中奖注数，state 为 中 / 挂；开奖号码不全（没有玩法的位置）时为 撤。
        /// sumList 是 GetPositionGroups 给出的位置组合，view 是开奖在玩法下的结果（龙虎、大小单双、和值）。
        /// </summary>
        public static int VerificationCode(string play, List<List<int>> sumList, List<string> openList, List<string> betList, ref string view, out string state)
        {
            // State stays 撤 on every early return below.
            state = "撤";
            if (openList == null || openList.Count == 0 || betList == null || betList.Count == 0 || sumList == null || sumList.Count == 0)
                return 0;
            int winCount = 0;
            List<string> views = new List<string>();
            foreach (List<int> positions in sumList)
            {
                // A group pointing past the end of the draw returns 0 for the whole bet,
                // discarding wins already counted for earlier groups.
                if (positions.Count == 0 || positions.Exists(t => t < 0 || t >= openList.Count))
                    return 0;
                string result;
                // Each group gets its own slice of the draw, in the group's position order.
                winCount += CountWin(play, positions, positions.Select(t => openList[t]).ToList(), betList, out result);
                views.Add(result);
            }
            // View is only replaced on this path; on 撤 the caller's value comes back unchanged.
            view = string.Join(",", views);
            state = winCount > 0 ? "中" : "挂";
            return winCount;
        }

        /// <summary> 是否算中：设置了任选中奖个数时，中奖注数要在其中 </summary>
        public static bool CountsAsWin(int winCount, string play, List<int> rxzjList)
        {
            if (winCount <= 0)
                return false;
            // With a filter of [2,3], a win count of 3 counts as a win and 1 does not.
            if (rxzjList != null && rxzjList.Count > 0)
                return rxzjList.Contains(winCount);
            return true;
        }

        /// <summary>
        /// 混合赔率 "a:b:c"：龙虎按 龙:虎:和，涨跌按 涨:跌，组选（混合组选、包胆、组选和值）按
        /// 组三:组六（开奖有对子为组三），其余按 大:小:单:双，取中奖号码那一项。
        /// </summary>
        private static double GetPlanOdds(ConfigurationStatus.SCPlan plan, List<string> numbers, string view, List<string> drawn)
        {
            if (string.IsNullOrEmpty(plan.mixPrize))
                return plan.Mode;
            string[] prizes = plan.mixPrize.Split(':');
            int index;
            if (!IsDragonTigerPlay(plan.Play) && IsGroupPlay(plan.Play))
                index = drawn.Distinct().Count() < drawn.Count ? 0 : 1;
            else
            {
                string codeSet = IsDragonTigerPlay(plan.Play) ? "龙虎和" : (plan.Play.Contains("涨跌") ? "涨跌" : "大小单双");
                // The first bet whose every '-' part appears in the view is taken as the winning
                // one. Its first part is then looked up in SplitChars(codeSet).
                string winCode = numbers.FirstOrDefault(t => t.Split('-').All(p => view.Contains(p)));
                index = winCode == null ? 0 : SplitChars(codeSet).IndexOf(winCode.Split('-')[0]);
            }
            // No winning bet, a part that is not found, or too few prices all fall back to the
            // first price.
            if (index < 0 || index >= prizes.Length)
                index = 0;
            double odds;
            // A price that does not parse falls back to plan.Mode.
            return double.TryParse(prizes[index], out odds) ? odds : plan.Mode;
        }

        /// <summary>
        /// 结算计划：逐个组号核对开奖号码，得出组号的 中 / 挂 / 撤 与盈亏，计划的 Gain 与 State。
        /// 盈亏 = 赔率 × 倍数 × 中奖注数 − 单注金额 × 倍数 × 注数；撤单不计盈亏。
        /// betsScheme may be null; when given, its codes of the same group get IsWin / IsCancel.
        /// </summary>
        public static void SettlePlan(ConfigurationStatus.BetsScheme betsScheme, ConfigurationStatus.SCPlan plan, List<string> openList)
        {
            List<int> rxzjList = new List<int>();
            // RXZJ is a comma list. Entries that are not integers are skipped, and an empty list
            // turns the win-count filter off.
            foreach (string item in (plan.RXZJ ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int value;
                if (int.TryParse(item, out value))
                    rxzjList.Add(value);
            }
            double gain = 0.0;
            foreach (KeyValuePair<string, ConfigurationStatus.SCPlan.KeyData> item in plan.KeyDic)
            {
                ConfigurationStatus.SCPlan.KeyData data = item.Value;
                string view = "";
                string state;
                List<List<int>> sumList = GetPositionGroups(plan.PlayType, plan.PlayName, plan.RXWZ, data.Numbers);
                int winCount = VerificationCode(plan.Play, sumList, openList, data.Numbers, ref view, out state);
                data.WinCount = winCount;
                // Gain is reset so a 撤 group contributes 0.
                data.Gain = 0.0;
                if (state == "撤")
                    data.State = state;
                else
                {
                    bool isWin = CountsAsWin(winCount, plan.Play, rxzjList);
                    data.State = isWin ? "中" : "挂";
                    double times = plan.AutoTimes(item.Key, true);
                    // For example, times 2, Money 1 and BetCount 5 give a stake of 10. A win at
                    // odds 9.8 with one winning bet gives a bonus of 19.6 and a gain of 9.6.
                    double stake = times * plan.Money * plan.BetCount(item.Key);
                    // Only the first position group's drawn values are passed on, for the pair
                    // check in GetPlanOdds. Outside 撤, that group exists and is in range.
                    List<string> drawn = sumList[0].Select(t => openList[t]).ToList();
                    double bonus = isWin ? GetPlanOdds(plan, data.Numbers, view, drawn) * times * winCount : 0.0;
                    data.Gain = Math.Round(bonus - stake, 6);
                }
                gain += data.Gain;
                ConfigurationStatus.BetsCode betsCode;
                // Codes with no matching key in BetsCodeDic keep their flags.
                if (betsScheme != null && betsScheme.BetsCodeDic != null && betsScheme.BetsCodeDic.TryGetValue(item.Key, out betsCode))
                {
                    betsCode.IsWin = data.State == "中";
                    betsCode.IsCancel = data.State == "撤";
                }
            }
            plan.Gain = Math.Round(gain, 6);
            // The plan is 撤 when it has no groups or IsCancel is true; otherwise IsWin decides.
            // Both are read after every group's State was set above.
            plan.State = plan.KeyDic.Count == 0 || plan.IsCancel ? "撤" : (plan.IsWin ? "中" : "挂");
        }
    }
}

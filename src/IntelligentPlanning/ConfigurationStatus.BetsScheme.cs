/*
 * Holds one scheme being bet together with its doubling settings. Each group key's current round
 * lives in FNBTIndexDic and its win/loss streak in StreakDic. NextBTIndex picks the round after a
 * result, either from an advanced round table (TimesSchemeList) or from a straight list of
 * multipliers, and reports a burst. AutoBets.CountAutoTimes calls it for each key of a plain
 * scheme, while this class's CountAutoTimes moves a combined scheme and its children's keys on one
 * hit or miss. GJBTScheme writes the advanced table as one "|"-separated line per round and reads
 * it back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace IntelligentPlanning
{
    public partial class ConfigurationStatus
    {
        /// <summary> 投注中的一个方案 </summary>
        public class BetsScheme
        {
            public Dictionary<string, int> ZHFNZJCountDic = new Dictionary<string, int>();
            public Dictionary<string, BetsCode> BetsCodeDic = new Dictionary<string, BetsCode>();
            public Dictionary<string, List<string>> BetsNumberDic = new Dictionary<string, List<string>>();
            public LSData LSDataInfo;

            // 组号 -> 连中（正数）/ 连挂（负数）
            internal Dictionary<string, int> StreakDic = new Dictionary<string, int>();
            /// <summary>
            /// Total FNGain at the last profit or loss jump in AutoBets.YLHTMain; the next jump's
            /// gain is measured from here, and a full DefaultTimes sets it to 0.
            /// </summary>
            internal double YLHTGainSave;
            /// <summary>
            /// Set by each settlement, cleared by ResetBTIndex, and read through IsBD.
            /// </summary>
            internal bool IsBurst;

            public Scheme SchemeInfo { get; set; }
            public string ParentFNName { get; set; } = "";
            public SCTimesCount Times { get; set; } = new SCTimesCount();
            public List<string> ExpectList { get; } = new List<string>();
            public Dictionary<string, bool> ExpectCountDic { get; } = new Dictionary<string, bool>();
            /// <summary>
            /// 0-based round for each group key; a missing key reads as round 0 in CountAutoTimes.
            /// </summary>
            public Dictionary<string, int> FNBTIndexDic { get; } = new Dictionary<string, int>();
            public Dictionary<string, object> ZuKeyDic { get; } = new Dictionary<string, object>();
            public bool IsBetsYes { get; set; }
            public bool IsMNBets { get; set; }
            public bool IsStopAddFN { get; set; }
            public double MNBetsGainSave { get; set; }
            public double ZSBetsGainSave { get; set; }
            public DateTime DSJEndBetsTime { get; set; } = DateTime.MinValue;

            private FNBase FN { get { return SchemeInfo == null ? null : SchemeInfo.FNInfo; } }

            public bool IsZHFNChildren { get { return !string.IsNullOrEmpty(ParentFNName); } }

            /// <summary> 方案名；组合方案的子方案用全名 </summary>
            public string FNName
            {
                get
                {
                    if (SchemeInfo == null)
                        return "";
                    return IsZHFNChildren ? Scheme.GetZHFNCHFullFNName(SchemeInfo.Name, ParentFNName) : SchemeInfo.Name;
                }
            }

            public string PlayType { get { return FN == null ? "" : FN.PlayType; } }
            public string PlayName { get { return FN == null ? "" : FN.PlayName; } }
            public string Play { get { return FN == null ? "" : FN.Play; } }
            public string BTFNName { get { return FN == null ? "" : FN.BTFNName; } }
            public List<int> RXWZ { get { return FN == null ? null : FN.RXWZList; } }
            public string RXZJ { get { return FN == null || FN.RXZJList == null ? "" : string.Join(",", FN.RXZJList); } }
            public List<string> BTPlanList { get { return FN == null ? new List<string>() : FN.list_0; } }
            public FBType FBInfo { get { return FN == null ? default(FBType) : FN.FBInfo; } }

            /// <summary> 顺投：投注算出的号码；反投：投注其余的号码 </summary>
            public BDWStates BDWState { get { return FN == null || FN.IsBetsZJ ? BDWStates.顺投 : BDWStates.反投; } }

            public bool IsQQG { get { return FN != null && FN.Mode == SchemeMode.QQG; } }

            /// <summary> 最近一次结算有组号在倍投最后一轮挂了（炸） </summary>
            public bool IsBD { get { return IsBurst; } }

            /// <summary> 各组号的倍投轮次 "组号:轮次;..."；组合方案的子方案取父方案的轮次 </summary>
            public string GetBTIndexString
            {
                // The setter clears the dictionary first, splits each item at its last ':' so a
                // key containing ':' keeps it, and unescapes the key with SCPlan.Unesc to mirror
                // the getter; e.g. "a:2;b:0" gives a→2 and b→0.
                get { return string.Join(";", FNBTIndexDic.Select(t => SCPlan.Esc(t.Key) + ":" + t.Value)); }
                set
                {
                    FNBTIndexDic.Clear();
                    foreach (string item in (value ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int index = item.LastIndexOf(':');
                        FNBTIndexDic[SCPlan.Unesc(item.Substring(0, index))] = int.Parse(item.Substring(index + 1));
                    }
                }
            }

            public List<string> GetPTNumberList
            {
                // Flattens every key's numbers into one list in dictionary order; a null
                // dictionary gives an empty list.
                get { return BetsNumberDic == null ? new List<string>() : BetsNumberDic.Values.SelectMany(t => t).ToList(); }
            }

            /// <summary> 组号的号码 -> 投注号码；没有号码（或只有 "*"）的组号不投 </summary>
            public Dictionary<string, List<string>> ConvertFNBetsCode(AutoBets autoBets, SCPlan plan, BetsScheme betsScheme, Dictionary<string, BetsCode> codeDic)
            {
                Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();
                if (codeDic == null)
                    return dictionary;
                foreach (string key in codeDic.Keys)
                {
                    List<string> codeList = codeDic[key].CodeList;
                    // All is also true for an empty list, so empty code lists are skipped as well.
                    // Each kept list is copied, so later edits to codeDic leave the result
                    // unchanged.
                    if (codeList == null || codeList.All(t => t == "*"))
                        continue;
                    dictionary[key] = new List<string>(codeList);
                }
                return dictionary;
            }

            internal void ResetBTIndex()
            {
                FNBTIndexDic.Clear();
                IsBurst = false;
            }

            /// <summary>
            /// The round after a result. An advanced scheme (FN) follows the round's YesAfter /
            /// NoAfter, or its profit / loss jump list: the first target when the scheme is in
            /// profit (in loss for the loss list), else the second. A straight list moves with the
            /// doubling mode and starts over after its last round; losing the last round is a burst.
            /// </summary>
            internal int NextBTIndex(int index, bool win, double gain, List<double> timesList, FBType fbType, out bool burst)
            {
                // The advanced table is used only when BTType is FN and the table has rows;
                // otherwise the straight list below applies.
                burst = false;
                if (Times != null && Times.BTType == SCTimesType.FN && Times.TimesSchemeList.Count > 0)
                {
                    // Rows are matched by ID = index + 1, and an index with no matching row falls
                    // back to the first row.
                    TimesScheme timesScheme = Times.TimesSchemeList.FirstOrDefault(t => t.ID == index + 1) ?? Times.TimesSchemeList[0];
                    int target;
                    // With a jump list, a win takes the first target while the gain is positive,
                    // and a loss takes the first while the gain is negative; otherwise the second.
                    // E.g. YLAfter "1,4" goes to round 1 with a gain of 20 and to round 4 with a
                    // gain of 0.
                    if (win)
                        target = timesScheme.IsYLTZ && timesScheme.GetYLAfterList.Count > 0 ? PickAfter(timesScheme.GetYLAfterList, gain > 0.0) : timesScheme.YesAfter;
                    else
                        target = timesScheme.IsKSTZ && timesScheme.GetKSAfterList.Count > 0 ? PickAfter(timesScheme.GetKSAfterList, gain < 0.0) : timesScheme.NoAfter;
                    // Only a loss on the row with the largest ID is a burst.
                    burst = !win && timesScheme.ID == Times.TimesSchemeList.Max(t => t.ID);
                    // Targets are 1-based; 0 or less clamps to round 0.
                    return Math.Max(target - 1, 0);
                }
                int count = timesList == null ? 0 : timesList.Count;
                // A loss at or past the last multiplier is a burst; an empty list never bursts.
                burst = !win && count > 0 && index >= count - 1;
                // With ZFB the round advances on a win and resets on a loss; any other mode
                // advances on a loss and resets on a win. Past the end it wraps to 0: three
                // multipliers, non-ZFB, index 2 lost gives a burst, and 3 wraps to 0.
                int next = (fbType == FBType.ZFB) == win ? index + 1 : 0;
                return next >= count ? 0 : next;
            }

            private static int PickAfter(List<int> list, bool first)
            {
                // A one-element list serves both cases, so [5] gives 5 either way.
                return first ? list[0] : list[Math.Min(1, list.Count - 1)];
            }

            /// <summary> 组合方案：按中奖的子方案个数是否算中，更新轮次（各子方案的组号） </summary>
            public void CountAutoTimes(AutoBets autoBets, bool isZJ)
            {
                // Keys come from this scheme and from each child; when there are none, a single
                // key "0" is used so the scheme still gets a round.
                List<string> keys = new List<string>(FNBTIndexDic.Keys);
                foreach (BetsScheme child in autoBets.BetsSchemeDic.Values.Where(t => t.ParentFNName == FNName))
                    keys.AddRange(child.FNBTIndexDic.Keys);
                if (keys.Count == 0)
                    keys.Add("0");
                List<double> timesList;
                // Every key shares the list under "0". Without it the count is 0, so every key
                // stays at round 0 and no burst is reported.
                Times.TimesList.TryGetValue("0", out timesList);
                bool burst = false;
                foreach (string key in keys.Distinct().ToList())
                {
                    int index;
                    FNBTIndexDic.TryGetValue(key, out index);
                    bool bz;
                    // Child keys are written into this scheme's dictionary, not the child's, and a
                    // gain of 0 makes an advanced table take its second jump target.
                    FNBTIndexDic[key] = NextBTIndex(index, isZJ, 0.0, timesList, FBInfo, out bz);
                    burst |= bz;
                }
                IsBurst = burst;
            }
        }

        /// <summary> 一个组号的号码 </summary>
        public class BetsCode
        {
            public List<string> CodeList { get; set; } = new List<string>();
            public bool IsWin { get; set; }
            public bool IsCancel { get; set; }
        }

        /// <summary> 方案的倍投设置 </summary>
        public class SCTimesCount
        {
            public int Cycle { get; set; } = 1;
            public int UnitIndex { get; set; } = 1;
            public SCUnitType Unit { get; set; }
            public SCTimesType BTType { get; set; }
            public string FNName { get; set; } = "";
            public Dictionary<string, List<double>> TimesList { get; } = new Dictionary<string, List<double>>();
            public Dictionary<string, FBType> FBList { get; } = new Dictionary<string, FBType>();
            public List<TimesScheme> TimesSchemeList { get; set; } = new List<TimesScheme>();

            /// <summary> 计划用的倍数（副本） </summary>
            public Dictionary<string, List<double>> GetBetsTimesList
            {
                // Each list is copied, so a plan can change its multipliers without touching these
                // settings.
                get { return TimesList.ToDictionary(t => t.Key, t => new List<double>(t.Value)); }
            }

            public List<double> GetFNTimesList { get { return TimesSchemeList.Select(t => t.Times).ToList(); } }
        }

        /// <summary> 高级倍投 </summary>
        public class GJBTScheme
        {
            public List<TimesScheme> TimesSchemeList { get; } = new List<TimesScheme>();

            /// <summary> 每局一行："局数|倍数|中后|挂后|盈利跳转|盈利跳转局数|亏损跳转|亏损跳转局数" </summary>
            public string GetFileValue()
            {
                // Times is written with round-trip "R" in the invariant culture so double.Parse
                // reads back the same value; the jump lists are written after parsing, so invalid
                // items in YLAfter or KSAfter are dropped.
                return string.Join("\r\n", TimesSchemeList.Select(t => string.Join("|", new string[]
                {
                    t.ID.ToString(),
                    t.Times.ToString("R", CultureInfo.InvariantCulture),
                    t.YesAfter.ToString(),
                    t.NoAfter.ToString(),
                    t.IsYLTZ.ToString(),
                    string.Join(",", t.GetYLAfterList),
                    t.IsKSTZ.ToString(),
                    string.Join(",", t.GetKSAfterList)
                })));
            }

            /// <summary> 文件内容 -> 高级倍投；内容不正确返回 null </summary>
            public static GJBTScheme GetBTFNByFileValue(string value)
            {
                try
                {
                    GJBTScheme scheme = new GJBTScheme();
                    // Splitting on '\n' and trimming each line reads both "\r\n" and "\n" files,
                    // and blank lines are skipped.
                    foreach (string line in (value ?? "").Split('\n'))
                    {
                        string text = line.Trim();
                        if (text == "")
                            continue;
                        string[] fields = text.Split('|');
                        // A single line without exactly 8 fields rejects the whole file.
                        if (fields.Length != 8)
                            return null;
                        scheme.TimesSchemeList.Add(new TimesScheme
                        {
                            ID = int.Parse(fields[0]),
                            Times = double.Parse(fields[1], CultureInfo.InvariantCulture),
                            YesAfter = int.Parse(fields[2]),
                            NoAfter = int.Parse(fields[3]),
                            IsYLTZ = bool.Parse(fields[4]),
                            YLAfter = fields[5],
                            IsKSTZ = bool.Parse(fields[6]),
                            KSAfter = fields[7]
                        });
                    }
                    // A file with no round lines also gives null. Bad numbers or booleans raise
                    // FormatException or OverflowException, which are caught below and also give
                    // null.
                    return scheme.TimesSchemeList.Count == 0 ? null : scheme;
                }
                catch (FormatException)
                {
                    return null;
                }
                catch (OverflowException)
                {
                    return null;
                }
            }
        }

        /// <summary> 高级倍投的一局 </summary>
        public class TimesScheme
        {
            public int ID { get; set; }
            public double Times { get; set; }
            public int YesAfter { get; set; }
            public int NoAfter { get; set; }
            public bool IsYLTZ { get; set; }
            public bool IsKSTZ { get; set; }
            /// <summary> 盈利跳转局数 "a,b"：盈利时跳到 a，否则跳到 b </summary>
            public string YLAfter { get; set; } = "";
            /// <summary> 亏损跳转局数 "a,b"：亏损时跳到 a，否则跳到 b </summary>
            public string KSAfter { get; set; } = "";

            private static List<int> ParseList(string text)
            {
                List<int> list = new List<int>();
                // Accepts comma, full-width comma or semicolon and skips non-numbers; e.g. "3，x,5"
                // gives [3, 5]. Each Get…AfterList call parses the text again.
                foreach (string item in (text ?? "").Split(new char[] { ',', '，', ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int value;
                    if (int.TryParse(item.Trim(), out value))
                        list.Add(value);
                }
                return list;
            }

            public List<int> GetYLAfterList { get { return ParseList(YLAfter); } }
            public List<int> GetKSAfterList { get { return ParseList(KSAfter); } }
        }
    }
}

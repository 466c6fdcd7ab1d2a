/*
 * Keeps the state of one automatic betting run: its plans, the schemes being bet with their
 * doubling rounds, the run's stop rules and counters, and the share/follow settings. The last plan
 * in PlanList carries the per-scheme gain and money dictionaries, so Gain, Money, FNGain and
 * IsOutLoop all read their totals from it. After a plan settles, CountAutoTimes moves each group
 * key's round and streak, YLHTMain may jump every round on a profit or loss threshold, and
 * IsOutLoop decides whether the run stops. DefaultOption and DefaultTimes reset one pass, the
 * options or the whole run. ShareBets turns a user ID into a hex share code with a check byte, and
 * back again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;

namespace IntelligentPlanning
{
    public partial class ConfigurationStatus
    {
        /// <summary> 投注记录的显示列表 </summary>
        public class SCPlanListView : List<SCPlan>
        {
            /// <summary>
            /// Appends each plan not already in the list, as judged by List.Contains equality, so
            /// adding the same batch twice leaves one copy of each; the input order is kept.
            /// </summary>
            public void AddObjects(IEnumerable<SCPlan> plans)
            {
                foreach (SCPlan plan in plans)
                {
                    if (!Contains(plan))
                        Add(plan);
                }
            }
        }

        /// <summary> 一次自动投注 </summary>
        public class AutoBets
        {
            /// <summary>
            /// Every DefaultOption call restores this default text, full or not.
            /// </summary>
            public string ErrorState = "无";
            public string PTState = "";

            public Dictionary<string, FNPHRange> FNPHRangeDic = new Dictionary<string, FNPHRange>();
            public double LastExpectGain;
            public bool SBStopBets;
            public bool DQStopBets;
            public bool IsQKCK;
            public int ZTYLHTCount;
            public int ZTCJHTCount;
            public int FNZJHTCount;
            public int BetsPlanCount;
            public int GBQKCKCount;
            public int MTTZExpectCount;
            public int DQYLHTCount;
            public int BDHTCount;
            public string YLStopMoney = "";
            public string KSStopMoney = "";
            public string ZTYLHTMoney = "";
            public string ZTCJHTMoney = "";
            public string FNZJHTString = "";
            private string expect = "";

            // 每天停投：当天 MTTZ 时间以后投注的期号
            private string mttzDate = "";
            /// <summary>
            /// Expects counted toward the daily stop on mttzDate; AddMTTZExpect clears the list
            /// when the date changes, and IsOutLoop counts it only while mttzDate is today.
            /// </summary>
            private readonly List<string> mttzExpectList = new List<string>();
            /// <summary>
            /// -1 marks that no value has been seen yet: the Analysis methods replace it with the
            /// first value, and the Range properties return "" until then.
            /// </summary>
            private int minFNCount = -1;
            private int maxFNCount = -1;
            private double minBetsMoney = -1.0;
            private double maxBetsMoney = -1.0;

            public AutoBets() : this("") { }

            public AutoBets(string name)
            {
                Name = name;
            }

            public string Name { get; private set; }
            public string LotteryID { get; set; } = "";
            public string LotteryName { get; set; } = "";
            // 跟单：上级是否已共享完按期算，换期重新询问
            public string Expect { get { return expect; } set { if (value != expect) ShareBetsInfo.FollowYes = false; expect = value; } }
            public string EndTime { get; set; } = "";
            public string MTTZTimeString { get; set; } = "";
            public string TZFNName { get; set; } = "";
            public string ZSBetsMoney1 { get; set; } = "";
            public string ZSBetsMoney2 { get; set; } = "";
            public string MNBetsMoney1 { get; set; } = "";
            public string MNBetsMoney2 { get; set; } = "";
            public string DFNYLHTMoney { get; set; } = "";
            public StopBetsType EndType { get; set; }
            public BetsYKZS YKZS { get; set; }

            public List<SCPlan> PlanList { get; } = new List<SCPlan>();
            public List<SCPlan> PlanViewList { get; set; } = new List<SCPlan>();
            public SCPlanListView PlanListView { get; } = new SCPlanListView();
            public ShareBets ShareBetsInfo { get; set; } = new ShareBets();
            public Dictionary<string, BetsScheme> BetsSchemeDic { get; set; } = new Dictionary<string, BetsScheme>();
            public Dictionary<string, BetsScheme> BetsZHFNSchemeDic { get; set; } = new Dictionary<string, BetsScheme>();
            public Dictionary<string, Color> ExpectBackColorDic { get; } = new Dictionary<string, Color>();
            public Dictionary<string, double> DFNYLHTGainSaveDic { get; } = new Dictionary<string, double>();
            public List<double> DQYLHTMoneyList { get; set; } = new List<double>();
            public List<double> GBQKCKMoneyList { get; set; } = new List<double>();
            public List<double> SLTTMoneyList { get; set; } = new List<double>();

            public bool PlanRun { get; set; }
            public bool StartBets { get; set; }
            public bool FirstLoad { get; set; } = true;
            public bool IsBetsTime { get; set; }
            public bool IsDQ { get; set; }
            public bool IsSleepTime { get; set; }
            public bool IsStopAddFN { get; set; }
            public bool IsSelectMN { get; set; }
            public bool IsCombinaBets { get; set; }
            public bool BDHT { get; set; }
            public bool BDQKCK { get; set; }
            public bool LHBT { get; set; }
            public int BetsTime { get; set; }
            public int BetsNumber { get; set; }
            public int LastExpectFNZJCount { get; set; }
            public int DFNYLHTCount { get; set; }
            public double ZTYLHTGainSave { get; set; }
            public double GBQKCKGainSave { get; set; }

            /// <summary>
            /// Text that does not parse, "" included, gives 0, which every money rule here treats
            /// as off; e.g. "abc" gives 0.0. Parsing uses the current culture.
            /// </summary>
            private static double ToMoney(string text)
            {
                double value;
                return double.TryParse(text, out value) ? value : 0.0;
            }

            /// <summary>
            /// Null when PlanList is empty, which makes Gain, Money and FNGain return 0.
            /// </summary>
            public SCPlan GetLastPlan { get { return PlanList.Count == 0 ? null : PlanList[PlanList.Count - 1]; } }

            /// <summary> 本期已经投注：有方案投注成功 </summary>
            public bool IsBetsYes { get { return BetsSchemeDic.Values.Any(t => t.IsBetsYes); } }

            /// <summary>
            /// Joins name, lottery ID and expect with "|"; e.g. "a", "b" and "c" give "a|b|c", and
            /// an empty part stays as an empty field.
            /// </summary>
            public string GetKey { get { return Name + "|" + LotteryID + "|" + Expect; } }

            /// <summary> 盈亏合计：最后一个计划带着各方案的累计盈亏 </summary>
            public double Gain(bool isMN)
            {
                SCPlan plan = GetLastPlan;
                // Sums the MN dictionary when isMN is true and the other one otherwise, over every
                // scheme key in the last plan.
                return plan == null ? 0.0 : (isMN ? plan.FNMNGainDic : plan.FNGainDic).Values.Sum();
            }

            public double Money(bool isMN)
            {
                SCPlan plan = GetLastPlan;
                return plan == null ? 0.0 : (isMN ? plan.FNMNMoneyDic : plan.FNMoneyDic).Values.Sum();
            }

            public int ExpectCount()
            {
                // Counts distinct CurrentExpect values, so several plans in the same expect count
                // once.
                return PlanList.Select(t => t.CurrentExpect).Distinct().Count();
            }

            private List<SCPlan> SettledPlans
            {
                // Keeps only plans with a result. Waiting, unopened, cancelled, TXFFCCH or
                // state-less plans are dropped, so they neither count toward ZQL nor break or
                // extend a streak.
                get { return PlanList.Where(t => !t.IsWait && !t.IsNoOpen && !t.IsTXFFCCH && !t.IsCancel && t.State != "").ToList(); }
            }

            public string ZQL
            {
                get
                {
                    List<SCPlan> list = SettledPlans;
                    // Percentage of settled plans that won, or 0 when none have settled; e.g. 3
                    // wins in 4 gives "75.00%". The number is formatted in the current culture.
                    double rate = list.Count == 0 ? 0.0 : 100.0 * list.Count(t => t.IsWin) / list.Count;
                    return rate.ToString("0.00") + "%";
                }
            }

            /// <summary>
            /// Longest run of consecutive settled plans whose IsWin equals win, in PlanList order;
            /// e.g. W W L W W W gives 3 for true and 1 for false.
            /// </summary>
            private int MaxStreak(bool win)
            {
                int max = 0;
                int count = 0;
                foreach (SCPlan plan in SettledPlans)
                {
                    count = plan.IsWin == win ? count + 1 : 0;
                    max = Math.Max(max, count);
                }
                return max;
            }

            public int MaxLZ { get { return MaxStreak(true); } }
            public int MaxLG { get { return MaxStreak(false); } }

            public List<int> FNZJHTList
            {
                get
                {
                    // Returns null, not an empty list, when no text is set, so callers have to
                    // check. Items split on comma, semicolon or full-width comma, and non-numbers
                    // are skipped: "1, 3;x，5" gives [1, 3, 5].
                    if (FNZJHTString == "")
                        return null;
                    List<int> list = new List<int>();
                    foreach (string item in FNZJHTString.Split(new char[] { ',', ';', '，' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int value;
                        if (int.TryParse(item.Trim(), out value))
                            list.Add(value);
                    }
                    return list;
                }
            }

            public double GetZTYLHTMoney { get { return ToMoney(ZTYLHTMoney); } }
            public double GetZTCJHTMoney { get { return ToMoney(ZTCJHTMoney); } }
            public double GetDFNYLHTMoney { get { return ToMoney(DFNYLHTMoney); } }
            /// <summary>
            /// Threshold for the next whole-run profit jump: the saved gain plus the step. E.g. a
            /// save of 200 and a step of "50" give 250; a step that does not parse adds 0.
            /// </summary>
            public double NextZTYLHTGain { get { return ZTYLHTGainSave + GetZTYLHTMoney; } }

            public double NextDFNYLHTGain(string fnName)
            {
                double gain;
                // A scheme with no saved gain gets 0 from TryGetValue, so its threshold is the
                // step amount alone.
                DFNYLHTGainSaveDic.TryGetValue(fnName, out gain);
                return gain + GetDFNYLHTMoney;
            }

            /// <summary>
            /// The run-level stop rules: profit stop (YLStopMoney), loss stop (KSStopMoney), volume stop
            /// (SLTTMoneyList), the daily expect count (MTTZExpectCount after MTTZTimeString) and the end
            /// time when its type is not AddFN. An amount of 0 or less is off.
            /// </summary>
            public bool IsOutLoop
            {
                get
                {
                    // IsSelectMN decides whether the MN totals or the other totals drive every
                    // money stop below.
                    double gain = Gain(IsSelectMN);
                    double ylStop = ToMoney(YLStopMoney);
                    double ksStop = ToMoney(KSStopMoney);
                    if (ylStop > 0.0 && gain >= ylStop)
                        return true;
                    // Compares the size of a negative total: with KSStopMoney "100", a gain of
                    // -100 stops the run and -99.5 does not.
                    if (ksStop > 0.0 && gain < 0.0 && Math.Abs(gain) >= ksStop)
                        return true;
                    double money = Money(IsSelectMN);
                    // Any positive amount in the list that the total money has reached stops the
                    // run; e.g. [0, 500] with 600 bet stops, and the 0 entry is ignored.
                    if (SLTTMoneyList.Exists(t => t > 0.0 && money >= t))
                        return true;
                    // Counts only expects that AddMTTZExpect recorded today; a list from an
                    // earlier day is ignored until AddMTTZExpect clears it.
                    if (MTTZExpectCount > 0 && mttzDate == DateTime.Now.ToShortDateString() && mttzExpectList.Count >= MTTZExpectCount)
                        return true;
                    DateTime endTime;
                    // EndTime text that fails to parse never stops the run, and the AddFN end type
                    // is not checked here.
                    if (EndTime != "" && EndType != StopBetsType.AddFN && DateTime.TryParse(EndTime, out endTime) && DateTime.Now >= endTime)
                        return true;
                    return false;
                }
            }

            public void AddMTTZExpect(SCPlan plan)
            {
                DateTime time;
                // Records nothing unless a daily count is set and the time in MTTZTimeString has
                // passed. A time-only string parses as that time today, so "21:00" starts the
                // count at 21:00 each day.
                if (MTTZExpectCount <= 0 || MTTZTimeString == "" || !DateTime.TryParse(MTTZTimeString, out time) || DateTime.Now < time)
                    return;
                string date = DateTime.Now.ToShortDateString();
                // The first record on a new day clears the list, so the daily count restarts from
                // there.
                if (mttzDate != date)
                {
                    mttzDate = date;
                    mttzExpectList.Clear();
                }
                // Several plans in one expect are recorded once.
                if (!mttzExpectList.Contains(plan.CurrentExpect))
                    mttzExpectList.Add(plan.CurrentExpect);
            }

            /// <summary>
            /// E.g. counts 5, 3 and 8 passed to AnalysisFNPHFNCount give "3-8".
            /// </summary>
            public string FNCountRange { get { return minFNCount < 0 ? "" : minFNCount + "-" + maxFNCount; } }
            public string BetsMoneyRange { get { return minBetsMoney < 0.0 ? "" : HelperUtils.FormatMoney(minBetsMoney, true) + "-" + HelperUtils.FormatMoney(maxBetsMoney, true); } }

            public void AnalysisFNPHFNCount(int count)
            {
                // The first call replaces the -1 marker for the minimum; the maximum needs no
                // special case because Math.Max against -1 returns any count of 0 or more.
                minFNCount = minFNCount < 0 ? count : Math.Min(minFNCount, count);
                maxFNCount = Math.Max(maxFNCount, count);
            }

            public void AnalysisFNPHBetsMoney(double money)
            {
                minBetsMoney = minBetsMoney < 0.0 ? money : Math.Min(minBetsMoney, money);
                maxBetsMoney = Math.Max(maxBetsMoney, money);
            }

            private IEnumerable<BetsScheme> AllSchemes
            {
                // Plain schemes first, then combined ones; a scheme object held in both
                // dictionaries is visited twice.
                get { return BetsSchemeDic.Values.Concat(BetsZHFNSchemeDic.Values); }
            }

            /// <summary> 方案的累计盈亏（真实加模拟），组合方案合计其子方案 </summary>
            private double FNGain(string fnName)
            {
                SCPlan plan = GetLastPlan;
                if (plan == null)
                    return 0.0;
                // Adds the schemes whose ParentFNName is this name, so a combined scheme's total
                // includes each child's real and MN gains, and Distinct stops a name from being
                // counted twice. E.g. a parent at 10 real plus a child at -4 real and 2 MN gives
                // 8.
                List<string> names = BetsSchemeDic.Where(t => t.Value.ParentFNName == fnName).Select(t => t.Key).ToList();
                names.Add(fnName);
                double gain = 0.0;
                foreach (string name in names.Distinct())
                {
                    double value;
                    if (plan.FNGainDic.TryGetValue(name, out value))
                        gain += value;
                    if (plan.FNMNGainDic.TryGetValue(name, out value))
                        gain += value;
                }
                return gain;
            }

            /// <summary> 计划结算后：更新方案各组号的倍投轮次、连中连挂与组号统计 </summary>
            public void CountAutoTimes(SCPlan plan)
            {
                BetsScheme scheme;
                // Only plain schemes are updated here; a plan whose FNName is null or names no
                // plain scheme is skipped.
                if (plan.FNName == null || !BetsSchemeDic.TryGetValue(plan.FNName, out scheme))
                    return;
                // The gain is read once before the loop, so every key's round choice uses the same
                // scheme total.
                double gain = FNGain(plan.FNName);
                bool burst = false;
                foreach (KeyValuePair<string, SCPlan.KeyData> item in plan.KeyDic)
                {
                    string key = item.Key;
                    SCPlan.KeyData data = item.Value;
                    // Keys without a result keep their round and streak.
                    if (data.State != "中" && data.State != "挂")
                        continue;
                    bool win = data.State == "中";
                    int streak;
                    scheme.StreakDic.TryGetValue(key, out streak);
                    // One signed counter holds both streaks. A win after losses restarts at 1 and
                    // a loss after wins at -1; e.g. -2 then a win gives 1, and 3 then a loss gives
                    // -1.
                    streak = win ? Math.Max(streak, 0) + 1 : Math.Min(streak, 0) - 1;
                    scheme.StreakDic[key] = streak;
                    data.LZ = Math.Max(streak, 0);
                    data.LG = Math.Max(-streak, 0);
                    bool bz;
                    // The next round starts from the round this plan bet at (data.Index), not the
                    // stored one, and uses the key's own times list and doubling mode. A burst on
                    // any key marks the whole scheme.
                    scheme.FNBTIndexDic[key] = scheme.NextBTIndex(data.Index, win, gain, plan.GetTimesList(key), plan.GetFBType(key), out bz);
                    data.IsBZ = bz;
                    burst |= bz;
                    if (scheme.SchemeInfo != null && scheme.SchemeInfo.FNInfo != null)
                        scheme.SchemeInfo.FNInfo.CountZuKeyList(key, scheme, win);
                }
                // Reflects only this settlement: a later settlement with no burst clears the flag.
                scheme.IsBurst = burst;
            }

            /// <summary> 方案的盈利回头 / 亏损回头：跳到设定的局数 </summary>
            public void YLHTMain(BetsScheme scheme, string fnName)
            {
                if (scheme.SchemeInfo == null || scheme.SchemeInfo.FNInfo == null)
                    return;
                FNBase fnBase = scheme.SchemeInfo.FNInfo;
                double total = FNGain(fnName);
                // Gain is measured from the last jump, whose total YLHTGainSave holds. E.g. a save
                // of 100, a total of 160 and a profit step of "50" give 60 ≥ 50, so the rounds
                // jump to YLHTID and the save becomes 160.
                double gain = total - scheme.YLHTGainSave;
                double ylMoney = ToMoney(fnBase.GetYLHTMoney);
                double ksMoney = ToMoney(fnBase.GetKSHTMoney);
                int id = 0;
                // Profit is checked first, so a call makes at most one jump.
                if (ylMoney > 0.0 && gain >= ylMoney)
                    id = fnBase.YLHTID;
                else if (ksMoney > 0.0 && gain < 0.0 && Math.Abs(gain) >= ksMoney)
                    id = fnBase.KSHTID;
                // An ID of 0 or less means no jump, and the save is kept so the gain keeps
                // building up.
                if (id <= 0)
                    return;
                scheme.YLHTGainSave = total;
                // Every key jumps to the same round. IDs are 1-based and rounds 0-based, so ID 3
                // stores 2. The keys are copied first because the dictionary is written inside the
                // loop.
                foreach (string key in scheme.FNBTIndexDic.Keys.ToList())
                    scheme.FNBTIndexDic[key] = id - 1;
            }

            /// <summary> 单个方案重新开始（组合方案连同子方案） </summary>
            public void RestartFN(string fnName)
            {
                // Looks the name up in both dictionaries and also resets children whose
                // ParentFNName matches. Only rounds and the burst flag are cleared; streaks and
                // saves stay.
                BetsScheme scheme;
                if (BetsSchemeDic.TryGetValue(fnName, out scheme))
                    scheme.ResetBTIndex();
                if (BetsZHFNSchemeDic.TryGetValue(fnName, out scheme))
                    scheme.ResetBTIndex();
                foreach (BetsScheme item in BetsSchemeDic.Values.Where(t => t.ParentFNName == fnName))
                    item.ResetBTIndex();
            }

            /// <summary> 全部方案重新开始 </summary>
            public void RestartAllFN()
            {
                foreach (BetsScheme scheme in AllSchemes)
                    scheme.ResetBTIndex();
            }

            /// <summary> 倍投从头开始；full 时方案的投注状态也重置 </summary>
            public void DefaultTimes(bool full)
            {
                // Without full, only rounds and burst flags are cleared. With full, each scheme
                // also loses its saves, streaks, expect records and codes, and its add-scheme stop
                // and end time are reset.
                foreach (BetsScheme scheme in AllSchemes)
                {
                    scheme.ResetBTIndex();
                    if (full)
                    {
                        scheme.MNBetsGainSave = 0.0;
                        scheme.ZSBetsGainSave = 0.0;
                        scheme.YLHTGainSave = 0.0;
                        scheme.StreakDic.Clear();
                        scheme.ExpectList.Clear();
                        scheme.ExpectCountDic.Clear();
                        scheme.ZHFNZJCountDic.Clear();
                        scheme.BetsCodeDic = new Dictionary<string, BetsCode>();
                        scheme.IsStopAddFN = false;
                        scheme.DSJEndBetsTime = DateTime.MinValue;
                    }
                }
            }

            /// <summary>
            /// false: the state of one pass (error, bet count, schemes' bet flags). true: also the
            /// options, the restart saves and the schemes; outside a clear-and-reopen (IsQKCK) it
            /// also stops the run and zeroes its counters.
            /// </summary>
            public void DefaultOption(bool full)
            {
                // These fields of a single pass are reset on every call; the return below skips
                // the rest for a non-full reset.
                ErrorState = "无";
                PTState = "";
                BetsNumber = 0;
                TZFNName = "";
                foreach (BetsScheme scheme in AllSchemes)
                    scheme.IsBetsYes = false;
                if (!full)
                    return;
                IsStopAddFN = false;
                IsDQ = false;
                IsSleepTime = false;
                FirstLoad = true;
                LastExpectFNZJCount = 0;
                LastExpectGain = 0.0;
                ZTYLHTGainSave = 0.0;
                DFNYLHTGainSaveDic.Clear();
                // Clearing these step strings turns their rules off, because ToMoney reads "" as
                // 0.
                ZTYLHTMoney = ZTCJHTMoney = FNZJHTString = "";
                DFNYLHTMoney = "";
                ZSBetsMoney1 = ZSBetsMoney2 = MNBetsMoney1 = MNBetsMoney2 = "";
                EndTime = "";
                MTTZTimeString = "";
                MTTZExpectCount = 0;
                mttzDate = "";
                mttzExpectList.Clear();
                DQYLHTMoneyList.Clear();
                GBQKCKMoneyList.Clear();
                SLTTMoneyList.Clear();
                // Schemes are fully reset before the IsQKCK return, so a clear-and-reopen keeps
                // only the run flags, the counters and the range data below.
                DefaultTimes(true);
                if (IsQKCK)
                    return;
                PlanRun = false;
                StartBets = false;
                ZTYLHTCount = ZTCJHTCount = FNZJHTCount = BetsPlanCount = GBQKCKCount = DQYLHTCount = BDHTCount = 0;
                DFNYLHTCount = 0;
                GBQKCKGainSave = 0.0;
                // Back to the -1 markers, so FNCountRange and BetsMoneyRange show "" until new
                // values arrive.
                minFNCount = maxFNCount = -1;
                minBetsMoney = maxBetsMoney = -1.0;
                FNPHRangeDic.Clear();
            }
        }

        /// <summary> 共享投注 / 跟单投注的设置与计划 </summary>
        public class ShareBets
        {
            public string FollowErrorHint = "";
            public string SendErrorHint = "";

            public BetsType BetsTypeInfo { get; set; }
            public bool FollowYes { get; set; }
            public bool JoinFNPH { get; set; }
            public string ShareCode { get; set; } = "";
            public string MaxBetsMoney { get; set; } = "";
            public string FNDSMaxBetsMoney { get; set; } = "";
            /// <summary> 方案排行跟单的上级："用户|软件|平台ID|彩种ID|服务器" </summary>
            public string FNPHKey { get; set; } = "";
            public string FNDSKey { get; set; } = "";
            public double CurrentBetsMoney { get; set; }
            public List<SCPlan> FollowPlanList { get; } = new List<SCPlan>();
            public List<SCPlan> SendPlanList { get; } = new List<SCPlan>();
            public List<int> FollowErrorIndexList { get; } = new List<int>();
            public Dictionary<string, int> FollowPlanCountDic { get; } = new Dictionary<string, int>();
            public Dictionary<string, int> SendPlanCountDic { get; } = new Dictionary<string, int>();

            public string ShareUser { get { return GetDecodeShareCode(ShareCode); } }

            private string KeyPart(int index)
            {
                // Type const_4 reads FNDSKey and every other type reads FNPHKey. A missing part
                // gives "", so a short or null key yields empty fields instead of an error.
                string key = BetsTypeInfo == BetsType.const_4 ? FNDSKey : FNPHKey;
                string[] parts = (key ?? "").Split('|');
                return index < parts.Length ? parts[index] : "";
            }

            public string FNPHUser { get { return KeyPart(0); } }
            public string FNPHAppName { get { return KeyPart(1); } }
            public string FNPHPTID { get { return KeyPart(2); } }
            public string FNPHLotteryID { get { return KeyPart(3); } }
            public string FNDSServerSqlUrl { get { return KeyPart(4); } }

            /// <summary> 上级在同一个平台投注 </summary>
            public bool IsSamePT { get { return FNPHPTID != "" && AppState.CurrentPT != null && FNPHPTID == AppState.CurrentPT.PTID; } }

            /// <summary> 用户ID -> 共享码（UTF-8 十六进制加一字节校验）；空 = 当前用户 </summary>
            public static string GetEncodeShareCode(string userId)
            {
                if (string.IsNullOrEmpty(userId))
                    userId = AppState.AccountData.SendUserID;
                byte[] bytes = Encoding.UTF8.GetBytes(userId ?? "");
                // The check byte is the byte sum mod 256; e.g. "AB" is bytes 41 and 42 with sum
                // 83, giving "414283".
                int sum = bytes.Sum(t => (int)t) & 0xFF;
                return string.Concat(bytes.Select(t => t.ToString("X2"))) + sum.ToString("X2");
            }

            /// <summary> 共享码 -> 用户ID；不是有效的共享码返回 "" </summary>
            public static string GetDecodeShareCode(string shareCode)
            {
                string code = (shareCode ?? "").Trim();
                // A code needs whole hex pairs and at least one data byte plus the check byte;
                // shorter or odd-length text returns "".
                if (code.Length < 4 || code.Length % 2 != 0)
                    return "";
                byte[] bytes = new byte[code.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                {
                    if (!byte.TryParse(code.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                        return "";
                }
                // The check covers every byte but the last, the same way GetEncodeShareCode builds
                // it.
                int sum = bytes.Take(bytes.Length - 1).Sum(t => (int)t) & 0xFF;
                if (sum != bytes[bytes.Length - 1])
                    return "";
                try
                {
                    // The throwing UTF-8 decoder reports malformed bytes as a
                    // DecoderFallbackException, which derives from ArgumentException, so bad data
                    // returns "" instead of replacement characters.
                    return new UTF8Encoding(false, true).GetString(bytes, 0, bytes.Length - 1);
                }
                catch (ArgumentException)
                {
                    return "";
                }
            }
        }
    }
}

/*
 * FNBase holds the user-entered settings of one number-picking method and turns draw history into
 * the codes to bet each period. CountNumber is the entry point. It fetches the per-group ZuKeyInfo
 * kept in the scheme's ZuKeyDic and asks the virtual CountCodeList for fresh codes only when the
 * group has none, or when a new period arrives and IsChange allows it. It can then gate the bet
 * through CheckJK, which replays earlier periods. Callers must report each group's result through
 * CountZuKeyList, because the counters used by IsChange and OnlyStart monitoring advance only
 * there. GetValue and SetValue persist every public instance field as XML by reflection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace IntelligentPlanning
{
    public partial class ConfigurationStatus
    {
        /// <summary> 出号方式的设置和出号计算（各出号方式的基类，内置计划也用它） </summary>
        public class FNBase
        {
            #region 设置
            /// <summary>
            /// PlayType and PlayName are joined into Play, the key HelperUtils uses to find the
            /// play definition; CheckValueBase rejects either one being empty.
            /// </summary>
            public string PlayType = "";
            public string PlayName = "";
            public SCUnitType Unit;
            /// <summary> 投注监控及监控形态（0挂1中） </summary>
            public bool BetsJKSelect;
            /// <summary>
            /// Pattern that CheckJK compares against, written oldest period first; its length sets
            /// how many past periods are replayed.
            /// </summary>
            public string string_3 = "";
            /// <summary>
            /// With OnlyStart, CheckJK returns true without testing while the group's Started flag
            /// is set.
            /// </summary>
            public JKMode jkmode_0;
            /// <summary> 任选中几算中，如“1-10”、“2,3” </summary>
            public string RXZJ = "1-10";
            /// <summary>
            /// Position indexes 0 to 4 chosen for 任选 plays; GetPositionList prefers them over the
            /// play's own positions.
            /// </summary>
            public List<int> RXWZList = new List<int>();
            /// <summary>
            /// IsChange reads Mode, with ModeExpect as N; values below 1 count as 1.
            /// </summary>
            public SchemeMode Mode;
            public int ModeExpect = 1;
            public FBType FBInfo;
            /// <summary> 正集（投注算出的号码），否则反集 </summary>
            public bool IsBetsZJ = true;
            public SCTimesType BTType;
            public List<string> list_0 = new List<string> { "1", "2", "3" };
            public string BTFNName = "";
            public bool VisibleMore;
            public bool ZSBetsSelect1;
            public bool ZSBetsSelect2;
            public bool MNBetsSelect1;
            public bool MNBetsSelect2;
            /// <summary>
            /// Amounts are kept as text and validated as numbers only when the matching checkbox is
            /// on, through the Get properties below.
            /// </summary>
            public string ZSBetsMoney1 = "50000";
            public string ZSBetsMoney2 = "50000";
            public string MNBetsMoney1 = "50000";
            public string MNBetsMoney2 = "50000";
            /// <summary> 盈利跳转、亏损跳转 </summary>
            public bool bool_0;
            public bool bool_1;
            /// <summary>
            /// string_4 pairs with bool_0 and string_5 with bool_1, through GetYLHTMoney and
            /// GetKSHTMoney.
            /// </summary>
            public string string_4 = "50000";
            public string string_5 = "50000";
            public int YLHTID = 1;
            public int KSHTID = 1;
            public bool YLStopSelect;
            public bool KSStopSelect;
            /// <summary>
            /// string_6 pairs with YLStopSelect and string_7 with KSStopSelect.
            /// </summary>
            public string string_6 = "50000";
            public string string_7 = "50000";
            /// <summary> 投注时间：固定范围（开始、结束时间）或倒计时（时长 HH:mm） </summary>
            public TimeType BetsTimeType;
            /// <summary>
            /// These strings are checked with DateTime.TryParse only when BetsTimeType selects
            /// them.
            /// </summary>
            public string FWBeginTime = "";
            public string FWEndTime = "";
            public string DJSEndTime = "";
            public StopBetsType EndType;
            #endregion

            #region 取值
            public string Play
            {
                // Plain concatenation with no separator, so Play is used as a single lookup string
                // everywhere in this class.
                get { return PlayType + PlayName; }
            }

            public string ViewPlay
            {
                get
                {
                    if (RXWZList == null || RXWZList.Count == 0)
                        return Play;
                    // Out-of-range indexes are dropped without error; for example, RXWZList {0, 2,
                    // 4} shows Play followed by [万百个].
                    return Play + "[" + string.Join("", RXWZList.Where(t => t >= 0 && t < 5).Select(t => PositionChars[t].ToString())) + "]";
                }
            }

            /// <summary> 任选玩法中几算中，其他玩法为空（中奖即算中） </summary>
            public List<int> RXZJList
            {
                get
                {
                    List<int> list = new List<int>();
                    // Non-任选 plays get an empty list, which HelperUtils.CountsAsWin receives
                    // unchanged.
                    if (!HelperUtils.IsRXPlayType(PlayType ?? ""))
                        return list;
                    // Pieces are split on ASCII or full-width commas and spaces. Each piece goes
                    // through HelperUtils.ExpandRange, and every resulting string is converted
                    // with Convert.ToInt32, which throws on non-numeric text.
                    foreach (string item in (RXZJ ?? "").Split(new char[] { ',', '，', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        foreach (string value in HelperUtils.ExpandRange(item))
                            list.Add(Convert.ToInt32(value));
                    return list;
                }
            }

            /// <summary>
            /// An unchecked option returns "", which CheckValueBase and callers read as not set.
            /// </summary>
            public string GetZSBetsMoney1 { get { return ZSBetsSelect1 ? ZSBetsMoney1 : ""; } }

            public string GetZSBetsMoney2 { get { return ZSBetsSelect2 ? ZSBetsMoney2 : ""; } }

            public string GetMNBetsMoney1 { get { return MNBetsSelect1 ? MNBetsMoney1 : ""; } }

            public string GetMNBetsMoney2 { get { return MNBetsSelect2 ? MNBetsMoney2 : ""; } }

            public string GetYLHTMoney { get { return bool_0 ? string_4 : ""; } }

            public string GetKSHTMoney { get { return bool_1 ? string_5 : ""; } }

            public string GetYLStopMoney { get { return YLStopSelect ? string_6 : ""; } }

            public string GetKSStopMoney { get { return KSStopSelect ? string_7 : ""; } }

            /// <summary>
            /// The time getters apply the same rule keyed on BetsTimeType instead of a checkbox.
            /// </summary>
            public string GetFWBeginTime { get { return BetsTimeType == TimeType.GDBJ ? FWBeginTime : ""; } }

            public string GetFWEndTime { get { return BetsTimeType == TimeType.GDBJ ? FWEndTime : ""; } }

            public string GetDJSEndTime { get { return BetsTimeType == TimeType.DJS ? DJSEndTime : ""; } }

            public StopBetsType GetEndType { get { return EndType; } }
            #endregion

            #region 出号
            /// <summary>
            /// 按开奖历史算出下一期每组要投的号码。pIndex 是最近一期在 pDataList（新的在前）中的位置，
            /// 只用它和更早的开奖。没有号码时返回空字典。
            /// </summary>
            public virtual Dictionary<string, BetsCode> CountNumber(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex)
            {
                // Each key is a group name; an empty dictionary means no bet this period.
                Dictionary<string, BetsCode> dictionary = new Dictionary<string, BetsCode>();
                if (pDataList == null || pIndex < 0 || pIndex >= pDataList.Count)
                    return dictionary;
                // Only group "0" is produced here.
                string zuKey = "0";
                ZuKeyInfo info = GetZuKeyInfo(pBetsScheme, zuKey);
                // The Expect of the newest usable draw identifies the period, so repeated calls
                // within one period reuse the stored codes.
                string expect = pDataList[pIndex].Expect;
                // 同一期重复计算时号码不变；新的一期按换号规则决定是否换号。
                if (info.Codes == null || info.Codes.Count == 0 || (info.Expect != expect && IsChange(info)))
                {
                    // A change also increments ChangeCount and clears the win and loss counters,
                    // so rules such as TotalLoseN count only results since the last change.
                    info.Codes = CountCodeList(pBetsScheme, pDataList, pIndex, info);
                    info.ChangeCount++;
                    info.Reset();
                }
                // Set after the test, so a second call in the same period does not trigger another
                // change.
                info.Expect = expect;
                if (info.Codes == null)
                    return dictionary;
                // The monitoring gate runs after the codes are fixed, so skipping a bet does not
                // alter the stored codes.
                if (BetsJKSelect && !CheckJK(pBetsScheme, pDataList, pIndex, info))
                    return dictionary;
                // An empty code list is returned as a group only when KeepEmpty allows it.
                if (info.Codes.Count == 0 && !KeepEmpty)
                    return dictionary;
                // The copy means later edits to the returned list leave info.Codes untouched.
                dictionary[zuKey] = new BetsCode { CodeList = new List<string>(info.Codes) };
                return dictionary;
            }

            /// <summary> 没有号码时仍然返回这一组（空号码不取反集） </summary>
            internal virtual bool KeepEmpty
            {
                get { return false; }
            }

            /// <summary> 出号方式本身的计算，返回 null 或空表示这一期不投 </summary>
            internal virtual List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                return null;
            }

            /// <summary> 记录一组的开奖结果（中或挂），换号规则和监控用 </summary>
            public void CountZuKeyList(string pZuKey, BetsScheme pBetsScheme, bool pIsWin)
            {
                // Group keys may carry a period after '-', so "0-123" updates the counters of
                // group "0".
                string zuKey = pZuKey.Split('-')[0];
                ZuKeyInfo info = GetZuKeyInfo(pBetsScheme, zuKey);
                info.AddResult(pIsWin);
                // Clearing Started makes OnlyStart monitoring wait for the pattern again after a
                // win.
                if (pIsWin)
                    info.Started = false;
            }

            /// <summary> 检查设置 </summary>
            public virtual bool CheckCount(BetsScheme pBetsScheme, ref string pError)
            {
                // An empty string means valid; pError is changed only on failure, prefixed with
                // the scheme name in 【】.
                string error = CheckValue();
                if (error == "")
                    return true;
                string name = (pBetsScheme != null && pBetsScheme.SchemeInfo != null) ? pBetsScheme.SchemeInfo.Name : "";
                pError = "【" + name + "】" + error;
                return false;
            }

            internal virtual string CheckValue()
            {
                return CheckValueBase();
            }

            /// <summary> 各出号方式共有的设置：玩法、监控、任选、金额和时间 </summary>
            internal string CheckValueBase()
            {
                // Checks run in order and the first failure is returned.
                if (PlayType == "" || PlayName == "")
                    return "请选择玩法！";
                PlayBase playBase = HelperUtils.GetPlayBase(PlayType, PlayName);
                if (playBase == null)
                    return "玩法【" + Play + "】不存在！";
                // With monitoring on, the pattern must be non-empty and contain only 0 and 1.
                if (BetsJKSelect && (string_3 == "" || !HelperUtils.ContainsOnly(string_3, "01")))
                    return "监控形态只能输入0或1！";
                // A play whose IndexList has 3 entries needs at least 3 chosen positions.
                if (HelperUtils.NeedsRXWZ(Play) && (RXWZList == null || RXWZList.Count < playBase.IndexList.Count))
                    return string.Format("【{0}】至少要选择{1}个位置！", Play, playBase.IndexList.Count);
                if (HelperUtils.IsRXPlayType(PlayType) && RXZJList.Count == 0)
                    return "任选中奖个数输入错误！";
                // Unchecked amounts come through as "" and are skipped.
                string[] moneyList = new string[] { GetZSBetsMoney1, GetZSBetsMoney2, GetMNBetsMoney1, GetMNBetsMoney2, GetYLHTMoney, GetKSHTMoney, GetYLStopMoney, GetKSStopMoney };
                foreach (string money in moneyList)
                    if (money != "" && !HelperUtils.IsNumber(money))
                        return "金额【" + money + "】输入错误，只能输入数字！";
                // DateTime.TryParse uses the current culture; a bare "01:30" parses as a time on
                // the current day.
                DateTime time;
                foreach (string item in new string[] { GetFWBeginTime, GetFWEndTime, GetDJSEndTime })
                    if (item != "" && !DateTime.TryParse(item, out time))
                        return "投注时间【" + item + "】输入错误！";
                return "";
            }

            /// <summary> 组合方案的子方案名称 </summary>
            public virtual List<string> GetZHFNNameList(BetsScheme pBetsScheme)
            {
                return new List<string>();
            }

            /// <summary> 组合方案中几个子方案中奖算中 </summary>
            public virtual List<int> GetZHFNZJList(BetsScheme pBetsScheme)
            {
                return new List<int>();
            }

            /// <summary> 新出现的组从第一轮倍投开始 </summary>
            public static void AddFNBTIndex(Dictionary<string, BetsCode> pCodeDic, Dictionary<string, int> pIndexDic)
            {
                // Keys already present keep their current round, and keys absent from pCodeDic are
                // not removed.
                foreach (string key in pCodeDic.Keys)
                    if (!pIndexDic.ContainsKey(key))
                        pIndexDic[key] = 0;
            }

            /// <summary> 期期滚的组名“组-期号”中的期号，没有期号时为空 </summary>
            public static string GetExpectZuKey(string pZuKey)
            {
                int index = pZuKey.IndexOf('-');
                // "0-123" gives "123" and "0" gives ""; only the first '-' splits, so "0-1-2"
                // gives "1-2".
                return index < 0 ? "" : pZuKey.Substring(index + 1);
            }

            /// <summary> 按出号方式新建默认设置 </summary>
            internal static FNBase CreateFN(SchemeCHType pType)
            {
                switch (pType)
                {
                    case SchemeCHType.DMLH: return new FNDMLH();
                    case SchemeCHType.GJDMLH: return new FNGJDMLH();
                    case SchemeCHType.GJKMTM: return new FNGJKMTM();
                    case SchemeCHType.LRWCH: return new FNLRWCH();
                    case SchemeCHType.WJJH: return new FNWJJH();
                    case SchemeCHType.SJCH: return new FNSJCH();
                    case SchemeCHType.YLCH: return new FNYLCH();
                    case SchemeCHType.ZJCH: return new FNZJCH();
                    case SchemeCHType.ZGCH: return new FNZGCH();
                    case SchemeCHType.KMTM: return new FNKMTM();
                    case SchemeCHType.GDQM: return new FNGDQM();
                    case SchemeCHType.LHKMTM: return new FNLHKMTM();
                    case SchemeCHType.CJKMTM: return new FNCJKMTM();
                    case SchemeCHType.ZHFNCH: return new FNZHFNCH();
                    case SchemeCHType.ZHFNLT: return new FNZHFNLT();
                    // A plain FNBase's CountCodeList returns null, so it yields no codes.
                    default: return new FNBase();
                }
            }
            #endregion

            #region 换号和监控
            /// <summary> 一组号码的状态，存在 BetsScheme.ZuKeyDic 中 </summary>
            internal class ZuKeyInfo
            {
                /// <summary>
                /// Codes are the current codes for the group and Expect is the period they were
                /// last served for. LastWin stays null until the first result after a change.
                /// </summary>
                public List<string> Codes;
                public string Expect = "";
                public int ChangeCount;
                public int Group;
                public bool? LastWin;
                public int WinRun;
                public int MissRun;
                public int WinTotal;
                public int MissTotal;
                public bool Started;

                public void AddResult(bool pIsWin)
                {
                    // For example, win, win, loss ends with WinRun 0, MissRun 1, WinTotal 2 and
                    // MissTotal 1.
                    LastWin = pIsWin;
                    if (pIsWin)
                    {
                        WinRun++;
                        WinTotal++;
                        MissRun = 0;
                    }
                    else
                    {
                        MissRun++;
                        MissTotal++;
                        WinRun = 0;
                    }
                }

                public void Reset()
                {
                    // Codes, Expect, ChangeCount and Started are left untouched.
                    LastWin = null;
                    WinRun = MissRun = WinTotal = MissTotal = 0;
                }
            }

            internal static ZuKeyInfo GetZuKeyInfo(BetsScheme pBetsScheme, string pZuKey)
            {
                object value;
                // ZuKeyDic stores objects; a value of another type under this key is replaced by a
                // fresh ZuKeyInfo.
                if (pBetsScheme.ZuKeyDic.TryGetValue(pZuKey, out value) && value is ZuKeyInfo)
                    return (ZuKeyInfo)value;
                ZuKeyInfo info = new ZuKeyInfo();
                // The entry is created on first access, so a plain lookup also adds the key.
                pBetsScheme.ZuKeyDic[pZuKey] = info;
                return info;
            }

            /// <summary> 按换号规则，上次换号以来的开奖结果是否要换号 </summary>
            internal virtual bool IsChange(ZuKeyInfo pInfo)
            {
                int n = Math.Max(1, ModeExpect);
                switch (Mode)
                {
                    // A null LastWin compares false against both true and false, so AfterLose and
                    // AfterWin wait for a first result.
                    case SchemeMode.AfterLose: return pInfo.LastWin == false;
                    case SchemeMode.AfterWin: return pInfo.LastWin == true;
                    // For example, with ModeExpect 3, three straight misses trigger a change and a
                    // win resets the run.
                    case SchemeMode.LoseN: return pInfo.MissRun >= n;
                    case SchemeMode.WinN: return pInfo.WinRun >= n;
                    case SchemeMode.TotalLoseN: return pInfo.MissTotal >= n;
                    case SchemeMode.TotalWinN: return pInfo.WinTotal >= n;
                    case SchemeMode.WinOrLoseN: return pInfo.LastWin == true || pInfo.MissRun >= n;
                    case SchemeMode.LoseOrWinN: return pInfo.LastWin == false || pInfo.WinRun >= n;
                    case SchemeMode.Never: return false;
                    // EveryTime, QQG and any unlisted mode change codes every new period.
                    default: return true;
                }
            }

            /// <summary>
            /// 投注监控：用前面的开奖重算最近 string_3.Length 期的号码和中挂（1中0挂），与监控形态相同才投注。
            /// 仅开始监控时，形态出现后一直投注到中奖为止。
            /// </summary>
            private bool CheckJK(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                // Started was set by an earlier match and is cleared by a win in CountZuKeyList.
                if (jkmode_0 == JKMode.OnlyStart && pInfo.Started)
                    return true;
                int length = string_3.Length;
                // The oldest replayed period needs one older draw to compute from; for example,
                // pattern "001" at pIndex 0 needs at least 4 draws.
                if (pIndex + length >= pDataList.Count)
                    return false;
                string value = "";
                // k counts down, so characters are appended oldest first. Codes are computed from
                // the history before draw pIndex+k and judged against that draw.
                for (int k = length - 1; k >= 0; k--)
                {
                    // A fresh ZuKeyInfo keeps the replay from disturbing the real group's state.
                    List<string> codes = CountCodeList(pBetsScheme, pDataList, pIndex + k + 1, new ZuKeyInfo());
                    bool win = codes != null && codes.Count > 0 && IsWin(codes, pDataList[pIndex + k]);
                    // 反集投注时中挂与算出的号码相反。
                    if (!IsBetsZJ)
                        win = !win;
                    value += win ? "1" : "0";
                }
                if (value != string_3)
                    return false;
                // Started is set in Always mode too, but only OnlyStart reads it.
                pInfo.Started = true;
                return true;
            }

            private bool IsWin(List<string> pCodeList, OpenData pData)
            {
                List<List<int>> sumList = HelperUtils.GetPositionGroups(PlayType, PlayName, RXWZList, pCodeList);
                string viewCode = "";
                string state;
                int winCount = HelperUtils.VerificationCode(Play, sumList, pData.CodeList, pCodeList, ref viewCode, out state);
                // A result state of 撤 counts as not won, whatever the win count.
                return !"撤".Equals(state) && HelperUtils.CountsAsWin(winCount, Play, RXZJList);
            }
            #endregion

            #region 号码
            /// <summary>
            /// The character at index i names position i in ViewPlay and GetPositionList.
            /// </summary>
            private const string PositionChars = "万千百十个";

            /// <summary> 玩法读取的开奖位置：任选位置、玩法配置的位置，没有配置时按玩法名称中的位置 </summary>
            internal List<int> GetPositionList()
            {
                // Priority: chosen 任选 positions, then the play's IndexList, then positions read
                // from the play name.
                if (RXWZList != null && RXWZList.Count > 0)
                    return new List<int>(RXWZList);
                PlayBase playBase = HelperUtils.GetPlayBase(PlayType, PlayName);
                if (playBase != null && playBase.IndexList != null && playBase.IndexList.Count > 0)
                    return new List<int>(playBase.IndexList);
                List<int> list = new List<int>();
                string name = PlayName ?? "";
                for (int i = 0; i < PositionChars.Length; i++)
                    if (name.Contains(PositionChars[i] + "位") || (HelperUtils.IsDragonTigerPlay(Play) && name.Contains(PositionChars[i])))
                        list.Add(i);
                // Fallbacks: 冠军 gives 0, 亚军 gives 1, and 第 with a positive HelperUtils.GetRank
                // gives that rank minus 1.
                if (list.Count == 0 && name.Contains("冠军"))
                    list.Add(0);
                else if (list.Count == 0 && name.Contains("亚军"))
                    list.Add(1);
                else if (list.Count == 0 && name.Contains("第") && HelperUtils.GetRank(name) > 0)
                    list.Add(HelperUtils.GetRank(name) - 1);
                // Position 0 is the last resort, so the list is never empty.
                if (list.Count == 0)
                    list.Add(0);
                return list;
            }

            internal List<string> GetDrawValues(OpenData pData)
            {
                // Indexes beyond the draw's code count are dropped.
                return GetPositionList().Where(t => t >= 0 && t < pData.CodeList.Count).Select(t => pData.CodeList[t]).ToList();
            }

            /// <summary> 一期开奖在本玩法下开出的号码（龙虎为龙虎和，大小单双为形态，和值为和） </summary>
            internal List<string> GetDrawCodes(OpenData pData)
            {
                List<string> values = GetDrawValues(pData);
                string play = Play;
                if (HelperUtils.IsDragonTigerPlay(play))
                {
                    if (values.Count < 2)
                        return new List<string>();
                    // Numeric comparison of the first two values: 7 against 3 gives 龙, 3 against 7
                    // gives 虎, equal gives 和; non-numeric values count as 0.
                    int compare = ToNumber(values[0]).CompareTo(ToNumber(values[1]));
                    return new List<string> { compare > 0 ? "龙" : (compare < 0 ? "虎" : "和") };
                }
                if (play.Contains("大小单双"))
                {
                    // If single codes run 0 to 9, max is 9: 5 gives 10 > 9, so 大, while 4 gives 8,
                    // so 小.
                    int max = HelperUtils.GetCombinaCodes(CombinaType.ZX, 1, -1, -1).Max(t => ToNumber(t));
                    List<string> list = new List<string>();
                    foreach (string value in values)
                    {
                        int number = ToNumber(value);
                        list.Add(number * 2 > max ? "大" : "小");
                        list.Add(number % 2 == 1 ? "单" : "双");
                    }
                    // Distinct merges identical shapes across positions.
                    return list.Distinct().ToList();
                }
                if (HelperUtils.IsSumPlay(play))
                    return new List<string> { values.Sum(t => ToNumber(t)).ToString() };
                return values.Distinct().ToList();
            }

            /// <summary> 本玩法全部可能的单个号码 </summary>
            internal List<string> GetAllCodes()
            {
                string play = Play;
                if (HelperUtils.IsDragonTigerPlay(play))
                    return HelperUtils.SplitChars("龙虎和");
                if (play.Contains("大小单双"))
                    return HelperUtils.SplitChars("大小单双");
                if (play.Contains("涨跌"))
                    return HelperUtils.SplitChars("涨跌");
                // Sum plays take their codes from the number of positions read, not from single
                // codes.
                if (HelperUtils.IsSumPlay(play))
                    return HelperUtils.GetCombinaCodes(CombinaType.HZ, GetPositionList().Count, -1, -1);
                return HelperUtils.GetCombinaCodes(CombinaType.ZX, 1, -1, -1);
            }

            /// <summary> 把选出的单个号码排成本玩法的投注号码 </summary>
            internal List<string> FormatCodes(List<string> pCodeList)
            {
                string play = Play;
                List<string> all = GetAllCodes();
                // Filtering through GetAllCodes keeps its order and drops anything that is not a
                // valid code.
                List<string> codes = all.Where(t => pCodeList.Contains(t)).ToList();
                if (HelperUtils.IsCompoundPlay(play))
                {
                    // Two-character codes are joined with spaces, such as "01 05", so they stay
                    // separable; single-character codes are joined without them, such as "15".
                    bool twoDigit = all.Count > 0 && all[0].Length > 1;
                    string value = string.Join(twoDigit ? " " : "", codes);
                    if (codes.Count == 0)
                        return new List<string>();
                    if (play.StartsWith("任选") || HelperUtils.IsGroupPlay(play))
                        return new List<string> { value };
                    // One copy of the same string goes to each read position.
                    return GetPositionList().Select(t => value).ToList();
                }
                if (HelperUtils.IsSinglePlay(play))
                {
                    PlayBase playBase = HelperUtils.GetPlayBase(PlayType, PlayName);
                    int count = (playBase != null && playBase.CodeCount > 0) ? playBase.CodeCount : GetPositionList().Count;
                    // Keeps every combination whose parts all come from the chosen codes; the size
                    // comes from CodeCount, or the position count when CodeCount is not set.
                    return HelperUtils.GetCombinaCodes(HelperUtils.GetCombinaType(play), count, -1, -1).Where(t => SplitCode(t).All(c => codes.Contains(c))).ToList();
                }
                return codes;
            }

            /// <summary> 解析输入的号码：复式按逗号分位置，其他按空格或逗号分开 </summary>
            internal List<string> ParseCodes(string pText)
            {
                if (string.IsNullOrEmpty(pText))
                    return new List<string>();
                if (HelperUtils.IsCompoundPlay(Play))
                    return pText.Split(new char[] { ',', '，' }).Select(t => t.Trim()).ToList();
                return pText.Split(new char[] { ' ', ',', '，', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }

            private static List<string> SplitCode(string pCode)
            {
                // "01 02" splits on the space, while "123" goes to HelperUtils.SplitChars.
                return pCode.Contains(" ") ? pCode.Split(' ').ToList() : HelperUtils.SplitChars(pCode);
            }

            internal static int ToNumber(string pValue)
            {
                int number;
                // Non-numeric text counts as 0.
                return int.TryParse(pValue, out number) ? number : 0;
            }

            /// <summary> 开奖号码比较，"1" 与 "01" 相同 </summary>
            internal static bool SameCode(string pValue1, string pValue2)
            {
                int number1, number2;
                // Numbers compare by value, so "01" equals "1"; other text must match exactly.
                if (int.TryParse(pValue1, out number1) && int.TryParse(pValue2, out number2))
                    return number1 == number2;
                return pValue1 == pValue2;
            }

            /// <summary> 拆开“条件=号码”的规则，格式不对返回 false </summary>
            internal static bool SplitRule(string pRule, out string pKey, out string pValue)
            {
                pKey = pValue = "";
                int index = (pRule ?? "").IndexOf('=');
                // A missing '=' or one at position 0 fails; "a = b" gives key "a" and value "b".
                if (index <= 0)
                    return false;
                pKey = pRule.Substring(0, index).Trim();
                pValue = pRule.Substring(index + 1).Trim();
                return pKey != "" && pValue != "";
            }
            #endregion

            #region 保存
            /// <summary> 设置写成 XML，pFull 为 false 时省略和默认值相同的设置 </summary>
            internal XElement GetValue(bool pFull)
            {
                XElement element = new XElement("FN");
                // Activator needs a parameterless constructor on the runtime type, and its field
                // defaults are the baseline for skipping.
                FNBase defaultFN = pFull ? null : (FNBase)Activator.CreateInstance(GetType());
                // Only public instance fields are saved; properties are not.
                foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    XElement item = ToElement(field.Name, field.GetValue(this));
                    if (defaultFN != null && XNode.DeepEquals(item, ToElement(field.Name, field.GetValue(defaultFN))))
                        continue;
                    element.Add(item);
                }
                return element;
            }

            /// <summary> 读取 GetValue 写的设置，没有写的保留默认值 </summary>
            internal void SetValue(XElement pElement)
            {
                if (pElement == null)
                    return;
                foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    XElement item = pElement.Element(field.Name);
                    if (item == null)
                        continue;
                    Type type = field.FieldType;
                    // Lists replace the field's default wholesale. Enum.Parse and
                    // Convert.ChangeType throw on text they cannot read.
                    if (type == typeof(List<string>))
                        field.SetValue(this, item.Elements("Item").Select(t => t.Value).ToList());
                    else if (type == typeof(List<int>))
                        field.SetValue(this, item.Elements("Item").Select(t => Convert.ToInt32(t.Value, CultureInfo.InvariantCulture)).ToList());
                    else if (type.IsEnum)
                        field.SetValue(this, Enum.Parse(type, item.Value));
                    else
                        field.SetValue(this, Convert.ChangeType(item.Value, type, CultureInfo.InvariantCulture));
                }
            }

            private static XElement ToElement(string pName, object pValue)
            {
                XElement element = new XElement(pName);
                // A null value leaves the element empty, bool values become True or False, and
                // enum values become member names.
                if (pValue is List<string>)
                    element.Add(((List<string>)pValue).Select(t => new XElement("Item", t)));
                else if (pValue is List<int>)
                    element.Add(((List<int>)pValue).Select(t => new XElement("Item", t)));
                else if (pValue != null)
                    element.Value = Convert.ToString(pValue, CultureInfo.InvariantCulture);
                return element;
            }
            #endregion
        }
    }
}

/*
 * Holds one scheme's bet plan for an issue or cycle, split into number groups keyed by group id,
 * and turns it into text and back. The NumberList setter builds the groups from SchemeInfo at bet
 * time. AutoTimes, AutoMoney and AutoTotalMoney then price each group from TimesDic, the group's
 * multiplier round and Money, and the View properties join per-group values in KeyDic order for
 * display. GetText and SetText write and read a flat key=value text in which each group is a
 * nested, escaped record. LoadPlanListData uses the full form for the record file, and
 * SharePlanListData wraps the shorter share form in URL-safe Base64. SetText keeps any current
 * value whose field is absent, so share text read into a plan leaves its settlement fields
 * untouched.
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
        /// <summary> 一个方案在一期（或一个周期）的投注计划 </summary>
        public class SCPlan
        {
            /// <summary> 一组号码（组号）的投注与结算 </summary>
            internal sealed class KeyData
            {
                /// <summary>
                /// The group's bet numbers. GetText escapes each number and joins them with commas,
                /// so a comma inside a number survives the round trip.
                /// </summary>
                public List<string> Numbers = new List<string>();
                // 倍投轮次，从 0 开始
                public int Index;
                // 中 / 挂 / 撤，结算前为空
                public string State = "";
                /// <summary>
                /// Settlement values. They are written only in the full record text, and SetText
                /// reads them back only when the group record has a State field.
                /// </summary>
                public int WinCount;
                public double Gain;
                public int LG;
                public int LZ;
                // 在倍投最后一轮挂了（炸）
                public bool IsBZ;
            }

            /// <summary>
            /// Maps group id to group data. Its enumeration order sets the order of every
            /// comma-joined View string and of the Keys field in the text, so those lists line up
            /// group by group. Group "0" is the single group used when no per-group numbers exist.
            /// </summary>
            internal Dictionary<string, KeyData> KeyDic = new Dictionary<string, KeyData>();

            /// <summary>
            /// Running totals keyed by scheme name, real (FN...) and simulated (FNMN...). Each one
            /// round-trips through its matching ...String property as name=value pairs joined by
            /// ';'.
            /// </summary>
            public Dictionary<string, double> FNGainDic = new Dictionary<string, double>();
            public Dictionary<string, double> FNMNGainDic = new Dictionary<string, double>();
            public Dictionary<string, double> FNMoneyDic = new Dictionary<string, double>();
            public Dictionary<string, double> FNMNMoneyDic = new Dictionary<string, double>();

            public BetsScheme SchemeInfo { get; set; }
            public string FNName { get; set; }
            public string ParentFNName { get; set; } = "";
            public string FNCHType { get; set; } = "";
            public string LotteryID { get; set; } = "";
            public string LotteryName { get; set; }
            public string PlayType { get; set; } = "";
            public string PlayName { get; set; } = "";
            public List<int> RXWZ { get; set; }
            public string RXZJ { get; set; } = "";
            public string BTFNName { get; set; } = "";
            public string BeginExpect { get; set; } = "";
            public string EndExpect { get; set; } = "";
            public string CurrentExpectId { get; set; } = "";
            public string mixPrize { get; set; } = "";
            public string State { get; set; } = "";
            public string Code { get; set; } = "";
            public int Cycle { get; set; } = 1;
            public int CurrentCycle { get; set; } = 1;
            public int Number { get; set; }
            public int Unit { get; set; } = 1;
            public SCUnitType UnitType { get; set; }
            public SCTimesType TimesType { get; set; }
            /// <summary>
            /// Multiplier sequence per group id. A group without its own entry falls back to the
            /// list under "0", then to the first list in the dictionary; see GetTimesList.
            /// </summary>
            public Dictionary<string, List<double>> TimesDic { get; set; } = new Dictionary<string, List<double>>();
            public Dictionary<string, FBType> FBDic { get; set; } = new Dictionary<string, FBType>();
            public double Mode { get; set; }
            public double Money { get; set; }
            public double Rebate { get; set; }
            public double Gain { get; set; }
            public double TotalMoney { get; set; }
            public bool IsMNBets { get; set; }
            public bool IsViewFNEncrypt { get; set; }
            public bool IsNoOpen { get; set; }
            public bool IsTXFFCCH { get; set; }
            public bool addShare { get; set; }
            /// <summary>
            /// The text form keeps this only to the second, so milliseconds are lost after a save
            /// and reload.
            /// </summary>
            public DateTime UploadTime { get; set; } = DateTime.Now;

            public string WaitLottery { get { return "等待开奖"; } }
            public string AlreadLottery { get { return "已开奖"; } }

            public string Play { get { return PlayType + PlayName; } }

            /// <summary> 玩法，任选位置写在后面，如 "任二直选单式[万千百]" </summary>
            public string ViewPlay
            {
                get
                {
                    if (RXWZ == null || RXWZ.Count == 0)
                        return Play;
                    // A position missing from PositionNameMap is dropped from the brackets rather
                    // than causing a failure.
                    return Play + "[" + string.Join("", RXWZ.Where(t => AppState.PositionNameMap.ContainsKey(t)).Select(t => AppState.PositionNameMap[t])) + "]";
                }
            }

            public LotteryType Type
            {
                get
                {
                    LotteryType type;
                    // Enum.TryParse accepts the member name. On failure the result is
                    // default(LotteryType), the enum's zero value.
                    return Enum.TryParse(LotteryID, out type) ? type : default(LotteryType);
                }
            }

            /// <summary> 当前投注的期号：第 CurrentCycle 期，从 BeginExpect 数起 </summary>
            public string CurrentExpect
            {
                get
                {
                    // A first cycle, or a plan whose begin and end issue are the same, needs no
                    // stepping.
                    if (CurrentCycle <= 1 || BeginExpect == EndExpect)
                        return BeginExpect;
                    // A cycle at or past the last one goes straight to EndExpect without stepping.
                    if (CurrentCycle >= Cycle)
                        return EndExpect;
                    string expect = BeginExpect;
                    // Steps once per cycle after the first; for example, CurrentCycle 3 runs i = 1
                    // and 2, so it steps twice from BeginExpect.
                    for (int i = 1; i < CurrentCycle; i++)
                        expect = HelperUtils.GetNextExpect(expect, "");
                    return expect;
                }
            }

            public bool IsZHFNChildren { get { return !string.IsNullOrEmpty(ParentFNName); } }
            public bool IsWait { get { return CheckPlanIsWait(); } }
            /// <summary>
            /// True only when there is neither a name nor any group.
            /// </summary>
            public bool IsNull { get { return string.IsNullOrEmpty(FNName) && KeyDic.Count == 0; } }
            public bool IsWin { get { return KeyDic.Values.Any(t => t.State == "中"); } }
            /// <summary>
            /// The Count check is needed because All returns true on an empty collection; without
            /// it a plan with no groups would read as cancelled.
            /// </summary>
            public bool IsCancel { get { return KeyDic.Count > 0 && KeyDic.Values.All(t => t.State == "撤"); } }

            public PlayBase PlayInfo { get { return HelperUtils.GetPlayBase(PlayType, PlayName); } }

            /// <summary> 组号 -> (组号 -> 号码)，各平台按组号下注 </summary>
            public Dictionary<string, Dictionary<string, List<string>>> PTNumberListDic
            {
                get
                {
                    // Groups without numbers are left out. Each inner list is the group's own
                    // Numbers object, not a copy, so changing it changes the plan.
                    Dictionary<string, Dictionary<string, List<string>>> dictionary = new Dictionary<string, Dictionary<string, List<string>>>();
                    foreach (string key in KeyDic.Keys)
                    {
                        if (KeyDic[key].Numbers.Count > 0)
                            dictionary[key] = new Dictionary<string, List<string>> { { key, KeyDic[key].Numbers } };
                    }
                    return dictionary;
                }
            }

            /// <summary>
            /// All numbers of the plan. Setting it takes the numbers per group and the multiplier
            /// round of each group from SchemeInfo (BetsNumberDic and FNBTIndexDic) as they are at
            /// bet time; without them the list becomes the single group "0".
            /// </summary>
            public List<string> NumberList
            {
                // Flattens all groups in KeyDic order.
                get { return KeyDic.Values.SelectMany(t => t.Numbers).ToList(); }
                set
                {
                    // Clearing first keeps groups from an earlier assignment from surviving.
                    KeyDic.Clear();
                    // When SchemeInfo carries per-group numbers, the assigned value is ignored
                    // entirely.
                    if (SchemeInfo != null && SchemeInfo.BetsNumberDic != null && SchemeInfo.BetsNumberDic.Count > 0)
                    {
                        foreach (string key in SchemeInfo.BetsNumberDic.Keys)
                        {
                            int index;
                            // A group missing from FNBTIndexDic starts at round 0, because
                            // TryGetValue leaves index at its default.
                            SchemeInfo.FNBTIndexDic.TryGetValue(key, out index);
                            // Copying the list means later changes to BetsNumberDic do not reach
                            // the plan.
                            KeyDic[key] = new KeyData { Numbers = new List<string>(SchemeInfo.BetsNumberDic[key]), Index = index };
                        }
                    }
                    else if (value != null && value.Count > 0)
                        KeyDic["0"] = new KeyData { Numbers = new List<string>(value) };
                }
            }

            /// <summary>
            /// Always returns a new list. A null argument means all of the plan's numbers.
            /// </summary>
            public List<string> GetPTNumberList(List<string> numbers)
            {
                return new List<string>(numbers ?? NumberList);
            }

            internal List<double> GetTimesList(string key)
            {
                List<double> list;
                // Lookup order is the group's own list, then group "0", then the first list in
                // TimesDic; the result is null when TimesDic is empty.
                if (TimesDic.TryGetValue(key, out list) || TimesDic.TryGetValue("0", out list))
                    return list;
                return TimesDic.Values.FirstOrDefault();
            }

            internal FBType GetFBType(string key)
            {
                FBType type;
                // Same order as GetTimesList: the group, then "0", then the scheme-wide FBInfo, or
                // default(FBType) without a scheme.
                if (FBDic.TryGetValue(key, out type) || FBDic.TryGetValue("0", out type))
                    return type;
                return SchemeInfo == null ? default(FBType) : SchemeInfo.FBInfo;
            }

            internal int BetCount(string key)
            {
                KeyData data;
                // An unknown key or an empty group counts as 0 bets without calling HelperUtils.
                if (!KeyDic.TryGetValue(key, out data) || data.Numbers.Count == 0)
                    return 0;
                return HelperUtils.GetBetsCodeCount(data.Numbers, Play, RXWZ);
            }

            /// <summary> 组号的倍数；flag 为 true 时，没有号码的组号倍数为 0 </summary>
            public double AutoTimes(string key, bool zeroIfEmpty = false)
            {
                KeyData data;
                // With zeroIfEmpty, a group that exists but has no numbers is priced at 0 instead
                // of at its multiplier.
                if (!KeyDic.TryGetValue(key, out data) || (zeroIfEmpty && data.Numbers.Count == 0))
                    return 0.0;
                List<double> list = GetTimesList(key);
                if (list == null || list.Count == 0)
                    return 0.0;
                // Index wraps around the list: with {1,2,4} and Index 4, 4 % 3 = 1, so the
                // multiplier is 2.
                return list[data.Index % list.Count];
            }

            public double AutoMoney(string key, bool zeroIfEmpty = false)
            {
                // Multiplier times the per-bet Money; AutoTotalMoney then multiplies by the
                // group's bet count.
                return AutoTimes(key, zeroIfEmpty) * Money;
            }

            /// <summary> 组号的投注金额；不是本计划组号的 key 得到整个计划的金额 </summary>
            public double AutoTotalMoney(string key, bool zeroIfEmpty = false)
            {
                // For example, group "0" with multiplier 2, Money 2 and 10 bets gives 2 * 2 * 10 =
                // 40.
                if (KeyDic.ContainsKey(key))
                    return AutoMoney(key, zeroIfEmpty) * BetCount(key);
                // Any key that is not a group id sums all groups; FNAutoTotalMoney uses "" this
                // way.
                double money = 0.0;
                foreach (string item in KeyDic.Keys)
                    money += AutoMoney(item, zeroIfEmpty) * BetCount(item);
                return money;
            }

            public double FNAutoTotalMoney { get { return AutoTotalMoney("", true); } }

            /// <summary> true = 跳过：模拟投注的计划，或者倍数为 0 / 没有号码的组号 </summary>
            public bool SkipBets(string key, bool flag = false)
            {
                // A simulated plan skips every real bet, whatever the key.
                if (IsMNBets)
                    return true;
                // "" stands for the plan as a whole, which is not skipped unless it is simulated;
                // GetSingleFNGain relies on this.
                if (key == "")
                    return false;
                // A group with multiplier 0, no numbers or an unknown id is skipped.
                return AutoTimes(key, true) <= 0.0;
            }

            public int FNNumber(string key)
            {
                KeyData data;
                // Gives the 1-based multiplier round for display, or 0 for an unknown group.
                return KeyDic.TryGetValue(key, out data) ? data.Index + 1 : 0;
            }

            public bool CheckPlanIsWait() { return State == WaitLottery; }
            public bool CheckPlanStringIsNoOpen() { return IsNoOpen; }
            public bool CheckPlanStringIsTXFFCCH() { return IsTXFFCCH; }

            /// <summary> 跟单计划：去掉没有号码的组号，按剩下的号码重算注数 </summary>
            public void ReplaceNumberListMode()
            {
                // A snapshot of the keys is needed because removing entries while enumerating the
                // dictionary's own Keys throws InvalidOperationException.
                foreach (string key in KeyDic.Keys.ToList())
                {
                    if (KeyDic[key].Numbers.Count == 0)
                        KeyDic.Remove(key);
                }
                // Number is recomputed from the surviving groups only.
                Number = KeyDic.Keys.Sum(t => BetCount(t));
            }

            /// <summary> 跟单计划：每个组号只保留它共享时的倍数 </summary>
            public void ReplaceTimesDic()
            {
                Dictionary<string, List<double>> dictionary = new Dictionary<string, List<double>>();
                foreach (string key in KeyDic.Keys)
                {
                    // AutoTimes runs before Index is reset and against the old TimesDic, which is
                    // replaced only after the loop. For example, list {1,2,4} at Index 2 becomes
                    // {4} at Index 0, so AutoTimes still returns 4.
                    dictionary[key] = new List<double> { AutoTimes(key) };
                    KeyDic[key].Index = 0;
                }
                TimesDic = dictionary;
            }

            #region 显示
            private string JoinKeys(Func<string, KeyData, string> func, string separator = ",")
            {
                // Gives one value per group, in KeyDic order, so the View strings can be read side
                // by side.
                return string.Join(separator, KeyDic.Select(t => func(t.Key, t.Value)));
            }

            public string ViewFNAutoNumber { get { return JoinKeys((k, d) => BetCount(k).ToString()); } }
            public string ViewFNAutoTimes { get { return JoinKeys((k, d) => AutoTimes(k).ToString(CultureInfo.CurrentCulture)); } }
            public string ViewFNBTIndex { get { return JoinKeys((k, d) => FNNumber(k).ToString()); } }
            /// <summary>
            /// Groups are separated by line breaks instead of commas.
            /// </summary>
            public string ViewFNNumberString { get { return JoinKeys((k, d) => HelperUtils.GetBetsCodeText(d.Numbers, Play), "\r\n"); } }
            public string BetAmount { get { return HelperUtils.FormatMoney(FNAutoTotalMoney, true); } }
            /// <summary>
            /// A plan still waiting for the draw shows a blank gain.
            /// </summary>
            public string BetGain { get { return IsWait ? "" : HelperUtils.FormatMoney(Gain, true); } }
            public string BetsState { get { return IsMNBets ? "模拟投注" : "真实投注"; } }
            /// <summary>
            /// A gain of exactly 0 uses the loss colour.
            /// </summary>
            public Color FNAutoGainForeColor { get { return Gain > 0.0 ? AppState.GetGainColor() : AppState.GetLossColor(); } }
            public string ViewFNLG { get { return IsWait ? "" : JoinKeys((k, d) => d.LG.ToString()); } }
            public string ViewFNLZ { get { return IsWait ? "" : JoinKeys((k, d) => d.LZ.ToString()); } }
            public string ViewFNState { get { return JoinKeys((k, d) => d.State); } }
            public string TJBZCountString
            {
                get
                {
                    int count = KeyDic.Values.Count(t => t.IsBZ);
                    // Shows an empty string rather than "0".
                    return count > 0 ? count.ToString() : "";
                }
            }

            /// <summary> 本方案累计盈亏（模拟计划看模拟盈亏） </summary>
            public decimal GetSingleFNGain
            {
                get
                {
                    double gain;
                    (SkipBets("", true) ? FNMNGainDic : FNGainDic).TryGetValue(FNName ?? "", out gain);
                    return (decimal)gain;
                }
            }
            #endregion

            #region 文本
            /// <summary>
            /// Doubles use the invariant culture so the decimal separator in saved text does not
            /// depend on the machine's regional settings.
            /// </summary>
            private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

            internal static string Esc(string value)
            {
                StringBuilder builder = new StringBuilder();
                foreach (char c in value)
                {
                    // For example, "1,2" becomes "1%2C2". Escaping '%' itself as %25 means a
                    // literal percent sign is not misread by Unesc.
                    if ("%&=,;|\r\n".IndexOf(c) >= 0)
                        builder.Append('%').Append(((int)c).ToString("X2"));
                    else
                        builder.Append(c);
                }
                return builder.ToString();
            }

            /// <summary>
            /// Decodes every %XX sequence. This is an exact inverse of Esc because Esc also encodes
            /// '%'.
            /// </summary>
            internal static string Unesc(string value) { return Uri.UnescapeDataString(value); }

            private static string Pack(List<KeyValuePair<string, string>> fields)
            {
                // Null values are dropped, so the field is absent on read and SetText keeps the
                // current value.
                return string.Join("&", fields.Where(t => t.Value != null).Select(t => t.Key + "=" + Esc(t.Value)));
            }

            private static Dictionary<string, string> Unpack(string text)
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                foreach (string item in text.Split('&'))
                {
                    int index = item.IndexOf('=');
                    // Entries without '=' or with an empty name are ignored. A later duplicate
                    // name overwrites an earlier one.
                    if (index > 0)
                        dictionary[item.Substring(0, index)] = Unesc(item.Substring(index + 1));
                }
                return dictionary;
            }

            private static string DicText(Dictionary<string, double> dictionary)
            {
                // The "R" format round-trips, so the parsed double equals the stored one.
                return string.Join(";", dictionary.Select(t => Esc(t.Key) + "=" + t.Value.ToString("R", Invariant)));
            }

            private static void ReadDic(string text, Dictionary<string, double> dictionary)
            {
                dictionary.Clear();
                // A null or empty text leaves the dictionary empty.
                foreach (string item in (text ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Names are escaped, so the last '=' is always the separator before the
                    // number.
                    int index = item.LastIndexOf('=');
                    dictionary[Unesc(item.Substring(0, index))] = double.Parse(item.Substring(index + 1), Invariant);
                }
            }

            public string FNGainString { get { return DicText(FNGainDic); } set { ReadDic(value, FNGainDic); } }
            public string FNMNGainString { get { return DicText(FNMNGainDic); } set { ReadDic(value, FNMNGainDic); } }
            public string FNMoneyString { get { return DicText(FNMoneyDic); } set { ReadDic(value, FNMoneyDic); } }
            public string FNMNMoneyString { get { return DicText(FNMNMoneyDic); } set { ReadDic(value, FNMNMoneyDic); } }

            /// <summary>
            /// With share false this builds the full record; with share true it keeps only the plan
            /// setup a follower needs, without runtime, money or settlement fields.
            /// </summary>
            private string GetText(bool share)
            {
                List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
                Action<string, string> add = (k, v) => fields.Add(new KeyValuePair<string, string>(k, v));
                add("FNName", FNName);
                add("ParentFNName", ParentFNName);
                add("FNCHType", FNCHType);
                add("LotteryID", LotteryID);
                add("LotteryName", LotteryName);
                add("PlayType", PlayType);
                add("PlayName", PlayName);
                // A null RXWZ omits the field, so a reader keeps its own value. An empty list
                // writes "" and reads back as an empty list.
                add("RXWZ", RXWZ == null ? null : string.Join(",", RXWZ));
                add("RXZJ", RXZJ);
                add("BTFNName", BTFNName);
                add("BeginExpect", BeginExpect);
                add("EndExpect", EndExpect);
                add("Cycle", Cycle.ToString());
                add("CurrentCycle", CurrentCycle.ToString());
                add("Number", Number.ToString());
                add("Unit", Unit.ToString());
                add("UnitType", UnitType.ToString());
                add("TimesType", TimesType.ToString());
                // Each group's list is written as escapedKey=m1,m2, with groups joined by ';'.
                // Pack escapes the whole value again.
                add("TimesDic", string.Join(";", TimesDic.Select(t => Esc(t.Key) + "=" + string.Join(",", t.Value.Select(x => x.ToString("R", Invariant))))));
                add("FBDic", string.Join(";", FBDic.Select(t => Esc(t.Key) + "=" + t.Value)));
                add("UploadTime", UploadTime.ToString("yyyy-MM-dd HH:mm:ss", Invariant));
                // Runtime, money and settlement fields appear only in the full record.
                if (!share)
                {
                    add("CurrentExpectId", CurrentExpectId);
                    add("mixPrize", mixPrize);
                    add("State", State);
                    add("Code", Code);
                    add("Mode", Mode.ToString("R", Invariant));
                    add("Money", Money.ToString("R", Invariant));
                    add("Rebate", Rebate.ToString("R", Invariant));
                    add("Gain", Gain.ToString("R", Invariant));
                    add("TotalMoney", TotalMoney.ToString("R", Invariant));
                    add("FNGain", FNGainString);
                    add("FNMNGain", FNMNGainString);
                    add("FNMoney", FNMoneyString);
                    add("FNMNMoney", FNMNMoneyString);
                    add("IsMNBets", IsMNBets.ToString());
                    add("IsViewFNEncrypt", IsViewFNEncrypt.ToString());
                    add("IsNoOpen", IsNoOpen.ToString());
                    add("IsTXFFCCH", IsTXFFCCH.ToString());
                    add("addShare", addShare.ToString());
                }
                List<string> keys = new List<string>();
                foreach (KeyValuePair<string, KeyData> item in KeyDic)
                {
                    KeyData data = item.Value;
                    // Each group is its own Pack record, and its numbers are escaped one by one
                    // before joining.
                    List<KeyValuePair<string, string>> keyFields = new List<KeyValuePair<string, string>>
                    {
                        new KeyValuePair<string, string>("Key", item.Key),
                        new KeyValuePair<string, string>("Numbers", string.Join(",", data.Numbers.Select(Esc))),
                        new KeyValuePair<string, string>("Index", data.Index.ToString())
                    };
                    if (!share)
                    {
                        keyFields.Add(new KeyValuePair<string, string>("State", data.State));
                        keyFields.Add(new KeyValuePair<string, string>("WinCount", data.WinCount.ToString()));
                        keyFields.Add(new KeyValuePair<string, string>("Gain", data.Gain.ToString("R", Invariant)));
                        keyFields.Add(new KeyValuePair<string, string>("LG", data.LG.ToString()));
                        keyFields.Add(new KeyValuePair<string, string>("LZ", data.LZ.ToString()));
                        keyFields.Add(new KeyValuePair<string, string>("IsBZ", data.IsBZ.ToString()));
                    }
                    // Escaping the packed record again keeps its '&', '=' and ';' from splitting
                    // the outer text. Together with Pack's own escaping, group text is escaped
                    // twice, and SetText unescapes it in matching steps.
                    keys.Add(Esc(Pack(keyFields)));
                }
                add("Keys", string.Join(";", keys));
                return Pack(fields);
            }

            private void SetText(string text)
            {
                // Every field read through get falls back to the plan's current value, so missing
                // fields change nothing.
                Dictionary<string, string> dic = Unpack(text);
                Func<string, string, string> get = (k, d) => dic.ContainsKey(k) ? dic[k] : d;
                FNName = get("FNName", FNName);
                ParentFNName = get("ParentFNName", ParentFNName);
                FNCHType = get("FNCHType", FNCHType);
                LotteryID = get("LotteryID", LotteryID);
                PlayType = get("PlayType", PlayType);
                PlayName = get("PlayName", PlayName);
                if (dic.ContainsKey("RXWZ"))
                    RXWZ = dic["RXWZ"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
                RXZJ = get("RXZJ", RXZJ);
                BTFNName = get("BTFNName", BTFNName);
                BeginExpect = get("BeginExpect", BeginExpect);
                EndExpect = get("EndExpect", EndExpect);
                // A missing number keeps the current value by formatting it and parsing it back.
                Cycle = int.Parse(get("Cycle", Cycle.ToString()));
                CurrentCycle = int.Parse(get("CurrentCycle", CurrentCycle.ToString()));
                Number = int.Parse(get("Number", Number.ToString()));
                Unit = int.Parse(get("Unit", Unit.ToString()));
                UnitType = (SCUnitType)Enum.Parse(typeof(SCUnitType), get("UnitType", UnitType.ToString()));
                TimesType = (SCTimesType)Enum.Parse(typeof(SCTimesType), get("TimesType", TimesType.ToString()));
                // TimesDic and FBDic are replaced wholesale, and only when their field is present.
                if (dic.ContainsKey("TimesDic"))
                {
                    TimesDic = new Dictionary<string, List<double>>();
                    foreach (string item in dic["TimesDic"].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int index = item.LastIndexOf('=');
                        TimesDic[Unesc(item.Substring(0, index))] = item.Substring(index + 1).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(t => double.Parse(t, Invariant)).ToList();
                    }
                }
                if (dic.ContainsKey("FBDic"))
                {
                    FBDic = new Dictionary<string, FBType>();
                    foreach (string item in dic["FBDic"].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int index = item.LastIndexOf('=');
                        FBDic[Unesc(item.Substring(0, index))] = (FBType)Enum.Parse(typeof(FBType), item.Substring(index + 1));
                    }
                }
                // Parsing uses the exact format GetText writes.
                if (dic.ContainsKey("UploadTime"))
                    UploadTime = DateTime.ParseExact(dic["UploadTime"], "yyyy-MM-dd HH:mm:ss", Invariant);
                CurrentExpectId = get("CurrentExpectId", CurrentExpectId);
                mixPrize = get("mixPrize", mixPrize);
                State = get("State", State);
                Code = get("Code", Code);
                Mode = double.Parse(get("Mode", Mode.ToString("R", Invariant)), Invariant);
                Money = double.Parse(get("Money", Money.ToString("R", Invariant)), Invariant);
                Rebate = double.Parse(get("Rebate", Rebate.ToString("R", Invariant)), Invariant);
                Gain = double.Parse(get("Gain", Gain.ToString("R", Invariant)), Invariant);
                TotalMoney = double.Parse(get("TotalMoney", TotalMoney.ToString("R", Invariant)), Invariant);
                // Assigning a ...String property clears its dictionary and refills it from the
                // text.
                FNGainString = get("FNGain", FNGainString);
                FNMNGainString = get("FNMNGain", FNMNGainString);
                FNMoneyString = get("FNMoney", FNMoneyString);
                FNMNMoneyString = get("FNMNMoney", FNMNMoneyString);
                IsMNBets = bool.Parse(get("IsMNBets", IsMNBets.ToString()));
                IsViewFNEncrypt = bool.Parse(get("IsViewFNEncrypt", IsViewFNEncrypt.ToString()));
                IsNoOpen = bool.Parse(get("IsNoOpen", IsNoOpen.ToString()));
                IsTXFFCCH = bool.Parse(get("IsTXFFCCH", IsTXFFCCH.ToString()));
                addShare = bool.Parse(get("addShare", addShare.ToString()));
                // KeyDic is replaced only when a Keys field is present; both the full and the
                // share text carry it.
                if (dic.ContainsKey("Keys"))
                {
                    KeyDic.Clear();
                    foreach (string item in dic["Keys"].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // Unpack has already undone Pack's outer escaping, Unesc undoes the Esc
                        // applied to the record, and the inner Unpack decodes each field.
                        Dictionary<string, string> keyDic = Unpack(Unesc(item));
                        KeyData data = new KeyData();
                        data.Numbers = keyDic["Numbers"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(Unesc).ToList();
                        data.Index = int.Parse(keyDic["Index"]);
                        // State and the other settlement fields exist only in full records. Groups
                        // read from share text keep an empty State and zero counts.
                        if (keyDic.ContainsKey("State"))
                        {
                            data.State = keyDic["State"];
                            data.WinCount = int.Parse(keyDic["WinCount"]);
                            data.Gain = double.Parse(keyDic["Gain"], Invariant);
                            data.LG = int.Parse(keyDic["LG"]);
                            data.LZ = int.Parse(keyDic["LZ"]);
                            data.IsBZ = bool.Parse(keyDic["IsBZ"]);
                        }
                        // If a group id repeats, the later record wins.
                        KeyDic[keyDic["Key"]] = data;
                    }
                }
                // Set last, so a line that fails to parse leaves LotteryName null.
                LotteryName = get("LotteryName", LotteryName);
            }

            /// <summary> 投注记录文件中的一行 </summary>
            public string LoadPlanListData
            {
                get { return GetText(false); }
                set { SetText(value); }
            }

            /// <summary>
            /// 共享给跟单用户的计划：号码、倍数与期号，Base64（URL 安全、无填充），
            /// so it passes the '#', '$' and '&amp;' joins of the upload and the XML of the reply.
            /// </summary>
            public string SharePlanListData
            {
                get
                {
                    // UTF-8 encoding keeps the Chinese names and plays intact.
                    string text = Convert.ToBase64String(Encoding.UTF8.GetBytes(GetText(true)));
                    // For example, 16 bytes encode to 24 characters with two '=' at the end, which
                    // are trimmed to 22.
                    return text.TrimEnd('=').Replace('+', '-').Replace('/', '_');
                }
                set
                {
                    string text = value.Trim().Replace('-', '+').Replace('_', '/');
                    // Restores the padding: a length of 22 gives (4 - 2) % 4 = 2, so the text
                    // becomes 24 again; a length of 24 adds none.
                    text = text.PadRight(text.Length + (4 - text.Length % 4) % 4, '=');
                    SetText(Encoding.UTF8.GetString(Convert.FromBase64String(text)));
                }
            }
            #endregion
        }
    }
}

/*
 * Defines several ways of choosing the codes to bet, each driven by draw history, and each checks
 * its own settings. Every class overrides CountCodeList to build the codes from pDataList starting
 * at pIndex. Each also overrides CheckValue, which first runs base.CheckValue and then returns ""
 * on success or a message for the first bad setting. The loops treat pIndex as the latest draw and
 * higher indexes as older ones, as the miss counts in FNYLCH show. FNDMLH and FNGJDMLH take their
 * position from the ZuKeyInfo passed in, and FNGJDMLH writes its chosen group back into it. Every
 * FNSJCH instance shares one Random under a lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IntelligentPlanning.CustomControls;

namespace IntelligentPlanning
{
    public partial class ConfigurationStatus
    {
        /// <summary> 重号侦测：最近两期重号个数符合设定时，投注最近开出的号码或固定号码 </summary>
        public class FNZGCH : FNBase
        {
            /// <summary>
            /// Selects which extra setting CheckValue demands: Last requires a positive ZJCount and
            /// Fixed requires a non-blank BetCode.
            /// </summary>
            public ZGCHType zgchType;
            /// <summary>
            /// Holds either a range such as "0-10" or a comma list such as "1,3". CheckValue checks
            /// only that every part parses as an integer.
            /// </summary>
            public string ZGCount = "0-10";
            public string ZJCount = "5";
            public bool IsAntiSet;
            public string BetCode = "";

            internal override List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                // Only the slice from pIndex onward is passed, so index 0 of that slice is the
                // latest draw, and only the first entry of GetPositionList() is used.
                return FNZGCHLine.GetPlanValue(this, pDataList.GetRange(pIndex, pDataList.Count - pIndex), GetPositionList()[0]);
            }

            internal override string CheckValue()
            {
                string error = base.CheckValue();
                if (error != "")
                    return error;
                // A '-' anywhere chooses the range split, so a mixed value "1-2,3" yields the
                // parts "1" and "2,3" and fails the parse below.
                List<string> counts = ZGCount.Contains("-") ? ZGCount.Split('-').ToList() : ZGCount.Split(',').ToList();
                int value;
                if (ZGCount == "" || counts.Any(t => !int.TryParse(t, out value)))
                    return "重号个数【" + ZGCount + "】输入错误！";
                if (zgchType == ZGCHType.Last && (!int.TryParse(ZJCount, out value) || value <= 0))
                    return "号码个数【" + ZJCount + "】输入错误！";
                if (zgchType == ZGCHType.Fixed && BetCode.Trim() == "")
                    return "请输入固定号码！";
                return "";
            }
        }

        /// <summary> 定码轮换：输入几组号码，每次换号轮到下一组 </summary>
        public class FNDMLH : FNBase
        {
            public List<string> DMList = new List<string>();

            internal override List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                List<string> list = DMList.Where(t => t.Trim() != "").ToList();
                if (list.Count == 0)
                    return null;
                // Blank entries are dropped before indexing, so with 3 real groups and ChangeCount
                // 4 the group at index 4 % 3 = 1 is bet.
                return ParseCodes(list[pInfo.ChangeCount % list.Count]);
            }

            internal override string CheckValue()
            {
                string error = base.CheckValue();
                if (error == "" && DMList.Count(t => t.Trim() != "") == 0)
                    error = "至少要输入一组号码！";
                return error;
            }
        }

        /// <summary>
        /// 高级定码轮换：每组为“号码|中后第几组|挂后第几组”，每期开奖后按中挂跳到指定的组，没有指定时到下一组
        /// </summary>
        public class FNGJDMLH : FNBase
        {
            public List<string> GJDMList = new List<string>();

            /// <summary>
            /// Any known last result counts as a change, so the group is reconsidered after every
            /// draw that has a result.
            /// </summary>
            internal override bool IsChange(ZuKeyInfo pInfo)
            {
                return pInfo.LastWin != null;
            }

            internal override List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                List<string> list = GJDMList.Where(t => t.Trim() != "").ToList();
                if (list.Count == 0)
                    return null;
                // Clamps a stored Group that is past the end, which can happen after groups are
                // removed, to the last group.
                int group = Math.Min(pInfo.Group, list.Count - 1);
                // The group moves only when codes were bet before and a result is known; otherwise
                // the stored group is bet again.
                if (pInfo.Codes != null && pInfo.LastWin != null)
                {
                    string[] array = list[group].Split('|');
                    // Field 1 is the jump target after a win and field 2 after a loss; a missing
                    // field gives "" and so falls back to the next group.
                    string target = array.Length > (pInfo.LastWin.Value ? 1 : 2) ? array[pInfo.LastWin.Value ? 1 : 2].Trim() : "";
                    int value;
                    // Targets are 1-based. With 3 groups and group 0 = "1 2|3|", a win gives
                    // target "3" and group index 2. A loss finds "" and moves to (0 + 1) % 3 = 1.
                    group = (int.TryParse(target, out value) && value >= 1 && value <= list.Count) ? value - 1 : (group + 1) % list.Count;
                }
                // Stores the group in pInfo so that the next call starts from it.
                pInfo.Group = group;
                return ParseCodes(list[group].Split('|')[0]);
            }

            internal override string CheckValue()
            {
                string error = base.CheckValue();
                if (error != "")
                    return error;
                List<string> list = GJDMList.Where(t => t.Trim() != "").ToList();
                if (list.Count == 0)
                    return "至少要输入一组号码！";
                foreach (string item in list)
                {
                    string[] array = item.Split('|');
                    int value;
                    // The code part must be non-blank, and each jump field is either blank or
                    // between 1 and the number of non-blank groups, the same range that
                    // CountCodeList accepts.
                    if (array[0].Trim() == "" || array.Skip(1).Any(t => t.Trim() != "" && (!int.TryParse(t, out value) || value < 1 || value > list.Count)))
                        return "号码组【" + item + "】格式错误！";
                }
                return "";
            }
        }

        /// <summary> 冷热温出号：按最近若干期各号码开出次数排序，取最热、最冷或居中的号码 </summary>
        public class FNLRWCH : FNBase
        {
            /// <summary>
            /// Number of draws counted, starting from pIndex.
            /// </summary>
            public int LRWExpect = 30;
            /// <summary> 0热 1温 2冷 </summary>
            public int LRWType;
            /// <summary>
            /// Number of codes returned, capped at the number of known codes.
            /// </summary>
            public int LRWCount = 5;

            internal override List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                List<string> all = GetAllCodes();
                Dictionary<string, int> countDic = all.ToDictionary(t => t, t => 0);
                // Counts appearances in draws pIndex through pIndex + LRWExpect - 1 and stops
                // early at the end of the data. Drawn codes that GetAllCodes does not list are
                // ignored.
                for (int i = pIndex; i < pDataList.Count && i < pIndex + LRWExpect; i++)
                    foreach (string code in GetDrawCodes(pDataList[i]))
                        if (countDic.ContainsKey(code))
                            countDic[code]++;
                // OrderByDescending is a stable sort, so codes with equal counts keep their
                // GetAllCodes order.
                List<string> list = all.OrderByDescending(t => countDic[t]).ToList();
                int count = Math.Min(LRWCount, list.Count);
                // With 10 codes and count 5, type 0 takes indexes 0–4, type 1 takes (10 - 5) / 2 =
                // 2, so 2–6, and any other type takes 5–9.
                int start = LRWType == 0 ? 0 : (LRWType == 1 ? (list.Count - count) / 2 : list.Count - count);
                return FormatCodes(list.GetRange(start, count));
            }

            internal override string CheckValue()
            {
                string error = base.CheckValue();
                if (error == "" && (LRWExpect <= 0 || LRWCount <= 0))
                    error = "统计期数和号码个数必须大于0！";
                return error;
            }
        }

        /// <summary> 外接计划：投注外部程序写在文件里的号码 </summary>
        public class FNWJJH : FNBase
        {
            public string FilePath = "";

            internal override bool KeepEmpty
            {
                get { return true; }
            }

            internal override List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                // A missing file gives an empty list rather than null.
                if (!File.Exists(FilePath))
                    return new List<string>();
                // The file is read on every call, so whatever was last written to it is used.
                return ParseCodes(HelperUtils.ReadFileText(FilePath).Trim());
            }

            internal override string CheckValue()
            {
                string error = base.CheckValue();
                if (error == "" && FilePath.Trim() == "")
                    error = "请选择外接计划的文件！";
                return error;
            }
        }

        /// <summary> 随机出号：随机取若干个号码 </summary>
        public class FNSJCH : FNBase
        {
            /// <summary>
            /// Shared by every instance; System.Random is not thread-safe, so each use is inside
            /// the lock.
            /// </summary>
            private static readonly Random random = new Random();

            public int SJCount = 5;

            internal override List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                List<string> all = GetAllCodes();
                List<string> list;
                lock (random)
                {
                    // Orders the codes by a random key, which shuffles them; Take returns fewer
                    // than SJCount when fewer codes exist.
                    list = all.OrderBy(t => random.Next()).Take(SJCount).ToList();
                }
                return FormatCodes(list);
            }

            internal override string CheckValue()
            {
                string error = base.CheckValue();
                if (error == "" && SJCount <= 0)
                    error = "号码个数必须大于0！";
                return error;
            }
        }

        /// <summary> 遗漏出号：按各号码的遗漏期数（多少期没开出）取遗漏最大或最小的号码 </summary>
        public class FNYLCH : FNBase
        {
            /// <summary> 0遗漏最大 1遗漏最小 </summary>
            public int YLType;
            public int YLCount = 5;

            internal override List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                List<string> all = GetAllCodes();
                // Starts each code at the full window length, so with 50 draws and pIndex 0 a code
                // that never appears has a miss of 50.
                Dictionary<string, int> missDic = all.ToDictionary(t => t, t => pDataList.Count - pIndex);
                // Walks from the oldest draw toward pIndex, so the last write is the nearest
                // appearance. A code drawn at pIndex+3 and at pIndex+7 ends with 3.
                for (int i = pDataList.Count - 1; i >= pIndex; i--)
                    foreach (string code in GetDrawCodes(pDataList[i]))
                        if (missDic.ContainsKey(code))
                            missDic[code] = i - pIndex;
                // Type 0 puts the largest misses first and any other value the smallest; ties keep
                // the GetAllCodes order.
                List<string> list = YLType == 0 ? all.OrderByDescending(t => missDic[t]).ToList() : all.OrderBy(t => missDic[t]).ToList();
                return FormatCodes(list.Take(YLCount).ToList());
            }

            internal override string CheckValue()
            {
                string error = base.CheckValue();
                if (error == "" && YLCount <= 0)
                    error = "号码个数必须大于0！";
                return error;
            }
        }

        /// <summary> 中奖出号：投注最近若干期开出的号码 </summary>
        public class FNZJCH : FNBase
        {
            public int ZJExpect = 1;

            internal override List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                List<string> list = new List<string>();
                // Concatenates the codes of up to ZJExpect draws, so a code repeated across draws
                // is passed to FormatCodes more than once.
                for (int i = pIndex; i < pDataList.Count && i < pIndex + ZJExpect; i++)
                    list.AddRange(GetDrawCodes(pDataList[i]));
                return FormatCodes(list);
            }

            internal override string CheckValue()
            {
                string error = base.CheckValue();
                if (error == "" && ZJExpect <= 0)
                    error = "期数必须大于0！";
                return error;
            }
        }

        /// <summary> 固定取码：取前第几期固定几个位置开出的号码 </summary>
        public class FNGDQM : FNBase
        {
            public int QMExpect = 1;
            /// <summary>
            /// Indexes into a draw's CodeList; the default takes only index 0.
            /// </summary>
            public List<int> QMWZList = new List<int> { 0 };

            internal override List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                // A QMExpect of 1 reads the draw at pIndex and 2 the one after it. Returns null
                // when that draw is past the end of the data.
                int index = pIndex + QMExpect - 1;
                if (index >= pDataList.Count)
                    return null;
                List<string> codeList = pDataList[index].CodeList;
                // Positions outside the draw's CodeList are skipped, and the codes keep the order
                // of QMWZList.
                return FormatCodes(QMWZList.Where(t => t >= 0 && t < codeList.Count).Select(t => codeList[t]).ToList());
            }

            internal override string CheckValue()
            {
                string error = base.CheckValue();
                if (error == "" && QMExpect <= 0)
                    error = "期数必须大于0！";
                if (error == "" && QMWZList.Count == 0)
                    error = "至少要选择一个取码位置！";
                return error;
            }
        }
    }
}

/*
 * Combines named sub-schemes instead of producing codes directly. FNZHFNCH returns an empty code
 * dictionary and reports the sub-scheme names and the winning counts that count as a win for the
 * combination. FNZHFNLT narrows the names to a single sub-scheme. It finds that sub-scheme by
 * replaying the stored per-draw winning counts through the same change rule used for betting.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning
{
    public partial class ConfigurationStatus
    {
        /// <summary> 组合方案出号：几个子方案同时投注，几个子方案中奖算组合方案中由 ZHFNZJ 设定（空为任一个） </summary>
        public class FNZHFNCH : FNBase
        {
            public List<string> ZHFNList = new List<string>();
            public string ZHFNZJ = "";

            public override Dictionary<string, BetsCode> CountNumber(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex)
            {
                // Produces no codes of its own; its output is the names and counts returned below.
                return new Dictionary<string, BetsCode>();
            }

            public override List<string> GetZHFNNameList(BetsScheme pBetsScheme)
            {
                return ZHFNList.Where(t => t.Trim() != "").ToList();
            }

            public override List<int> GetZHFNZJList(BetsScheme pBetsScheme)
            {
                List<int> list = new List<int>();
                // Items are separated by a comma, a full-width comma or a space, and each is
                // expanded by HelperUtils.ExpandRange. Convert.ToInt32 throws on a non-numeric
                // result.
                foreach (string item in ZHFNZJ.Split(new char[] { ',', '，', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    foreach (string value in HelperUtils.ExpandRange(item))
                        list.Add(Convert.ToInt32(value));
                // An empty setting accepts any count from 1 to the number of sub-schemes, e.g. [1,
                // 2, 3] for three.
                if (list.Count == 0)
                {
                    int count = ZHFNList.Count(t => t.Trim() != "");
                    for (int i = 1; i <= count; i++)
                        list.Add(i);
                }
                return list;
            }

            internal override string CheckValue()
            {
                List<string> list = ZHFNList.Where(t => t.Trim() != "").ToList();
                if (list.Count == 0)
                    return "至少要选择一个子方案！";
                // Names are compared exactly, so the same name typed twice is rejected.
                if (list.Distinct().Count() != list.Count)
                    return "子方案不能重复！";
                int value;
                // Also splits on '-', so a range such as "1-3" is checked as "1" and "3".
                if (ZHFNZJ.Split(new char[] { ',', '，', ' ', '-' }, StringSplitOptions.RemoveEmptyEntries).Any(t => !int.TryParse(t, out value)))
                    return "中奖个数【" + ZHFNZJ + "】输入错误！";
                return "";
            }
        }

        /// <summary> 组合方案轮投：子方案轮流投注，每次只投一个，按换号规则根据组合方案的中挂换到下一个 </summary>
        public class FNZHFNLT : FNZHFNCH
        {
            public override List<string> GetZHFNNameList(BetsScheme pBetsScheme)
            {
                List<string> list = base.GetZHFNNameList(pBetsScheme);
                if (list.Count == 0)
                    return list;
                // 按期号顺序重放组合方案每期中奖的子方案个数，算出现在轮到的子方案。
                ZuKeyInfo info = new ZuKeyInfo();
                List<int> zjList = GetZHFNZJList(pBetsScheme);
                Dictionary<string, int> zjDic = pBetsScheme == null ? null : pBetsScheme.ZHFNZJCountDic;
                if (zjDic != null)
                {
                    // Ordinal order follows the draw order only when the keys have equal width, as
                    // "0099" before "0100".
                    foreach (string expect in zjDic.Keys.OrderBy(t => t, StringComparer.Ordinal))
                    {
                        // A draw counts as a win when its number of winning sub-schemes is in the
                        // accepted list.
                        info.AddResult(zjList.Contains(zjDic[expect]));
                        // Each change moves to the next sub-scheme and clears the run state before
                        // the next draw is replayed.
                        if (IsChange(info))
                        {
                            info.ChangeCount++;
                            info.Reset();
                        }
                    }
                }
                // With three sub-schemes and four changes, the sub-scheme at index 4 % 3 = 1 is
                // used.
                return new List<string> { list[info.ChangeCount % list.Count] };
            }
        }
    }
}

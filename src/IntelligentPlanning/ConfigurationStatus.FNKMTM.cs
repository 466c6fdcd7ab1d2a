/*
 * Turns "condition=codes" rules into bets. Each class collects observed values from the draws and
 * passes them to GetRuleCodes. GetRuleCodes matches each rule's comma-separated condition against
 * those values and merges the codes of every matching rule without repeats. The classes differ
 * only in where the values come from: one position of the latest draw, several positions, a
 * comparison of two positions turned into one of three strings, or one position across several
 * draws. CheckRuleList validates the rules against a required condition count. The subclasses call
 * CheckValueBase instead of FNKMTM's CheckValue, so only their own condition count is enforced.
 */
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning
{
    public partial class ConfigurationStatus
    {
        /// <summary> 开某投某：最近一期某位置开出规则左边的号码时，投注右边的号码（规则如“1=2 3 4”） </summary>
        public class FNKMTM : FNBase
        {
            /// <summary>
            /// Position read from the latest draw; FNCJKMTM reads the same position across several
            /// draws.
            /// </summary>
            public int KMWZ;
            public List<string> KMTMList = new List<string>();

            internal override List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                List<string> values = new List<string>();
                // With no value, no rule can match, because key.Split(',') always has at least one
                // part, so the result is empty.
                if (KMWZ < pDataList[pIndex].CodeList.Count)
                    values.Add(pDataList[pIndex].CodeList[KMWZ]);
                return GetRuleCodes(KMTMList, values);
            }

            internal override string CheckValue()
            {
                string error = base.CheckValue();
                if (error == "")
                    error = CheckRuleList(KMTMList, 1);
                return error;
            }

            /// <summary> 条件按逗号分开，与开出的号码逐个相同（* 为任意号码）的规则都投注，号码合并 </summary>
            internal List<string> GetRuleCodes(List<string> pRuleList, List<string> pValueList)
            {
                List<string> codes = new List<string>();
                foreach (string rule in pRuleList)
                {
                    string key, value;
                    if (!SplitRule(rule, out key, out value))
                        continue;
                    // A rule counts only when its condition has exactly one part per value; "1,*=2
                    // 3" needs two values.
                    string[] keys = key.Split(',');
                    if (keys.Length != pValueList.Count)
                        continue;
                    bool match = true;
                    for (int i = 0; i < keys.Length; i++)
                        if (keys[i].Trim() != "*" && !SameCode(keys[i].Trim(), pValueList[i]))
                            match = false;
                    if (match)
                        codes.AddRange(ParseCodes(value).Where(t => !codes.Contains(t)));
                }
                return codes;
            }

            /// <summary> 至少一条规则，每条为“条件=号码”且条件有 pCount 个号码（pCount 为 0 时不限） </summary>
            internal static string CheckRuleList(List<string> pRuleList, int pCount)
            {
                // Blank rules are ignored here and below, so a list of only blank lines is
                // rejected.
                if (pRuleList.Count(t => t.Trim() != "") == 0)
                    return "至少要输入一条开某投某规则！";
                foreach (string rule in pRuleList)
                {
                    if (rule.Trim() == "")
                        continue;
                    string key, value;
                    // pCount 0 skips the count check so that conditions may have any length.
                    if (!SplitRule(rule, out key, out value) || (pCount > 0 && key.Split(',').Length != pCount))
                        return "规则【" + rule + "】格式错误！";
                }
                return "";
            }
        }

        /// <summary> 高级开某投某：同时看最近一期的多个位置，条件如“1,*=2 3” </summary>
        public class FNGJKMTM : FNKMTM
        {
            /// <summary>
            /// Defaults to the first two positions.
            /// </summary>
            public List<int> KMWZList = new List<int> { 0, 1 };

            internal override List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                List<string> codeList = pDataList[pIndex].CodeList;
                // Unlike FNKMTM, a position outside the draw gives null rather than an empty list.
                if (KMWZList.Any(t => t < 0 || t >= codeList.Count))
                    return null;
                // The values follow KMWZList order, so condition part i is compared with position
                // KMWZList[i].
                return GetRuleCodes(KMTMList, KMWZList.Select(t => codeList[t]).ToList());
            }

            internal override string CheckValue()
            {
                string error = CheckValueBase();
                if (error == "" && KMWZList.Count == 0)
                    error = "至少要选择一个开某位置！";
                if (error == "")
                    error = CheckRuleList(KMTMList, KMWZList.Count);
                return error;
            }
        }

        /// <summary> 龙虎开某投某：比较最近一期两个位置，开龙、虎或和时投注对应号码（规则如“龙=1 2”） </summary>
        public class FNLHKMTM : FNKMTM
        {
            public int LHWZ1;
            /// <summary>
            /// Defaults compare position 0 with position 4.
            /// </summary>
            public int LHWZ2 = 4;

            internal override List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                List<string> codeList = pDataList[pIndex].CodeList;
                if (LHWZ1 >= codeList.Count || LHWZ2 >= codeList.Count)
                    return null;
                // If the first position's number is larger, the value is the first string, if
                // smaller the second, and if equal the third. For example, 7 against 3 gives the
                // first.
                int compare = ToNumber(codeList[LHWZ1]).CompareTo(ToNumber(codeList[LHWZ2]));
                string value = compare > 0 ? "龙" : (compare < 0 ? "虎" : "和");
                return GetRuleCodes(KMTMList, new List<string> { value });
            }

            internal override string CheckValue()
            {
                string error = CheckValueBase();
                // The same position on both sides would always compare equal.
                if (error == "" && LHWZ1 == LHWZ2)
                    error = "龙虎的两个位置不能相同！";
                if (error == "")
                    error = CheckRuleList(KMTMList, 1);
                return error;
            }
        }

        /// <summary> 超级开某投某：某位置最近几期依次开出条件中的号码时投注，条件从早到晚如“1,2=3 4” </summary>
        public class FNCJKMTM : FNKMTM
        {
            internal override List<string> CountCodeList(BetsScheme pBetsScheme, List<OpenData> pDataList, int pIndex, ZuKeyInfo pInfo)
            {
                List<string> codes = new List<string>();
                foreach (string rule in KMTMList)
                {
                    string key, value;
                    if (!SplitRule(rule, out key, out value))
                        continue;
                    // The number of condition parts is the number of draws needed; a rule is
                    // skipped when the history is shorter.
                    int count = key.Split(',').Length;
                    if (pIndex + count > pDataList.Count)
                        continue;
                    List<string> values = new List<string>();
                    // Fills from the oldest draw to pIndex, so values[0] is the earliest. For
                    // "1,2=3 4" the rule matches when draw pIndex+1 had 1 and draw pIndex had 2. A
                    // missing position gives "".
                    for (int i = pIndex + count - 1; i >= pIndex; i--)
                        values.Add(KMWZ < pDataList[i].CodeList.Count ? pDataList[i].CodeList[KMWZ] : "");
                    // Each rule is matched on its own because each rule needs a different number
                    // of values; repeated codes are skipped.
                    codes.AddRange(GetRuleCodes(new List<string> { rule }, values).Where(t => !codes.Contains(t)));
                }
                return codes;
            }

            internal override string CheckValue()
            {
                string error = CheckValueBase();
                if (error == "")
                    error = CheckRuleList(KMTMList, 0);
                return error;
            }
        }
    }
}

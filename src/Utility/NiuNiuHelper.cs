/*
 * Scores a code of up to five numeric strings. It looks for three positions whose values sum to a
 * multiple of 10 and labels each such triple by the last digit of the other two values' sum.
 * CalculateNiuBigSmall then maps each label to a big/small and an odd/even label. Both methods
 * read the same static lookup tables.
 */
using System.Collections.Generic;
using System.Linq;

namespace Utility
{
    public class NiuNiuHelper
    {
        /// <summary>
        /// All ten ways to pick three of the five positions, in ascending order.
        /// </summary>
        private static readonly List<List<int>> combinations = new List<List<int>>
    {
        new List<int> {0, 1, 2}, new List<int> {0, 1, 3}, new List<int> {0, 1, 4},
        new List<int> {0, 2, 3}, new List<int> {0, 2, 4}, new List<int> {0, 3, 4},
        new List<int> {1, 2, 3}, new List<int> {1, 2, 4}, new List<int> {1, 3, 4},
        new List<int> {2, 3, 4}
    };

        private static readonly List<int> niuIndices = new List<int> { 0, 1, 2, 3, 4 };

        /// <summary>
        /// Indexed by the last digit of the leftover pair's sum, so digit 0 maps to the first
        /// label.
        /// </summary>
        private static readonly List<string> niuResultMap = new List<string>
    {
        "牛牛", "牛一", "牛二", "牛三", "牛四", "牛五", "牛六", "牛七", "牛八", "牛九"
    };

        private static readonly Dictionary<string, string> niuBigSmallMap = new Dictionary<string, string>
    {
        { "牛一", "牛小" }, { "牛二", "牛小" }, { "牛三", "牛小" }, { "牛四", "牛小" }, { "牛五", "牛小" },
        { "牛六", "牛大" }, { "牛七", "牛大" }, { "牛八", "牛大" }, { "牛九", "牛大" }, { "牛牛", "牛大" }
    };

        private static readonly Dictionary<string, string> niuSingleDoubleMap = new Dictionary<string, string>
    {
        { "牛一", "牛单" }, { "牛二", "牛双" }, { "牛三", "牛单" }, { "牛四", "牛双" }, { "牛五", "牛单" },
        { "牛六", "牛双" }, { "牛七", "牛单" }, { "牛八", "牛双" }, { "牛九", "牛单" }, { "牛牛", "牛双" }
    };

        /// <summary>
        /// 计算牛结果
        /// 三个数的合，能被10除
        /// </summary>
        public static List<string> CalculateNiuResult(List<string> code)
        {
            // One label is added per qualifying triple, so several entries, even repeats, can come
            // back. For code 3,7,0,4,5 only positions 0,1,2 sum to 10, leaving 4 + 5 = 9 and the
            // ninth label.
            List<string> gameResults = new List<string>();

            foreach (var combo in combinations)
            {
                int sum = 0;
                // Positions beyond the list add nothing, and int.Parse throws on non-numeric
                // entries.
                foreach (var index in combo)
                    if (index < code.Count)
                        sum += int.Parse(code[index]);

                if (sum % 10 == 0)
                {
                    var remainingIndices = niuIndices.Except(combo);

                    int remainingSum = remainingIndices
                        .Where(i => i < code.Count)
                        .Select(i => code[i])
                        .Sum(x => int.Parse(x));

                    gameResults.Add(niuResultMap[remainingSum % 10]);
                }
            }

            if (gameResults.Count == 0) gameResults.Add("没牛");
            return gameResults;
        }

        public static List<string> CalculateNiuBigSmall(List<string> code)
        {
            List<string> result = CalculateNiuResult(code);
            List<string> gameResults = new List<string>();
            foreach (string x in result)
            {
                if (x.Equals("没牛"))
                {
                    // The no-result label only ever appears alone, so this leaves the output
                    // empty; otherwise each label contributes two entries.
                    break;
                }
                gameResults.Add(niuBigSmallMap[x]);
                gameResults.Add(niuSingleDoubleMap[x]);
            }
            return gameResults;
        }
    }
}

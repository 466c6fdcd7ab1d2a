/*
 * Generates combinations by backtracking. GetCombinations has Combine grow one shared working
 * list, copy it at full size and undo each choice. GetValidCombinations runs the private int
 * version once per first-group value, over the second group minus that value, and formats each
 * pick as text. Combination counts the same choices with Pascal's rule.
 */
using System.Collections.Generic;
using System.Linq;

namespace Utility
{
    public class CommonUtility
    {
        public static List<List<string>> GetCombinations(List<string> list, int combinationSize)
        {
            List<List<string>> results = new List<List<string>>();
            // Size 0 yields one empty list; a size larger than the list yields none.
            Combine(list, combinationSize, 0, new List<string>(), results);
            return results;
        }

        private static void Combine(List<string> list, int combinationSize, int startIndex, List<string> current, List<List<string>> results)
        {
            if (current.Count == combinationSize)
            {
                // The copy is needed because current keeps changing after this return.
                results.Add(new List<string>(current));
                return;
            }

            for (int i = startIndex; i < list.Count; i++)
            {
                current.Add(list[i]);
                // Starting at i + 1 keeps picks in input order, so ["a","b","c"] with size 2 gives
                // a-b, a-c, b-c and never repeats a set; equal strings at different positions
                // still count separately.
                Combine(list, combinationSize, i + 1, current, results);
                current.RemoveAt(current.Count - 1);
            }
        }

        public static int Combination(int n, int k)
        {
            if (k == 0 || k == n) return 1;
            // For example, C(4,2) = C(3,1) + C(3,2) = 3 + 3 = 6.
            return Combination(n - 1, k - 1) + Combination(n - 1, k);
        }


        public static List<string> GetValidCombinations(int[] groupOne, int[] groupTwo, int num)
        {
            List<string> finalCombinations = new List<string>();
            // 遍历groupOne的每个数字x
            foreach (int x in groupOne)
            {

                // 从groupTwo中过滤掉等于x的数字（因为x不能与自己组合）
                List<int> filteredGroupTwo = groupTwo.Where(t => t != x).ToList();

                // 获取filteredGroupTwo的所有num个数字的组合
                List<List<int>> comboGroupTwo = GetCombinations(filteredGroupTwo, num);

                // 为每个组合添加x并加入到结果集中
                foreach (var combo in comboGroupTwo)
                {
                    finalCombinations.Add($"{x}-{string.Join(",", combo.Select(t => t.ToString()).ToArray())}");
                }
            }

            return finalCombinations;
        }


        private static List<List<int>> GetCombinations(List<int> source, int k)
        {
            List<List<int>> result = new List<List<int>>();
            CombineRecursive(source, 0, k, new List<int>(), result);
            return result;
        }

        private static void CombineRecursive(List<int> source, int index, int k, List<int> current, List<List<int>> result)
        {
            if (current.Count == k)
            {
                result.Add(new List<int>(current));
                return;
            }

            for (int i = index; i < source.Count; i++)
            {
                current.Add(source[i]);
                CombineRecursive(source, i + 1, k, current, result);
                current.RemoveAt(current.Count - 1);
            }
        }

    }
}

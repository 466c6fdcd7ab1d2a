/*
 * Extension methods that forward their arguments unchanged to HelperUtils, so a call can be
 * written as s.MD5() instead of HelperUtils.ComputeHash(s). Results, including what happens on
 * null input, are those of the HelperUtils method. ToJson is the exception: it serializes with
 * Newtonsoft.Json's default settings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    /// <summary>
    /// HelperUtils 方法的扩展写法。
    /// </summary>
    public static class HelperExtensions
    {
        /// <summary>
        /// Maps to HelperUtils.GetBetween with the same argument order: text, start marker, end
        /// marker, start index.
        /// </summary>
        public static string GetMidString(this string s, string start, string end, int startIndex = 0)
        {
            return HelperUtils.GetBetween(s, start, end, startIndex);
        }

        public static string UnescapeUnicode(this string s)
        {
            return HelperUtils.UnescapeUnicode(s);
        }

        /// <summary>
        /// Forwards to ComputeHash, so the algorithm and output format are whatever ComputeHash
        /// produces.
        /// </summary>
        public static string MD5(this string s)
        {
            return HelperUtils.ComputeHash(s);
        }

        /// <summary>
        /// Forwards to HelperUtils.ConcatList.
        /// </summary>
        public static string ConcatNumbers(this List<string> list)
        {
            return HelperUtils.ConcatList(list);
        }

        public static string JoinInts(this List<int> list, string separator)
        {
            return HelperUtils.JoinInts(list, separator);
        }

        public static bool IsCompoundPlay(this string playName)
        {
            return HelperUtils.IsCompoundPlay(playName);
        }

        public static bool IsSinglePlay(this string playName)
        {
            return HelperUtils.IsSinglePlay(playName);
        }

        public static bool IsSumPlay(this string playName)
        {
            return HelperUtils.IsSumPlay(playName);
        }

        public static int GetRank(this string playName)
        {
            return HelperUtils.GetRank(playName);
        }

        public static bool IsDragonTigerPlay(this string playName)
        {
            return HelperUtils.IsDragonTigerPlay(playName);
        }

        public static bool IsConcatCodePlay(this string playName)
        {
            return HelperUtils.IsConcatCodePlay(playName);
        }

        public static bool IsListedCodePlay(this string playName)
        {
            return HelperUtils.IsListedCodePlay(playName);
        }

        public static bool IsGroupPlay(this string playName)
        {
            return HelperUtils.IsGroupPlay(playName);
        }

        /// <summary>
        /// Json.NET turns a null object into the text "null".
        /// </summary>
        public static string ToJson(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}

using System.Collections.Generic;
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    /// <summary>
    /// HelperUtils 方法的扩展写法。
    /// </summary>
    public static class HelperExtensions
    {
        public static string GetMidString(this string s, string start, string end, int startIndex = 0)
        {
            return HelperUtils.GetBetween(s, start, end, startIndex);
        }

        public static string Utf8String(this string s)
        {
            return HelperUtils.smethod_195(s);
        }

        public static string MD5(this string s)
        {
            return HelperUtils.ComputeHash(s);
        }

        public static string ConcatNumbers(this List<string> list)
        {
            return HelperUtils.rbriGeXpnX(list);
        }

        public static string 继续去掉(this List<int> list, string separator)
        {
            return HelperUtils.smethod_99(list, separator);
        }

        public static bool IsCompoundPlay(this string playName)
        {
            return HelperUtils.smethod_258(playName);
        }

        public static bool IsSinglePlay(this string playName)
        {
            return HelperUtils.smethod_259(playName);
        }

        public static bool IsSpecialNumberPlay(this string playName)
        {
            return HelperUtils.smethod_257(playName);
        }

        public static int GetPrizeIndex(this string playName)
        {
            return HelperUtils.smethod_298(playName);
        }

        public static bool IsSingleEntryPlay(this string playName)
        {
            return HelperUtils.smethod_266(playName);
        }

        public static bool IsSingleNumberPlay(this string playName)
        {
            return HelperUtils.smethod_267(playName);
        }

        public static bool IsNoPositionPlay(this string playName)
        {
            return HelperUtils.smethod_274(playName);
        }

        public static bool IsDirectPlay(this string playName)
        {
            return HelperUtils.smethod_273(playName);
        }

        public static string ToJson(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}

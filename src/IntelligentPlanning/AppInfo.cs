using System.Collections.Generic;
using System.Reflection;

namespace IntelligentPlanning
{
    /// <summary>
    /// 程序信息：版本、标识和固定参数。
    /// </summary>
    public static class AppInfo
    {
        public static string AppVer = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary> 程序标识，随共享服务请求发送 </summary>
        public static string Biaoshi = "ZNJH";

        /// <summary> 平台线路列表的密钥 </summary>
        public static string PtKey = "ZNJH-PTLine-Key";

        public static string EncryptHashSalt = "ZNJH-Salt";

        /// <summary> 线路测速排序时优先的线路关键字 </summary>
        public static string FirstPriorityLineKeyword = "";

        /// <summary> 两次投注之间的等待毫秒数 </summary>
        public static int BetInterval = 1000;

        /// <summary> 投注前需要先选择币种 </summary>
        public static bool IsSelectBalanceType;

        /// <summary> 已上报的平台登录标记 </summary>
        public static List<string> LoginStamp = new List<string>();

        /// <summary>
        /// 有多个赔率的玩法：龙虎（龙、虎、和）和三星混合组选、组选包胆（组三、组六）。
        /// </summary>
        public static List<string> GetMixPrizeMethodList(ConfigurationStatus.LotteryGroup pGroup)
        {
            List<string> list = new List<string>();
            if (pGroup == ConfigurationStatus.LotteryGroup.SSC)
            {
                list.AddRange(new string[]
                {
                    "龙虎万千", "龙虎万百", "龙虎万十", "龙虎万个", "龙虎千百", "龙虎千十", "龙虎千个", "龙虎百十", "龙虎百个", "龙虎十个",
                    "前三混合组选", "中三混合组选", "后三混合组选", "任三混合组选", "前三组选包胆", "中三组选包胆", "后三组选包胆"
                });
            }
            return list;
        }
    }
}

using System.Collections.Generic;
using Models;

namespace IntelligentPlanning
{
    /// <summary>
    /// 运行状态：执行记录、提示、币种和新增线路。
    /// </summary>
    public static class AppStatus
    {
        /// <summary> 执行记录 </summary>
        public static List<ExecutionHistory> ExecutionHistoryList = new List<ExecutionHistory>();

        public static string ProcessLogText = "操作日志";

        /// <summary> 公告栏的警告文字 </summary>
        public static string WarnMessage = "";

        /// <summary> 当前币种 </summary>
        public static string BalanceType = "";

        /// <summary> 结算币种 </summary>
        public static string SettleCurrencyType = "";

        /// <summary> 各币种汇率 </summary>
        public static Dictionary<string, decimal> CurrencyExchangeRate = new Dictionary<string, decimal>();

        /// <summary> 用户新增的平台线路 </summary>
        public static List<string> NewLines = new List<string>();

        public static void AddExecutionHistory(ExecutionHistory pHistory)
        {
            lock (ExecutionHistoryList)
            {
                ExecutionHistoryList.Add(pHistory);
            }
        }
    }
}

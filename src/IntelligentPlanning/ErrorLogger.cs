/*
 * Appends timestamped lines to one text file per log name per day, in the Log folder beside the
 * program. Each write holds a shared lock and swallows any failure. LogException also adds the
 * hint and the exception message to the execution history and refreshes its grid. LogBetsFailure
 * writes only when AppState.IsSaveLog is set, and it skips a message equal to the one before.
 */
using System;
using System.IO;
using Models;

namespace IntelligentPlanning
{
    /// <summary>
    /// 错误日志：写入程序目录下 Log 文件夹中当天的日志文件。
    /// </summary>
    public static class ErrorLogger
    {
        private static readonly object lockObject = new object();

        /// <summary>
        /// Only the last bet failure is kept. A, A, B writes A and B, but A, B, A writes all three.
        /// </summary>
        private static string lastBetsFailure = "";

        private static string LogDirectory
        {
            get { return HelperUtils.GetAppDirectory() + "\\Log"; }
        }

        /// <summary> 记录异常，并在执行记录中显示异常信息 </summary>
        public static void LogException(Exception ex, string pHint)
        {
            // The file gets the full exception text with its stack; the history gets only the
            // message.
            LogError(ex.ToString(), pHint);
            AppStatus.AddExecutionHistory(new ExecutionHistory
            {
                Type = "错误",
                Message = (pHint == "" ? "" : pHint + "：") + ex.Message
            });
            try
            {
                AppState.HistoryGrid.RefreshRowCount();
            }
            catch
            {
            }
        }

        /// <summary> 记录错误文字 </summary>
        public static void LogError(string pText, string pHint)
        {
            WriteLog("Error", (pHint == "" ? "" : pHint + "\r\n") + pText);
        }

        /// <summary> 保存日志时记录投注失败的一期，同样的内容只记一次 </summary>
        public static void LogBetsFailure(ConfigurationStatus.AutoBets autoBets)
        {
            if (!AppState.IsSaveLog)
            {
                return;
            }
            string text = string.Format("{0} 第{1}期投注失败：{2}", autoBets.LotteryID, autoBets.Expect, autoBets.ErrorState);
            // The compare and the store happen under the lock, so two threads with the same text
            // write it only once.
            lock (lockObject)
            {
                if (text == lastBetsFailure)
                {
                    return;
                }
                lastBetsFailure = text;
            }
            WriteLog("Bets", text);
        }

        private static void WriteLog(string pName, string pText)
        {
            try
            {
                lock (lockObject)
                {
                    Directory.CreateDirectory(LogDirectory);
                    // The log name and the day choose the file, as in Error_yyyyMMdd.txt, so each
                    // day starts a new file.
                    string file = string.Format("{0}\\{1}_{2:yyyyMMdd}.txt", LogDirectory, pName, DateTime.Now);
                    File.AppendAllText(file, string.Format("[{0:yyyy-MM-dd HH:mm:ss}] {1}\r\n", DateTime.Now, pText));
                }
            }
            catch
            {
            }
        }
    }
}

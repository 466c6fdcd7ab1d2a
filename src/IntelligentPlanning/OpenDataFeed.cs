using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 开奖数据：按当前彩种的开奖周期从服务取最新开奖号码（新的在前），交给窗口刷新。
    /// </summary>
    public class OpenDataFeed
    {
        public delegate void RefreshDataDelegate(List<string> pList, ConfigurationStatus.LotteryType pLottery, int pDataCount);

        /// <summary> 窗口，刷新在它的线程上执行 </summary>
        public Control Window;

        /// <summary> 窗口的开奖数据刷新方法 </summary>
        public RefreshDataDelegate RefreshData;

        /// <summary> 每次取的开奖期数 </summary>
        public int DataCount = 500;

        public bool IsStop;

        private readonly object lockObject = new object();

        // The draw lines of drawLotteryID, newest first.
        private List<string> drawLines = new List<string>();

        private string drawLotteryID = "";

        // Whether the window has been handed the current drawLines.
        private bool windowRefreshed;

        /// <summary> 当前平台 </summary>
        public PTBase CurrentPT
        {
            get { return AppState.CurrentPT; }
        }

        /// <summary>
        /// 线程方法：取开奖数据，有新开奖时刷新窗口，然后等到下一期开奖时间（或彩种改变）再取。
        /// </summary>
        public void GetOpenDataMain()
        {
            IsStop = false;
            while (!IsStop)
            {
                DateTime next = DateTime.Now.AddSeconds(5);
                string lotteryID = GetLotteryID();
                try
                {
                    if (lotteryID != "")
                    {
                        next = RefreshOpenData(AppState.Config.Lottery);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.LogException(ex, "");
                }
                // The wait also ends on Stop or when the configured lottery changes, so a switch
                // is fetched within half a second instead of after the old lottery's next draw.
                while (!IsStop && DateTime.Now < next && GetLotteryID() == lotteryID)
                {
                    Thread.Sleep(500);
                }
            }
        }

        public void Stop()
        {
            IsStop = true;
        }

        /// <summary>
        /// 推入一期开奖号码（"期号\t号码[\t时间]"，没有时间时记为收到的时间），该期已有时不变。
        /// </summary>
        public void SetOpenCode(string pOpenCode)
        {
            ConfigurationStatus.LotteryConfig lottery = AppState.Config?.Lottery;
            if (lottery == null || string.IsNullOrEmpty(pOpenCode))
            {
                return;
            }
            // Without a third field the line carries no time; the appended time uses the format
            // TryGetTime parses.
            if (pOpenCode.Split('\t').Length < 3)
            {
                pOpenCode += "\t" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            lock (lockObject)
            {
                // A lottery change discards the previous lottery's lines.
                if (drawLotteryID != lottery.ID)
                {
                    drawLines = new List<string>();
                    drawLotteryID = lottery.ID;
                }
                string expect = GetExpect(pOpenCode);
                if (drawLines.Exists(t => GetExpect(t) == expect))
                {
                    return;
                }
                drawLines.Insert(0, pOpenCode);
                windowRefreshed = false;
            }
            RefreshWindow(lottery);
        }

        private DateTime RefreshOpenData(ConfigurationStatus.LotteryConfig lottery)
        {
            string text = HttpHelper.GetWebData(AppState.GetOpenDataUrl(lottery.ID, DataCount), "");
            List<string> lines = new List<string>(text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            if (lines.Count == 0)
            {
                return DateTime.Now.AddSeconds(5);
            }
            bool changed;
            lock (lockObject)
            {
                string expect = GetExpect(lines[0]);
                // Lines are replaced only when the lottery changed or the newest fetched period is
                // not held yet, so a line pushed through SetOpenCode is kept until a later period
                // arrives.
                changed = drawLotteryID != lottery.ID || !drawLines.Exists(t => GetExpect(t) == expect);
                if (changed)
                {
                    drawLines = lines;
                    drawLotteryID = lottery.ID;
                    windowRefreshed = false;
                }
            }
            // RefreshWindow leaves windowRefreshed false while RefreshData is null, so each cycle
            // retries the handover.
            if (!windowRefreshed)
            {
                RefreshWindow(lottery);
            }
            // The next draw is one interval after the newest; the interval is read off the two
            // newest draws, or taken from the lottery settings.
            DateTime newestTime, previousTime;
            if (!TryGetTime(lines[0], out newestTime))
            {
                return DateTime.Now.AddSeconds(5);
            }
            // The configured interval is raised to at least one minute.
            TimeSpan interval = TimeSpan.FromMinutes(Math.Max(1, lottery.GetInterval));
            if (lines.Count > 1 && TryGetTime(lines[1], out previousTime) && newestTime > previousTime)
            {
                interval = newestTime - previousTime;
            }
            // Example: newest 10:05:00 and previous 10:00:00 give a five-minute interval, so the
            // next fetch is at 10:10:02.
            DateTime next = newestTime + interval + TimeSpan.FromSeconds(2);
            // If that time has already passed, the draw is late and is polled again every five
            // seconds.
            return next > DateTime.Now ? next : DateTime.Now.AddSeconds(5);
        }

        private void RefreshWindow(ConfigurationStatus.LotteryConfig lottery)
        {
            RefreshDataDelegate refresh = RefreshData;
            if (refresh == null)
            {
                return;
            }
            List<string> lines;
            lock (lockObject)
            {
                // The window gets a copy, since SetOpenCode inserts into drawLines in place.
                lines = new List<string>(drawLines);
                windowRefreshed = true;
            }
            if (Window != null && Window.InvokeRequired)
            {
                // Invoke waits for the window thread; it runs outside the lock.
                Window.Invoke(refresh, new object[] { lines, lottery.Type, lines.Count });
            }
            else
            {
                refresh(lines, lottery.Type, lines.Count);
            }
        }

        private static string GetLotteryID()
        {
            ConfigurationStatus.LotteryConfig lottery = AppState.Config?.Lottery;
            return lottery == null ? "" : lottery.ID;
        }

        private static string GetExpect(string pLine)
        {
            // A line with no tab is its own period.
            return pLine.Split('\t')[0];
        }

        private static bool TryGetTime(string pLine, out DateTime time)
        {
            string[] parts = pLine.Split('\t');
            time = DateTime.MinValue;
            return parts.Length > 2 && DateTime.TryParseExact(parts[2].Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
        }
    }
}

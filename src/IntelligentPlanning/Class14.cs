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
    public class Class14
    {
        public delegate void RefreshDataDelegate(List<string> pList, ConfigurationStatus.LotteryType pLottery, int pDataCount);

        /// <summary> 窗口，刷新在它的线程上执行 </summary>
        public Control control_0;

        /// <summary> 窗口的开奖数据刷新方法 </summary>
        public RefreshDataDelegate refreshDataDelegate_0;

        /// <summary> 每次取的开奖期数 </summary>
        public int DataCount = 500;

        public bool IsStop;

        private readonly object object_0 = new object();

        // The draw lines of string_0, newest first.
        private List<string> list_0 = new List<string>();

        private string string_0 = "";

        // Whether the window has been handed the current list_0.
        private bool bool_0;

        /// <summary> 当前平台 </summary>
        public PTBase ptbase_0
        {
            get { return AppState.ptbase_0; }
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
                        next = RefreshOpenData(AppState.configurationStatus_0.Lottery);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.smethod_5(ex, "");
                }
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
            ConfigurationStatus.LotteryConfig lottery = AppState.configurationStatus_0?.Lottery;
            if (lottery == null || string.IsNullOrEmpty(pOpenCode))
            {
                return;
            }
            if (pOpenCode.Split('\t').Length < 3)
            {
                pOpenCode += "\t" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            lock (object_0)
            {
                if (string_0 != lottery.ID)
                {
                    list_0 = new List<string>();
                    string_0 = lottery.ID;
                }
                string expect = GetExpect(pOpenCode);
                if (list_0.Exists(t => GetExpect(t) == expect))
                {
                    return;
                }
                list_0.Insert(0, pOpenCode);
                bool_0 = false;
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
            lock (object_0)
            {
                string expect = GetExpect(lines[0]);
                changed = string_0 != lottery.ID || !list_0.Exists(t => GetExpect(t) == expect);
                if (changed)
                {
                    list_0 = lines;
                    string_0 = lottery.ID;
                    bool_0 = false;
                }
            }
            if (!bool_0)
            {
                RefreshWindow(lottery);
            }
            // The next draw is one interval after the newest; the interval is read off the two
            // newest draws, or taken from the lottery settings.
            DateTime time0, time1;
            if (!TryGetTime(lines[0], out time0))
            {
                return DateTime.Now.AddSeconds(5);
            }
            TimeSpan interval = TimeSpan.FromMinutes(Math.Max(1, lottery.GetInterval));
            if (lines.Count > 1 && TryGetTime(lines[1], out time1) && time0 > time1)
            {
                interval = time0 - time1;
            }
            DateTime next = time0 + interval + TimeSpan.FromSeconds(2);
            return next > DateTime.Now ? next : DateTime.Now.AddSeconds(5);
        }

        private void RefreshWindow(ConfigurationStatus.LotteryConfig lottery)
        {
            RefreshDataDelegate refresh = refreshDataDelegate_0;
            if (refresh == null)
            {
                return;
            }
            List<string> lines;
            lock (object_0)
            {
                lines = new List<string>(list_0);
                bool_0 = true;
            }
            if (control_0 != null && control_0.InvokeRequired)
            {
                control_0.Invoke(refresh, new object[] { lines, lottery.Type, lines.Count });
            }
            else
            {
                refresh(lines, lottery.Type, lines.Count);
            }
        }

        private static string GetLotteryID()
        {
            ConfigurationStatus.LotteryConfig lottery = AppState.configurationStatus_0?.Lottery;
            return lottery == null ? "" : lottery.ID;
        }

        private static string GetExpect(string pLine)
        {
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

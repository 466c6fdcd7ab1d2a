using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 全局状态：当前账号、彩种配置、平台、开奖数据和界面共用的颜色、列表与委托。
    /// </summary>
    public static class AppState
    {
        public delegate bool BetsMainDelegate(ConfigurationStatus.AutoBets autoBets);

        public delegate void AutoBetsMainDelegate(bool pRun);

        public delegate void BetsRefreshDelegate(bool pIsAutoBets);

        public delegate void RefreshLSDataDelegate(object pData);

        public delegate void RefreshLSDataLaterDelegate();

        public delegate void RefreshTJDataDelegate(object pData);

        public static string AppCnName = "智能计划";

        public static ConfigurationStatus.AppType AppType;

        public static ConfigurationStatus Config;

        public static PTBase CurrentPT;

        public static PTBase SundPT;

        public static ConfigurationStatus.MNYZ MNYZ;

        public static Form QSGainForm;

        public static ExecutionHistoryGrid HistoryGrid = new ExecutionHistoryGrid();

        public static int DefaultTimeout = 10000;

        public static int BetsTimeout = 15000;

        public static int LongTimeout = 30000;

        public static int MaxSpeedTime = 5000;

        public static DateTime NextOpenTime = DateTime.Now;

        public static bool IsPlaySound;

        public static bool IsSaveLog;

        public static bool IsBQKJ;

        public static bool IsMultiDevice;

        public static bool IsLoggingIn;

        public static bool bool_8 = true;

        public static bool bool_9;

        public static bool bool_10;

        public static bool NoDefaultSchemes;

        public static bool IsShareBetsShown;

        public static bool ShowDownloadHint;

        public static bool ShowImportHint;

        public static bool IsMNBets;

        public static bool IsMNYZ;

        public static Color WhiteColor = Color.White;

        public static Color LSTextColor = Color.Black;

        public static Color AlertBackColor = Color.FromArgb(230, 60, 60);

        public static Color CheckedRadioColor = Color.Gold;

        public static Color ExpectBackColor1 = Color.White;

        public static Color ExpectBackColor2 = Color.FromArgb(235, 244, 255);

        public static Color ExpectBackColor3 = Color.FromArgb(255, 246, 230);

        public static Color myRed = Color.FromArgb(220, 20, 60);

        public static Color normalFore = Color.Black;

        public static Color normalBack = Color.White;

        public static List<ConfigurationStatus.OpenData> OpenDataList = new List<ConfigurationStatus.OpenData>();

        public static List<ConfigurationStatus.OpenData> RecentOpenDataList = new List<ConfigurationStatus.OpenData>();

        public static List<string> BTFNNameList = new List<string>();

        public static List<string> SchemeNameList = new List<string>();

        public static Dictionary<string, int> PositionIndexMap = new Dictionary<string, int>
        {
            { "万", 0 },
            { "千", 1 },
            { "百", 2 },
            { "十", 3 },
            { "个", 4 }
        };

        public static Dictionary<int, string> PositionNameMap = new Dictionary<int, string>
        {
            { 0, "万" },
            { 1, "千" },
            { 2, "百" },
            { 3, "十" },
            { 4, "个" }
        };

        public static Dictionary<string, ConfigurationStatus.OpenData> OpenDataDic = new Dictionary<string, ConfigurationStatus.OpenData>();

        public static Dictionary<string, List<string>> HZRangeDic = new Dictionary<string, List<string>>();

        public static Dictionary<string, string> LotteryIDDic = new Dictionary<string, string>();

        public static Dictionary<string, int> LotteryExpectCountDic = new Dictionary<string, int>();

        public static Dictionary<string, int> ExpectIndexDic = new Dictionary<string, int>();

        public static Dictionary<string, ConfigurationStatus.QSGain> QSGainDic = new Dictionary<string, ConfigurationStatus.QSGain>();

        public static Dictionary<string, List<ConfigurationStatus.PlayBase>> PlayDic = new Dictionary<string, List<ConfigurationStatus.PlayBase>>();

        public static Dictionary<string, ConfigurationStatus.GJBTScheme> GJBTSchemeDic = new Dictionary<string, ConfigurationStatus.GJBTScheme>();

        public static Dictionary<string, int> PTLoginCounts = new Dictionary<string, int>();

        public static Dictionary<string, int> LotteryLoginCounts = new Dictionary<string, int>();

        public static Dictionary<string, Thread> SpeedThreadDic = new Dictionary<string, Thread>();

        public static BetsMainDelegate BetsMain;

        public static AutoBetsMainDelegate AutoBetsMain;

        public static BetsRefreshDelegate BetsRefresh;

        public static RefreshLSDataDelegate RefreshLSData;

        public static RefreshLSDataLaterDelegate RefreshLSDataLater;

        public static RefreshTJDataDelegate RefreshTJData;

        public static MethodInvoker SpeedLineLater;

        // Set last, so the fields above are ready while the configuration loads. The account
        // starts with the client configuration read from AppConfig.txt beside the program; the
        // platform login fills in the rest.
        public static ConfigurationStatus.SCAccountData AccountData = LoadAccountData();

        public static class ThreadHolder
        {
            public static OpenDataFeed OpenDataFeed = new OpenDataFeed();

            public static Dictionary<string, Thread> BetsThreadDic = new Dictionary<string, Thread>();

            public static Thread LSThread;

            public static Thread TJThread;
        }

        /// <summary> 亏损颜色 </summary>
        public static Color GetLossColor()
        {
            return Color.Green;
        }

        /// <summary> 投注按钮空闲颜色 </summary>
        public static Color GetBetsButtonColor()
        {
            return Color.FromArgb(0, 122, 204);
        }

        /// <summary> 盈利颜色 </summary>
        public static Color GetGainColor()
        {
            return Color.Red;
        }

        public static Color GetDefaultColor()
        {
            return Color.Black;
        }

        /// <summary> 公告和更多提示的文字颜色 </summary>
        public static Color GetHintColor()
        {
            return Color.Blue;
        }

        /// <summary> 共享服务地址 </summary>
        public static string GetShareUrl()
        {
            return GetServiceUrl() + "/share";
        }

        /// <summary> 共享服务的来源地址 </summary>
        public static string GetShareReferer()
        {
            return GetServiceUrl();
        }

        /// <summary> 平台线路列表地址，pID 不为空时只取该平台 </summary>
        public static string GetPTLineUrl(string pID)
        {
            string url = GetServiceUrl() + "/ptline";
            if (!string.IsNullOrEmpty(pID))
            {
                url += "?id=" + Uri.EscapeDataString(pID);
            }
            return url;
        }

        /// <summary> 开奖数据地址 </summary>
        public static string GetOpenDataUrl(string pLotteryID, int pCount)
        {
            return string.Format("{0}/opendata?lottery={1}&count={2}", GetServiceUrl(), Uri.EscapeDataString(pLotteryID), pCount);
        }

        public static string GetPTLineDirectory()
        {
            string path = HelperUtils.GetAppDirectory() + "\\PTLine";
            Directory.CreateDirectory(path);
            return path;
        }

        public static string GetPTLineFilePath()
        {
            return GetPTLineDirectory() + "\\PTLine.txt";
        }

        /// <summary>
        /// 仅登录本平台：配置要求只登录一个平台时为真，非代理账号的平台列表随之只留当前平台。
        /// </summary>
        public static bool IsOnlyLogin()
        {
            return AccountData.Configuration.OnlyLogin;
        }

        private static string GetServiceUrl()
        {
            string url = ConfigurationManager.AppSettings["ServiceUrl"];
            if (string.IsNullOrEmpty(url))
            {
                url = "http://127.0.0.1:18080";
            }
            return url.TrimEnd('/');
        }

        private static ConfigurationStatus.SCAccountData LoadAccountData()
        {
            ConfigurationStatus.SCAccountData account = new ConfigurationStatus.SCAccountData();
            if (account.Configuration == null)
            {
                account.Configuration = new ConfigurationStatus.AppConfiguration();
            }
            string file = HelperUtils.GetAppDirectory() + "\\AppConfig.txt";
            try
            {
                if (File.Exists(file))
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    foreach (string line in File.ReadAllLines(file))
                    {
                        int index = line.IndexOf('=');
                        if (index > 0)
                        {
                            dic[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                        }
                    }
                    account.Configuration.LoadAppConfiguration(dic);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.LogException(ex, file);
            }
            return account;
        }
    }
}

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

        public static ConfigurationStatus.AppType appType_0;

        public static ConfigurationStatus configurationStatus_0;

        public static PTBase ptbase_0;

        public static PTBase SundPT;

        public static ConfigurationStatus.MNYZ mnyz_0;

        public static Form frmQSGain_0;

        public static Class23 class23_0 = new Class23();

        public static int int_5 = 10000;

        public static int int_7 = 15000;

        public static int LongTimeout = 30000;

        public static int MaxSpeedTime = 5000;

        public static DateTime dateTime_0 = DateTime.Now;

        public static bool bool_0;

        public static bool bool_1;

        public static bool bool_2;

        public static bool bool_3;

        public static bool bool_7;

        public static bool bool_8 = true;

        public static bool bool_9;

        public static bool bool_10;

        public static bool bool_12;

        public static bool bool_14;

        public static bool bool_16;

        public static bool bool_17;

        public static bool bool_19;

        public static bool bool_20;

        public static Color color_1 = Color.White;

        public static Color color_2 = Color.Black;

        public static Color color_6 = Color.FromArgb(230, 60, 60);

        public static Color color_7 = Color.Gold;

        public static Color color_13 = Color.White;

        public static Color color_14 = Color.FromArgb(235, 244, 255);

        public static Color color_15 = Color.FromArgb(255, 246, 230);

        public static Color myRed = Color.FromArgb(220, 20, 60);

        public static Color normalFore = Color.Black;

        public static Color normalBack = Color.White;

        public static List<ConfigurationStatus.OpenData> list_0 = new List<ConfigurationStatus.OpenData>();

        public static List<ConfigurationStatus.OpenData> list_1 = new List<ConfigurationStatus.OpenData>();

        public static List<string> list_7 = new List<string>();

        public static List<string> list_8 = new List<string>();

        public static Dictionary<string, int> dictionary_1 = new Dictionary<string, int>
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

        public static Dictionary<string, ConfigurationStatus.OpenData> dictionary_6 = new Dictionary<string, ConfigurationStatus.OpenData>();

        public static Dictionary<string, List<string>> dictionary_7 = new Dictionary<string, List<string>>();

        public static Dictionary<string, string> dictionary_8 = new Dictionary<string, string>();

        public static Dictionary<string, int> dictionary_11 = new Dictionary<string, int>();

        public static Dictionary<string, int> dictionary_12 = new Dictionary<string, int>();

        public static Dictionary<string, ConfigurationStatus.QSGain> dictionary_13 = new Dictionary<string, ConfigurationStatus.QSGain>();

        public static Dictionary<string, List<ConfigurationStatus.PlayBase>> dictionary_14 = new Dictionary<string, List<ConfigurationStatus.PlayBase>>();

        public static Dictionary<string, ConfigurationStatus.GJBTScheme> dictionary_15 = new Dictionary<string, ConfigurationStatus.GJBTScheme>();

        public static Dictionary<string, int> PTLoginCounts = new Dictionary<string, int>();

        public static Dictionary<string, int> LotteryLoginCounts = new Dictionary<string, int>();

        public static Dictionary<string, Thread> SpeedThreadDic = new Dictionary<string, Thread>();

        public static BetsMainDelegate betsMainDelegate_0;

        public static AutoBetsMainDelegate autoBetsMainDelegate_0;

        public static BetsRefreshDelegate betsRefreshDelegate_0;

        public static RefreshLSDataDelegate refreshLSDataDelegate_0;

        public static RefreshLSDataLaterDelegate refreshLSDataLaterDelegate_0;

        public static RefreshTJDataDelegate refreshTJDataDelegate_0;

        public static MethodInvoker SpeedLineLater;

        // Set last, so the fields above are ready while the configuration loads. The account
        // starts with the client configuration read from AppConfig.txt beside the program; the
        // platform login fills in the rest.
        public static ConfigurationStatus.SCAccountData scaccountData_0 = LoadAccountData();

        public static class ThreadHolder
        {
            public static Class14 class14_0 = new Class14();

            public static Dictionary<string, Thread> dictionary_0 = new Dictionary<string, Thread>();

            public static Thread thread_6;

            public static Thread thread_7;
        }

        /// <summary> 亏损颜色 </summary>
        public static Color smethod_0()
        {
            return Color.Green;
        }

        /// <summary> 投注按钮空闲颜色 </summary>
        public static Color smethod_2()
        {
            return Color.FromArgb(0, 122, 204);
        }

        /// <summary> 盈利颜色 </summary>
        public static Color smethod_4()
        {
            return Color.Red;
        }

        public static Color GetDefaultColor()
        {
            return Color.Black;
        }

        /// <summary> 公告和更多提示的文字颜色 </summary>
        public static Color duTmTxKopf()
        {
            return Color.Blue;
        }

        /// <summary> 共享服务地址 </summary>
        public static string smethod_9()
        {
            return GetServiceUrl() + "/share";
        }

        /// <summary> 共享服务的来源地址 </summary>
        public static string eixmymJvhb()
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
            string path = HelperUtils.smethod_58() + "\\PTLine";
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
        public static bool imkmxNjwOq()
        {
            return scaccountData_0.Configuration.OnlyLogin;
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
            string file = HelperUtils.smethod_58() + "\\AppConfig.txt";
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
                ErrorLogger.smethod_5(ex, file);
            }
            return account;
        }
    }
}

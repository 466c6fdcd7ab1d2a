using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;

namespace IntelligentPlanning
{
    /// <summary> 平台基类：线路、登录状态、赔率与各平台接口的默认实现 </summary>
    public class PTBase
    {
        /// <summary> 赔率缓存，Add 时覆盖已有的值 </summary>
        public class PrizeDictionary : Dictionary<string, string>
        {
            /// <summary>
            /// `new` hides Dictionary.Add only for callers typed as PrizeDictionary, where a
            /// duplicate key overwrites instead of throwing. A call through a Dictionary&lt;string,
            /// string&gt; reference still reaches the base Add and throws on duplicates.
            /// </summary>
            public new void Add(string key, string value)
            {
                this[key] = value;
            }
        }

        private string LoginID = "";

        private string LoginPW = "";

        public string PTID { get; set; } = "";

        public string PTName { get; set; } = "";

        public List<string> LineList { get; set; } = new List<string>();

        public ConcurrentDictionary<string, int> SpeedLineDic { get; } = new ConcurrentDictionary<string, int>();

        public string LoginUrl { get; set; } = "";

        public bool IsLoginRun { get; set; }

        public bool PTLoginStatus { get; set; }

        public string Expect { get; set; } = "";

        public string ExpectID { get; set; } = "";

        public string Prize { get; set; } = "";

        public string Rebate { get; set; } = "0";

        public string Bonus { get; set; } = "";

        public PrizeDictionary PrizeStorage { get; } = new PrizeDictionary();

        public bool IsLoginVR { get; set; }

        public string VRUrl { get; set; } = "";

        public string Token { get; set; } = "";

        public string UserID { get; set; } = "";

        /// <summary> 投注回复显示会话已失效，需要重新登录 </summary>
        public bool NeedsRelogin { get; set; }

        public virtual bool IsCombinaBets
        {
            get { return true; }
        }

        public virtual bool IsSkipRX
        {
            get { return false; }
        }

        #region 平台创建
        /// <summary> 按线路表的 ID（IntelligentPlanning 下的类名）创建平台对象，同一平台再次选择时沿用原对象 </summary>
        public static PTBase CreatePlatform(PTLine pLine)
        {
            // The name must be a class directly in IntelligentPlanning. An unknown name, a
            // non-PTBase type or an abstract type falls back to PTBase, whose WebLoginMain always
            // returns false.
            Type type = typeof(PTBase).Assembly.GetType("IntelligentPlanning." + pLine.ID);
            if (type == null || !typeof(PTBase).IsAssignableFrom(type) || type.IsAbstract)
            {
                type = typeof(PTBase);
            }
            PTBase pt = AppState.CurrentPT;
            // The current object is reused only when both type and name match, so its login state
            // and PrizeStorage survive reselecting the same platform.
            if (pt == null || pt.GetType() != type || pt.PTName != pLine.Name)
            {
                pt = (PTBase)Activator.CreateInstance(type);
            }
            if (type == typeof(SUND))
            {
                AppState.SundPT = pt;
            }
            return pt;
        }
        #endregion

        #region 线路
        public string GetLine()
        {
            string line = LoginUrl;
            // LoginUrl wins. The first list entry is used only when LoginUrl is empty, and with
            // neither the result is "".
            if (string.IsNullOrEmpty(line) && LineList.Count > 0)
            {
                line = LineList[0];
            }
            return (line ?? "").Trim().TrimEnd('/');
        }

        public string GetHostLine()
        {
            return GetUriHost(GetLine());
        }

        public string GetUrlLine()
        {
            return GetLine() + "/";
        }

        public string GetVRHostLine()
        {
            // Fallback order is GetVRUrl, then VRBaseLine, then GetVRSiteLine. An unparsable
            // result gives "".
            string line = GetVRUrl();
            if (string.IsNullOrEmpty(line))
            {
                line = VRBaseLine();
            }
            if (string.IsNullOrEmpty(line))
            {
                line = GetVRSiteLine();
            }
            return GetUriHost(line);
        }

        private static string GetUriHost(string pUrl)
        {
            // Empty, relative or malformed URLs return "" instead of throwing.
            try
            {
                return new Uri(pUrl).Host;
            }
            catch
            {
                return "";
            }
        }

        public string GetLineString(string pUrl)
        {
            try
            {
                return new Uri(pUrl).GetLeftPart(UriPartial.Authority);
            }
            catch
            {
                return pUrl;
            }
        }

        public static List<string> ExcludeSkipUrls(List<string> pLineList, PTBase pPT)
        {
            List<string> skipList = AppState.AccountData.Configuration.SkipUrlList ?? new List<string>();
            // Empty skip entries are ignored, since every line contains "" and would be dropped. A
            // null SkipUrlList skips nothing.
            return pLineList.Where((string line) => !skipList.Exists((string skip) => skip != "" && line.Contains(skip))).ToList();
        }

        /// <summary> 测试线路：在限定时间内得到任何回复即可用 </summary>
        public bool SpeedLineMain(string pUrl)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(pUrl);
                request.Method = "GET";
                // AppState.MaxSpeedTime limits both the connect and the read wait.
                request.Timeout = AppState.MaxSpeedTime;
                request.ReadWriteTimeout = AppState.MaxSpeedTime;
                using (request.GetResponse())
                {
                }
                return true;
            }
            catch (WebException ex)
            {
                // An HTTP error status still proves the server answered, so it counts as usable.
                // Only a failure with no response, such as a timeout or connect error, returns
                // false. Close releases the connection.
                if (ex.Response != null)
                {
                    ex.Response.Close();
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public virtual string GetLoginLine()
        {
            return GetLine();
        }

        public virtual string GetIndexLine()
        {
            return GetLine() + "/";
        }

        public virtual string GetIndexCode(ConfigurationStatus.LotteryType pType)
        {
            return "";
        }

        public virtual string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
        {
            return "";
        }

        public virtual string GetBetsLine(ConfigurationStatus.LotteryType pType)
        {
            return "";
        }

        public virtual string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll = false)
        {
            return GetLine() + "/";
        }

        public virtual string GetQuitPTLine()
        {
            return GetLine();
        }

        public virtual string GetVRUrl()
        {
            return VRUrl;
        }

        public virtual string VRBaseLine()
        {
            return "";
        }

        public virtual string GetVRSiteLine()
        {
            return "";
        }
        #endregion

        #region 登录
        /// <summary> 登录当前线路，成功后读取站点信息、余额，VR 彩种再登录 VR </summary>
        public bool LoginMain(string pID, string pW, ref string pHint)
        {
            // A second call while a login is running returns at once with a hint; it does not
            // wait.
            if (IsLoginRun)
            {
                pHint = "正在登录中...";
                return false;
            }
            IsLoginRun = true;
            try
            {
                // After the line list changes, for example on switching platform, a LoginUrl not
                // in the list is replaced by the first line.
                if (LoginUrl == "" || !LineList.Contains(LoginUrl))
                {
                    LoginUrl = (LineList.Count > 0) ? LineList[0] : "";
                }
                // Credentials are stored before the attempt so AgainLoginMain can replay them even
                // if this login fails.
                LoginID = pID;
                LoginPW = pW;
                UserID = pID;
                // State is reset first, so a failed login leaves PTLoginStatus false and no old
                // prizes cached.
                PTLoginStatus = false;
                NeedsRelogin = false;
                IsLoginVR = false;
                PrizeStorage.Clear();
                if (!WebLoginMain(pID, pW, ref pHint))
                {
                    if (string.IsNullOrEmpty(pHint))
                    {
                        pHint = "登录失败";
                    }
                    return false;
                }
                // The status is set before GetSite and GetAccountsMem so overrides see a logged-in
                // platform. VRWebLoginMain's result does not change the return value.
                PTLoginStatus = true;
                ConfigurationStatus.LotteryType type = AppState.Config.Lottery.Type;
                GetSite(type, "");
                GetAccountsMem(type, AppState.AccountData);
                VRWebLoginMain(type);
                return true;
            }
            catch (Exception ex)
            {
                // An exception from a post-login step also returns false, even though
                // PTLoginStatus is already true.
                ErrorLogger.LogError(ex.ToString(), "");
                pHint = "系统异常(exception)";
                return false;
            }
            finally
            {
                // Cleared on every path, including exceptions, so later logins are not blocked.
                IsLoginRun = false;
            }
        }

        /// <summary> 会话失效后用上次登录的账号重新登录，最多 pCount 次；pQuit 为真时先退出平台 </summary>
        public bool AgainLoginMain(ConfigurationStatus.LotteryType pType, string pResponse, int pCount, bool pQuit)
        {
            // With no earlier LoginMain there are no credentials to replay.
            if (LoginID == "")
            {
                return false;
            }
            if (pQuit)
            {
                QuitPT();
            }
            // pCount of zero or less makes no attempt. Each failed attempt, including the last,
            // waits one second.
            for (int i = 0; i < pCount; i++)
            {
                string hint = "";
                // A LoginMain refused because another login is running counts as a failed attempt.
                if (LoginMain(LoginID, LoginPW, ref hint))
                {
                    return true;
                }
                Thread.Sleep(1000);
            }
            return false;
        }

        public virtual bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            return false;
        }

        public virtual bool VRWebLoginMain(ConfigurationStatus.LotteryType pType)
        {
            return true;
        }

        public virtual string LoginLotteryWeb(ConfigurationStatus.LotteryType pType, string pInfo = "")
        {
            return "";
        }

        public virtual void GetSite(ConfigurationStatus.LotteryType pType, string playName = "")
        {
        }

        public virtual void DoRefreshToken()
        {
        }

        public virtual void QuitPT()
        {
        }

        public bool CheckLotteryIsVR(ConfigurationStatus.LotteryType pType)
        {
            // Relies on every VR lottery's enum member name starting with "VR".
            return pType.ToString().StartsWith("VR");
        }

        public string ReplacePostdataChar(string pPostdata)
        {
            // Every parenthesis is replaced, including any inside values.
            return pPostdata.Replace("(", "{").Replace(")", "}");
        }
        #endregion

        #region 账户、投注
        public virtual void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
        }

        public virtual bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            return false;
        }

        public virtual bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
        {
            // The single plan is wrapped in a list, so a platform only has to override the list
            // overload.
            return BetsMain(new List<ConfigurationStatus.SCPlan> { plan }, ref pHint);
        }

        public virtual bool CheckReturn(string pResponseText, bool pIsChange)
        {
            return false;
        }

        public virtual string GetReturn(string pResponseText)
        {
            return pResponseText;
        }

        public virtual bool CheckBreakConnect(string pHint)
        {
            return false;
        }

        /// <summary> 投注回复转为提示文字 </summary>
        public virtual string ParseBetResponse(string pResponseText)
        {
            return pResponseText;
        }

        public virtual string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string result;
            // The mapping is keyed by the enum member name. A missing key gives "".
            if (!AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out result))
            {
                result = "";
            }
            return result;
        }

        public virtual string GetPTLotteryName(ConfigurationStatus.LotteryType pType)
        {
            return HelperUtils.GetLotteryName(pType);
        }

        public virtual string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            return "";
        }

        public virtual string GetPlayString(string playName)
        {
            return playName;
        }

        public virtual string GetNumberString(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            return string.Join(",", pNumberList.ToArray());
        }

        public virtual string GetRXWZString(List<int> pRXWZ)
        {
            return "";
        }

        public virtual string GetBetsExpect(string pExpect, string string_0 = "")
        {
            return pExpect;
        }

        public virtual string GetAppExpect(ConfigurationStatus.LotteryType pType, string pExpect, bool pIsBets = false)
        {
            return pExpect;
        }

        public virtual Dictionary<string, string> GetBalanceTypeDic()
        {
            return new Dictionary<string, string>();
        }

        /// <summary> 平台以 1 元为一注的单位金额 </summary>
        public virtual bool IsBetsMoney1(ConfigurationStatus.SCUnitType pUnitType)
        {
            return true;
        }

        /// <summary> 任选玩法能否选万位 </summary>
        public virtual bool IsSupportTenThousand(ConfigurationStatus.LotteryType pType, string playName)
        {
            return true;
        }

        public virtual string GetFNPHExtraType()
        {
            return "";
        }

        public decimal GetUnitMoney(ConfigurationStatus.SCUnitType pUnitType)
        {
            // Yuan and any unlisted unit fall to 1.
            switch (pUnitType)
            {
                case ConfigurationStatus.SCUnitType.Jiao:
                    return 0.1m;
                case ConfigurationStatus.SCUnitType.Fen:
                    return 0.01m;
                case ConfigurationStatus.SCUnitType.Li:
                    return 0.001m;
                default:
                    return 1m;
            }
        }
        #endregion

        #region 赔率
        /// <summary>
        /// 由奖金组 Prize（三星直选 2 元一注的奖金，如 1950）算出玩法 2 元一注的奖金：Prize / (1000 × 中奖概率)。
        /// 龙虎、混合组选、组选包胆给单一奖金（按龙、组六），由各平台拆成混合赔率；三星组选和值在混合玩法表
        /// (AppInfo.GetMixPrizeMethodList) 里时返回每元赔率 "组三:组六"。没有奖金组或不认识的玩法返回 ""。
        /// </summary>
        public virtual string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
        {
            decimal prize;
            // A non-numeric, zero or negative Prize means no prize group, so every play gives "".
            if (!decimal.TryParse(Prize, out prize) || prize <= 0m)
            {
                return "";
            }
            ConfigurationStatus.LotteryGroup group = AppState.Config.Lottery.Group;
            List<decimal> rateList = GetPrizeRateList(group, playName);
            if (rateList == null || rateList.Count == 0)
            {
                return "";
            }
            // Uses the last rate, so a two-entry 三星组选和值 outside the mix list gets the 组六 prize.
            // Example: Prize 1950, 三星直选 p = 0.001, rate 1, result "1950".
            if (rateList.Count == 1 || !AppInfo.GetMixPrizeMethodList(group).Exists((string t) => playName.Contains(t)))
            {
                return FormatPrize(prize * rateList[rateList.Count - 1]);
            }
            // Each rate is halved to a per-yuan odd. Prize 1950 with 组三 p = 0.003 gives 1950/3/2 =
            // 325, and 组六 p = 0.006 gives 162.5, so the result is "325:162.5".
            return string.Join(":", rateList.Select((decimal rate) => FormatPrize(prize * rate / 2m)).ToArray());
        }

        private static string FormatPrize(decimal pValue)
        {
            // Rounds to 4 places and drops trailing zeros: 650.00 becomes "650".
            return Math.Round(pValue, 4).ToString("0.####");
        }

        private static readonly string[] NumberNames = new string[] { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九", "十" };

        /// <summary> 玩法名里某个字后面的中文数字，如 ("任选复式二中二", "中") = 2；没有为 -1 </summary>
        private static int GetNumberAfter(string playName, string pMark)
        {
            // Only the first occurrence of pMark is read. Only one character from 零 to 十 is
            // recognised, so "十一" reads as 10. Any other character gives -1.
            int index = playName.IndexOf(pMark);
            if (index < 0 || index + pMark.Length >= playName.Length)
            {
                return -1;
            }
            return Array.IndexOf(NumberNames, playName[index + pMark.Length].ToString());
        }

        /// <summary> 玩法涉及的号码位数：五星 5，四星 4，三星 3，二星 2 </summary>
        private static int GetDigitCount(string playName, int pDefault)
        {
            // Checked from five digits down, so a name carrying several markers gets the largest
            // count.
            if (playName.Contains("五星"))
            {
                return 5;
            }
            if (playName.Contains("四星") || playName.Contains("前四") || playName.Contains("后四") || playName.Contains("任四"))
            {
                return 4;
            }
            if (playName.Contains("三星") || playName.Contains("前三") || playName.Contains("中三") || playName.Contains("后三") || playName.Contains("任三"))
            {
                return 3;
            }
            if (playName.Contains("二星") || playName.Contains("前二") || playName.Contains("后二") || playName.Contains("任二"))
            {
                return 2;
            }
            return pDefault;
        }

        private static decimal Combination(int n, int k)
        {
            if (k < 0 || k > n)
            {
                return 0m;
            }
            decimal result = 1m;
            for (int i = 1; i <= k; i++)
            {
                // Multiplying before dividing keeps each step a whole number. C(5,2): 1×4/1 = 4,
                // then 4×5/2 = 10.
                result = result * (n - k + i) / i;
            }
            return result;
        }

        private static decimal Power(decimal pValue, int n)
        {
            // n of zero or less returns 1.
            decimal result = 1m;
            for (int i = 0; i < n; i++)
            {
                result *= pValue;
            }
            return result;
        }

        /// <summary> 选 k 个不同号码，在 n 位 0-9 中全部出现的概率 </summary>
        private static decimal AllAppearProbability(int n, int k)
        {
            // Inclusion–exclusion over the k numbers: Σ(-1)^j·C(k,j)·((10−j)/10)^n. For n=3, k=1
            // this is 1 − 0.9³ = 0.271.
            decimal result = 0m;
            for (int j = 0; j <= k; j++)
            {
                decimal item = Combination(k, j) * Power((10 - j) / 10m, n);
                result += (j % 2 == 0) ? item : -item;
            }
            return result;
        }

        /// <summary> 一个号码在 n 位 0-9 中至少出现 m 次的概率 </summary>
        private static decimal AtLeastProbability(int n, int m)
        {
            // Binomial tail. For n=5, m=1 this is 1 − 0.9⁵ = 0.40951.
            decimal result = 0m;
            for (int i = m; i <= n; i++)
            {
                result += Combination(n, i) * Power(0.1m, i) * Power(0.9m, n - i);
            }
            return result;
        }

        /// <summary> 玩法的中奖概率表：一个奖级一个值，三星组选和值为 组三、组六 两个 </summary>
        private static List<decimal> GetProbabilityList(ConfigurationStatus.LotteryGroup pGroup, string playName)
        {
            if (pGroup == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                // Each lookup gives -1 when its mark is absent, so Max takes whichever name form
                // is present.
                int choose = Math.Max(GetNumberAfter(playName, "任选复式"), GetNumberAfter(playName, "任选单式"));
                if (choose > 0)
                {
                    // Up to 5 picks, all must be among the 5 drawn: C(5,c)/C(11,c), so 任选二 =
                    // 10/55. For more than 5 picks, the 5 drawn must all be among them:
                    // C(6,c−5)/C(11,c), so 任选六 = 6/462.
                    return new List<decimal> { (choose <= 5) ? (Combination(5, choose) / Combination(11, choose)) : (Combination(6, choose - 5) / Combination(11, choose)) };
                }
                if (playName.Contains("定位胆"))
                {
                    return new List<decimal> { 1m / 11m };
                }
                if (playName.Contains("不定位"))
                {
                    return new List<decimal> { 3m / 11m };
                }
                int count = GetDigitCount(playName, 0);
                if (count == 0)
                {
                    return null;
                }
                // Ordered draw without repeats: 前三直选 = 1/(11·10·9) = 1/990. 组选 multiplies by
                // count!, giving 6/990.
                decimal direct = 1m;
                for (int i = 0; i < count; i++)
                {
                    direct /= 11 - i;
                }
                return new List<decimal> { playName.Contains("组选") ? (direct * Factorial(count)) : direct };
            }
            if (pGroup == ConfigurationStatus.LotteryGroup.GPPK10 || pGroup == ConfigurationStatus.LotteryGroup.PK6)
            {
                int cars = (pGroup == ConfigurationStatus.LotteryGroup.PK6) ? 6 : 10;
                if (playName.Contains("大小单双") || playName.Contains("龙虎"))
                {
                    return new List<decimal> { 0.5m };
                }
                if (playName.Contains("定位胆") || playName.Contains("冠军") || playName.Contains("亚军"))
                {
                    return new List<decimal> { 1m / cars };
                }
                // 冠亚 is tested before 猜前. 猜前三 on 10 cars gives 1/720.
                int count = playName.Contains("冠亚") ? 2 : GetNumberAfter(playName, "猜前");
                if (count <= 0)
                {
                    return null;
                }
                decimal direct = 1m;
                for (int i = 0; i < count; i++)
                {
                    direct /= cars - i;
                }
                return new List<decimal> { direct };
            }
            if (pGroup == ConfigurationStatus.LotteryGroup.GP3D)
            {
                if (playName.Contains("和值"))
                {
                    return new List<decimal> { 1m / 1000m };
                }
                if (playName.Contains("三同号单选"))
                {
                    return new List<decimal> { 1m / 216m };
                }
                if (playName.Contains("三同号通选") || playName.Contains("三不同号"))
                {
                    return new List<decimal> { 6m / 216m };
                }
                if (playName.Contains("三连号"))
                {
                    return new List<decimal> { 24m / 216m };
                }
                // 二同号单选 must be tested before 二同号, because Contains would match both.
                if (playName.Contains("二同号单选"))
                {
                    return new List<decimal> { 3m / 216m };
                }
                if (playName.Contains("二同号"))
                {
                    return new List<decimal> { 16m / 216m };
                }
                if (playName.Contains("二不同号"))
                {
                    return new List<decimal> { 30m / 216m };
                }
                if (playName.Contains("单号"))
                {
                    return new List<decimal> { 91m / 216m };
                }
                return null;
            }
            if (pGroup != ConfigurationStatus.LotteryGroup.SSC && pGroup != ConfigurationStatus.LotteryGroup.FC3D)
            {
                return null;
            }
            // 时时彩、3D：每位 0-9
            int digit = GetDigitCount(playName, (pGroup == ConfigurationStatus.LotteryGroup.FC3D) ? 3 : 0);
            if (playName.Contains("定位胆"))
            {
                return new List<decimal> { 0.1m };
            }
            if (playName.Contains("龙虎"))
            {
                return new List<decimal> { 0.45m };
            }
            if (playName.Contains("不定位") && digit > 0)
            {
                // The character before 码 sets k, e.g. "后三二码不定位" gives k = 2. With no 码 or no
                // recognised number, k becomes 1.
                int k = playName.IndexOf("码");
                k = (k > 0) ? Array.IndexOf(NumberNames, playName[k - 1].ToString()) : 1;
                return new List<decimal> { AllAppearProbability(digit, Math.Max(1, k)) };
            }
            if (playName.Contains("一帆风顺"))
            {
                return new List<decimal> { AtLeastProbability(5, 1) };
            }
            if (playName.Contains("好事成双"))
            {
                return new List<decimal> { AtLeastProbability(5, 2) };
            }
            if (playName.Contains("三星报喜"))
            {
                return new List<decimal> { AtLeastProbability(5, 3) };
            }
            if (playName.Contains("四季发财"))
            {
                return new List<decimal> { AtLeastProbability(5, 4) };
            }
            if (playName.Contains("大小单双"))
            {
                // With no digit marker, two positions are assumed: 0.5² = 0.25.
                return new List<decimal> { Power(0.5m, GetDigitCount(playName, 2)) };
            }
            if (digit == 0)
            {
                return null;
            }
            decimal directProbability = Power(0.1m, digit);
            int index = playName.IndexOf("组选");
            if (index >= 0)
            {
                int group;
                // "组选" is two characters, so digits right after it form the group count. "五星组选60"
                // gives 60 × 0.1⁵.
                if (int.TryParse(new string(playName.Substring(index + 2).TakeWhile(char.IsDigit).ToArray()), out group))
                {
                    return new List<decimal> { directProbability * group };
                }
                if (digit == 3 && playName.Contains("和值"))
                {
                    // The order 组三 then 组六 fixes the order of GetPrize's "a:b" result and which
                    // entry is used when unmixed.
                    return new List<decimal> { directProbability * 3, directProbability * 6 };
                }
                // Three digits use ×6 and every other digit count uses ×2, so 二星组选 is 0.02.
                return new List<decimal> { directProbability * ((digit == 3) ? 6 : 2) };
            }
            if (playName.Contains("组三"))
            {
                return new List<decimal> { directProbability * 3 };
            }
            if (playName.Contains("组六"))
            {
                return new List<decimal> { directProbability * 6 };
            }
            return new List<decimal> { directProbability };
        }

        private static decimal Factorial(int n)
        {
            decimal result = 1m;
            for (int i = 2; i <= n; i++)
            {
                result *= i;
            }
            return result;
        }

        /// <summary> 奖金组的倍数：1 / (1000 × 中奖概率) </summary>
        private List<decimal> GetPrizeRateList(ConfigurationStatus.LotteryGroup pGroup, string playName)
        {
            List<decimal> list = GetProbabilityList(pGroup, playName);
            // One zero or negative probability rejects the whole play rather than dividing by
            // zero.
            if (list == null || list.Exists((decimal p) => p <= 0m))
            {
                return null;
            }
            // rate = 1/(1000·p). 二星直选 p = 0.01 gives 0.1, so Prize 1950 gives 195.
            return list.Select((decimal p) => 1m / (1000m * p)).ToList();
        }
        #endregion
    }
}

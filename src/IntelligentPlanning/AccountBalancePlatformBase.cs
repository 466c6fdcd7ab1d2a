/*
 * Drives a family of betting platforms over a JSON API whose replies carry code, msg and data,
 * with code 200 meaning success. WebLoginMain posts the credentials and hands the returned data to
 * SetLoginData. SetLoginData puts a bearer token in HttpHelper's shared BetsTokenKey and
 * BetsTokenValue and records the refresh token and expiry that DoRefreshToken checks later.
 * GetPrize and BetsMain both turn play names into numeric rule ids through GetPlayMethodID and the
 * static PlayIDDic table, and GetPrize caches non-empty prizes in PrizeStorage. Subclasses change
 * behaviour by overriding IsPrizeFromApi, IsDoRefreshToken and IsXl.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning
{
    /// <summary>
    /// 账户余额类平台（DZYL 一类）：token 登录与刷新、余额、赔率、投注，接口回复都是 {code, msg, data}
    /// </summary>
    public class AccountBalancePlatformBase : PTBase
    {
        /// <summary> 赔率由平台接口给出；否则由登录得到的奖金组推算 </summary>
        protected virtual bool IsPrizeFromApi
        {
            // When an override returns false, GetPrize calls base.GetPrize and never posts to the
            // prize endpoint.
            get { return true; }
        }

        /// <summary>
        /// When an override returns false, DoRefreshToken returns at once and the token is never
        /// renewed through the refresh endpoint.
        /// </summary>
        protected virtual bool IsDoRefreshToken
        {
            get { return true; }
        }

        /// <summary> 多币种钱包：登录时读取币种、汇率与结算币种 </summary>
        protected virtual bool IsXl
        {
            // While this is false, SetLoginData leaves the currency data alone, and
            // GetBalanceTypeDic returns an empty copy.
            get { return false; }
        }

        /// <summary> 账户的奖金模式，随注单提交 </summary>
        public int Mode { get; set; }

        /// <summary>
        /// An empty string means there is no refresh token yet, and DoRefreshToken skips the
        /// request.
        /// </summary>
        private string RefreshTokenValue = "";

        /// <summary>
        /// Starts at MinValue; SetLoginData sets it to the earliest moment a refresh is attempted.
        /// </summary>
        private DateTime ExpireTime = DateTime.MinValue;

        /// <summary>
        /// Maps currency id to currency name; it is filled only on IsXl platforms.
        /// </summary>
        private Dictionary<string, string> BalanceTypeDic = new Dictionary<string, string>();

        /// <summary>
        /// Built once per process and shared by every instance; keys are a group prefix plus a play
        /// name.
        /// </summary>
        private static readonly Dictionary<string, int> PlayIDDic = CreatePlayIDDic();

        /// <summary>
        /// Every endpoint is GetLine() plus a fixed path, so a change of line moves all requests
        /// together.
        /// </summary>
        public override string GetLoginLine()
        {
            return GetLine() + "/api/user/login";
        }

        public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
        {
            return GetLine() + "/api/user/money";
        }

        public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
        {
            return GetLine() + "/api/game/addBet";
        }

        public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
        {
            return GetLine() + "/api/game/openCode?game_id=" + GetBetsLotteryID(pType);
        }

        public string GetPrizeLine()
        {
            return GetLine() + "/api/game/prize";
        }

        public string GetRefreshTokenLine()
        {
            return GetLine() + "/api/user/refreshToken";
        }

        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            // Cleared first, so a failed login leaves no token from an earlier session in place,
            // because SetLoginData runs only on success.
            HttpHelper.BetsTokenKey = "";
            HttpHelper.BetsTokenValue = "";
            string text = "";
            HttpHelper.GetJsonResponse(ref text, GetLoginLine(), "POST", new LoginRequest<string, string>(pID, pW).ToJson(), GetIndexLine(), AppState.DefaultTimeout, "UTF-8", true, pID, false);
            DzylResponse<DzylLoginData> response = null;
            // A parse failure leaves response null, and the hint falls back to "登录失败".
            try
            {
                response = JsonConvert.DeserializeObject<DzylResponse<DzylLoginData>>(text);
            }
            catch
            {
            }
            if (response == null || response.code != 200 || response.data == null)
            {
                pHint = (response != null && !string.IsNullOrEmpty(response.msg)) ? response.msg : "登录失败";
                return false;
            }
            SetLoginData(response.data);
            return true;
        }

        /// <summary>
        /// Used by both login and refresh, so a refresh replaces the token, refresh token, expiry
        /// and mode in the same way.
        /// </summary>
        private void SetLoginData(DzylLoginData pData)
        {
            HttpHelper.BetsTokenKey = "Authorization";
            HttpHelper.BetsTokenValue = "Bearer " + pData.token;
            RefreshTokenValue = pData.refresh_token ?? "";
            // Refreshes 60 seconds before the stated lifetime ends, but never sooner than 60
            // seconds from now: expires_in 7200 gives 7140 seconds, and expires_in 90 gives
            // max(60, 30) = 60.
            ExpireTime = DateTime.Now.AddSeconds(Math.Max(60, pData.expires_in - 60));
            // Prize and rebate are overwritten only when the reply has a value, so an empty field
            // keeps the previous one.
            if (!string.IsNullOrEmpty(pData.prize))
            {
                Prize = pData.prize;
            }
            if (!string.IsNullOrEmpty(pData.rebate))
            {
                Rebate = pData.rebate;
            }
            Mode = pData.mode;
            if (IsXl && pData.currencies != null)
            {
                // ToDictionary throws on a duplicate currency id; BalanceTypeDic and the
                // exchange-rate table are keyed by the same ids.
                BalanceTypeDic = pData.currencies.ToDictionary((DzylCurrency t) => t.id, (DzylCurrency t) => t.name);
                AppStatus.CurrencyExchangeRate = pData.currencies.ToDictionary((DzylCurrency t) => t.id, (DzylCurrency t) => t.rate);
                AppStatus.SettleCurrencyType = pData.settle_currency ?? "";
            }
        }

        public override void DoRefreshToken()
        {
            // Returns before expiry, so callers can invoke this freely and a request goes out only
            // once ExpireTime has passed.
            if (!IsDoRefreshToken || RefreshTokenValue == "" || DateTime.Now < ExpireTime)
            {
                return;
            }
            try
            {
                string text = "";
                string data = JsonConvert.SerializeObject(new { refresh_token = RefreshTokenValue });
                HttpHelper.GetJsonResponse(ref text, GetRefreshTokenLine(), "POST", data, GetIndexLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
                DzylResponse<DzylLoginData> response = JsonConvert.DeserializeObject<DzylResponse<DzylLoginData>>(text);
                // A failed refresh leaves the old token and ExpireTime unchanged, so the next call
                // tries again.
                if (response != null && response.code == 200 && response.data != null)
                {
                    SetLoginData(response.data);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed refresh never stops the caller.
                ErrorLogger.LogError(ex.ToString(), "");
            }
        }

        public override Dictionary<string, string> GetBalanceTypeDic()
        {
            // Returns a copy, so callers can't change the stored map.
            return new Dictionary<string, string>(BalanceTypeDic);
        }

        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                string text = "";
                // Posts an empty body; any failure, including a reply without data, is swallowed
                // and leaves BankBalance as it was.
                HttpHelper.GetJsonResponse(ref text, GetAccountsMemLine(pType), "POST", "", GetIndexLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
                DzylResponse<DzylMoney> response = JsonConvert.DeserializeObject<DzylResponse<DzylMoney>>(text);
                AppState.AccountData.BankBalance = response.data.money;
            }
            catch
            {
            }
        }

        /// <summary> 玩法 2 元一注的奖金（窗口按 1 元折半），混合玩法为每元赔率 "a:b[:c]" </summary>
        public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
        {
            // Cache key joins platform, lottery type and play, for example "PTID_type_play" with
            // the real values filled in.
            string key = string.Format("{0}_{1}_{2}", AppState.AccountData.PTID, pType, playName);
            string prize;
            // An empty cached value counts as a miss, so the prize is fetched again.
            if (PrizeStorage.TryGetValue(key, out prize) && prize != "")
            {
                return prize;
            }
            prize = "";
            try
            {
                if (IsPrizeFromApi)
                {
                    string playMethodID = GetPlayMethodID(pType, playName);
                    // An unknown play gives an empty id, no request is made, and the result is "".
                    if (playMethodID != "")
                    {
                        string text = "";
                        // int.Parse throws on a non-numeric lottery or rule id; the catch below
                        // turns that into an empty prize.
                        string data = JsonConvert.SerializeObject(new { game_id = int.Parse(GetBetsLotteryID(pType)), rule_id = int.Parse(playMethodID) });
                        HttpHelper.GetJsonResponse(ref text, GetPrizeLine(), "POST", data, GetIndexLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
                        DzylResponse<DzylPrize> response = JsonConvert.DeserializeObject<DzylResponse<DzylPrize>>(text);
                        if (response.code == 200 && response.data != null)
                        {
                            prize = response.data.prize ?? "";
                        }
                    }
                }
                else
                {
                    prize = base.GetPrize(pType, playName);
                }
            }
            catch
            {
            }
            // Only non-empty prizes are cached, so a failed lookup is retried on the next call.
            if (prize != "")
            {
                PrizeStorage.Add(key, prize);
            }
            return prize;
        }

        public override bool CheckReturn(string pResponseText, bool pIsChange)
        {
            try
            {
                // Any reply with code 200 counts as success. A non-JSON reply makes parsing throw,
                // and the catch then accepts only the literal "投注成功", the same hint BetsMain sets
                // when it has nothing to send.
                return JsonConvert.DeserializeObject<DzylResponse<object>>(pResponseText).code == 200;
            }
            catch
            {
                return pResponseText == "投注成功";
            }
        }

        public override string ParseBetResponse(string pResponseText)
        {
            // Only text that starts with "{" is parsed for msg; other text, or JSON that fails to
            // parse, is returned unchanged.
            if (pResponseText.StartsWith("{"))
            {
                try
                {
                    return JsonConvert.DeserializeObject<DzylResponse<object>>(pResponseText).msg;
                }
                catch
                {
                }
            }
            return pResponseText;
        }

        public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            // An empty list returns false without setting a hint. A null list passes this check,
            // then fails at planList[0], and the catch logs it and returns false.
            if (planList != null && planList.Count == 0)
            {
                return false;
            }
            try
            {
                // The endpoint comes from the first plan's type, while type, lotteryID and
                // currentExpect are taken from the last plan that passes the filter below.
                ConfigurationStatus.SCPlan firstPlan = planList[0];
                string line = GetBetsLine(firstPlan.Type);
                ConfigurationStatus.LotteryType type = firstPlan.Type;
                string lotteryID = string.Empty;
                string currentExpect = string.Empty;
                List<DzylBetNumber> list = new List<DzylBetNumber>();
                foreach (ConfigurationStatus.SCPlan sc in planList)
                {
                    // Plans with IsMNBets set, or with no current expect, add nothing to the
                    // batch.
                    if (sc.IsMNBets || sc.CurrentExpect == string.Empty)
                    {
                        continue;
                    }
                    Dictionary<string, Dictionary<string, List<string>>> planNumbers = sc.PTNumberListDic;
                    foreach (string key in planNumbers.Keys)
                    {
                        Dictionary<string, List<string>> dictionary = planNumbers[key];
                        foreach (string groupKey in dictionary.Keys)
                        {
                            if (sc.SkipBets(groupKey, true))
                            {
                                continue;
                            }
                            List<string> numberList = sc.GetPTNumberList(dictionary[groupKey]);
                            // Convert.ToInt32 rounds the multiplier to the nearest integer, with
                            // ties going to the even value.
                            int multiple = Convert.ToInt32(sc.AutoTimes(groupKey, true));
                            int betsCodeCount = HelperUtils.GetBetsCodeCount(sc.GetPTNumberList(dictionary[groupKey]), sc.Play, sc.RXWZ);
                            decimal moneyUnit = Math.Round((decimal)sc.Money, 9);
                            string betNumber = GetNumberString(numberList, sc.Play, null);
                            // Optional positions come first: RXWZ [0, 2] gives "1,3|" followed by
                            // the numbers.
                            if (sc.RXWZ != null && sc.RXWZ.Count > 0)
                            {
                                betNumber = GetRXWZString(sc.RXWZ) + "|" + betNumber;
                            }
                            // money = multiple × money_unit × zhushu, for example 3 × 2 × 4 = 24.
                            list.Add(new DzylBetNumber
                            {
                                rule_id = int.Parse(GetPlayMethodID(sc.Type, sc.Play)),
                                bet_no = sc.CurrentExpect,
                                bet_number = betNumber,
                                money_unit = moneyUnit,
                                zhushu = betsCodeCount,
                                multiple = multiple,
                                money = multiple * moneyUnit * betsCodeCount
                            });
                        }
                    }
                    // Every line goes out under the game id and expect of the last accepted plan,
                    // even when all its groups were skipped.
                    type = sc.Type;
                    lotteryID = GetBetsLotteryID(sc.Type);
                    currentExpect = sc.CurrentExpect;
                }
                // With nothing to send, this reports success and sets the "投注成功" hint that
                // CheckReturn also recognises.
                if (list.Count == 0)
                {
                    pHint = "投注成功";
                    return true;
                }
                DzylAddBet dzylAddBet = new DzylAddBet
                {
                    bet_no = currentExpect,
                    game_id = int.Parse(lotteryID),
                    bet_numbers = list,
                    source = 1
                };
                // On a multi-currency account, the chosen balance type is sent as token_id and
                // must be numeric.
                if (!string.IsNullOrEmpty(AppStatus.BalanceType))
                {
                    dzylAddBet.token_id = int.Parse(AppStatus.BalanceType);
                }
                string text = "";
                HttpHelper.GetJsonResponse(ref text, line, "POST", dzylAddBet.ToJson(), line, AppState.BetsTimeout, "UTF-8", true, "", true);
                DzylResponse<object> response = JsonConvert.DeserializeObject<DzylResponse<object>>(text);
                // A 401 starts a new login, but this call still returns false with the server's
                // msg.
                if (response.code == 401)
                {
                    AgainLoginMain(type, text, 10, false);
                }
                pHint = response.msg;
                return response.code == 200;
            }
            catch (Exception ex)
            {
                ErrorLogger.LogError(ex.ToString(), "");
                pHint = ex.Message;
            }
            return false;
        }

        /// <summary> 号码按位以 "," 分隔；单个位置的定位胆前加位置（从 1 起）"位置|号码" </summary>
        public override string GetNumberString(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            // Joins positions with "," and strips every "*", so empty positions leave empty slots
            // between commas.
            string numbers = string.Join(",", pNumberList.ToArray()).Replace("*", "");
            int position;
            // When the fourth character of a 定位胆 play name is found in PositionIndexMap, the
            // zero-based index i becomes the prefix "i+1|".
            if (playName.StartsWith("定位胆") && playName.Length > 3 && AppState.PositionIndexMap.TryGetValue(playName[3].ToString(), out position))
            {
                return (position + 1) + "|" + numbers;
            }
            // Otherwise a positive rank from GetRank is used as it is, with no +1, and other plays
            // get no prefix.
            position = playName.StartsWith("定位胆") ? HelperUtils.GetRank(playName) : 0;
            return (position > 0) ? (position + "|" + numbers) : numbers;
        }

        public override string GetRXWZString(List<int> pRXWZ)
        {
            if (pRXWZ == null)
            {
                return "";
            }
            // Turns zero-based positions into one-based ones: [0, 3] gives "1,4". A null list
            // gives "".
            return string.Join(",", pRXWZ.Select((int t) => (t + 1).ToString()).ToArray());
        }

        /// <summary> 玩法ID：时时彩从 1、11选5 从 101、PK10 从 201 起，按下表的顺序；定位胆、大小单双、龙虎各为一个玩法 </summary>
        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            // The group comes from the global config, not from pType. FC3D shares the SSC table,
            // and any other group gets an empty prefix, while every key in PlayIDDic starts with
            // SSC, 11X5 or PK10.
            ConfigurationStatus.LotteryGroup group = AppState.Config.Lottery.Group;
            string prefix = "";
            if (group == ConfigurationStatus.LotteryGroup.SSC || group == ConfigurationStatus.LotteryGroup.FC3D)
            {
                prefix = "SSC";
            }
            else if (group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                prefix = "11X5";
            }
            else if (group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                prefix = "PK10";
            }
            int id;
            if (PlayIDDic.TryGetValue(prefix + playName, out id))
            {
                return id.ToString();
            }
            // The fallback works only where the base name is itself a key: 定位胆 for all three
            // groups, and 大小单双 and 龙虎 only for PK10.
            foreach (string name in new string[] { "定位胆", "大小单双", "龙虎" })
            {
                if (playName.StartsWith(name) && PlayIDDic.TryGetValue(prefix + name, out id))
                {
                    return id.ToString();
                }
            }
            return "";
        }

        private static Dictionary<string, int> CreatePlayIDDic()
        {
            // Order here fixes the ids: 五星直选复式 = 1 and 前四直选复式 = 9, and the list ends with 115 SSC
            // entries.
            List<string> sscList = new List<string> { "五星直选复式", "五星直选单式", "五星组选120", "五星组选60", "五星组选30", "五星组选20", "五星组选10", "五星组选5" };
            foreach (string name in new string[] { "前四", "后四", "任四" })
            {
                sscList.AddRange(new string[] { name + "直选复式", name + "直选单式", name + "组选24", name + "组选12", name + "组选6", name + "组选4" });
            }
            foreach (string name in new string[] { "前三", "中三", "后三", "任三" })
            {
                sscList.AddRange(new string[] { name + "直选复式", name + "直选单式", name + "直选和值", name + "组三复式", name + "组三单式", name + "组六复式", name + "组六单式", name + "混合组选", name + "组选和值", name + "组选包胆" });
            }
            foreach (string name in new string[] { "前二", "后二", "任二" })
            {
                sscList.AddRange(new string[] { name + "直选复式", name + "直选单式", name + "直选和值", name + "组选复式", name + "组选单式", name + "组选和值", name + "组选包胆" });
            }
            foreach (string name in new string[] { "前三", "中三", "后三", "前四", "后四", "五星" })
            {
                sscList.AddRange(new string[] { "不定位" + name + "一码", "不定位" + name + "二码" });
            }
            // In this list, "定位胆" gets SSC id 101, and the ten 龙虎 entries that follow take ids 106
            // to 115.
            sscList.AddRange(new string[] { "不定位五星三码", "定位胆", "大小单双前二大小单双", "大小单双后二大小单双", "趣味一帆风顺", "趣味好事成双" });
            foreach (string name in new string[] { "万千", "万百", "万十", "万个", "千百", "千十", "千个", "百十", "百个", "十个" })
            {
                sscList.Add("龙虎" + name);
            }
            // Gives 26 entries, ids 101 to 126; "定位胆" is 110 and "任选复式一中一" is 111.
            List<string> list11X5 = new List<string> { "前三直选复式", "前三直选单式", "前三组选复式", "前三组选单式", "前二直选复式", "前二直选单式", "前二组选复式", "前二组选单式", "不定位前三", "定位胆" };
            foreach (string name in new string[] { "一中一", "二中二", "三中三", "四中四", "五中五", "六中五", "七中五", "八中五" })
            {
                list11X5.AddRange(new string[] { "任选复式" + name, "任选单式" + name });
            }
            // Gives 16 entries, ids 201 to 216; "定位胆" is 202, "龙虎" is 204 and "猜前二复式" is 205.
            List<string> listPK10 = new List<string> { "猜冠军猜冠军", "定位胆", "大小单双", "龙虎" };
            foreach (string name in new string[] { "二", "三", "四", "五" })
            {
                listPK10.AddRange(new string[] { "猜前" + name + "复式", "猜前" + name + "单式", "猜前" + name + "和值" });
            }
            Dictionary<string, int> dictionary = new Dictionary<string, int>();
            for (int i = 0; i < sscList.Count; i++)
            {
                // Indexer assignment means a repeated name would keep the later id instead of
                // throwing.
                dictionary["SSC" + sscList[i]] = i + 1;
            }
            for (int i = 0; i < list11X5.Count; i++)
            {
                dictionary["11X5" + list11X5[i]] = 101 + i;
            }
            for (int i = 0; i < listPK10.Count; i++)
            {
                dictionary["PK10" + listPK10[i]] = 201 + i;
            }
            return dictionary;
        }
    }
}

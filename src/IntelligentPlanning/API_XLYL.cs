/*
 * Talks to one betting platform to refresh the account balance and to submit a batch of plan bets
 * in one request. BetsMain walks every eligible plan's number groups and converts each money unit
 * between balance and settlement currencies using the AppStatus rates. It builds one bet entry per
 * group and posts them all together with the lottery ID and issue of the last eligible plan. The
 * reply code decides success, and a 401 triggers a re-login through the base class. The balance
 * lands in shared AppState, and bet outcomes come back through pHint.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class SettlementBetPlatform : AccountBalancePlatformBase
    {
        protected override bool IsPrizeFromApi
        {
            get { return true; }
        }

        protected override bool IsDoRefreshToken
        {
            get { return false; }
        }

        protected override bool IsXl
        {
            get
            {
                return true;
            }
        }

        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                string line = this.GetAccountsMemLine(pType);
                string referer = this.GetIndexLine();
                string responseText = "";
                // A failure, or a reply without data, is caught below and only printed to the
                // console, leaving BankBalance unchanged.
                HttpHelper.GetJsonResponse(ref responseText, line, "POST", "", referer, AppState.DefaultTimeout, "UTF-8", true, "", false);
                XlylMoneyResponse xlylMoneyResponse = JsonConvert.DeserializeObject<XlylMoneyResponse>(responseText);
                AppState.AccountData.BankBalance = xlylMoneyResponse.data.money;
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("GetAccountsMem ex: {0}", ex));
            }
        }

        public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            // An empty list returns false before any request is built.
            if (planList != null && planList.Count == 0)
            {
                return false;
            }
            try
            {
                ConfigurationStatus.SCPlan firstPlan = planList[0];
                // The bet URL comes from the first plan's type, while game ID and issue come from
                // the last eligible plan further down.
                string line = this.GetBetsLine(firstPlan.Type);
                string responseText = "";
                ConfigurationStatus.LotteryType type = ConfigurationStatus.LotteryType.A65FC;
                string text = string.Empty;
                string currentExpect = string.Empty;
                List<DzylBetNumber> list = new List<DzylBetNumber>();
                foreach (ConfigurationStatus.SCPlan sc in planList)
                {
                    // Simulated bets (IsMNBets) and plans without a current issue add no entries
                    // and do not update the lottery ID, issue or type used later.
                    if (!sc.IsMNBets && sc.CurrentExpect != string.Empty)
                    {
                        Dictionary<string, Dictionary<string, List<string>>> planNumbers = sc.PTNumberListDic;
                        foreach (string key in planNumbers.Keys)
                        {
                            Dictionary<string, List<string>> dictionary = planNumbers[key];
                            foreach (string groupKey in dictionary.Keys)
                            {
                                // SkipBets filters individual groups. A skipped group adds no
                                // entry, but its plan still sets the lottery ID and issue below.
                                if (!sc.SkipBets(groupKey, true))
                                {
                                    List<string> numberList = sc.GetPTNumberList(dictionary[groupKey]);
                                    // The group's AutoTimes value is converted to int and used as
                                    // the bet multiple.
                                    int value = Convert.ToInt32(sc.AutoTimes(groupKey, true));
                                    int betsCodeCount = HelperUtils.GetBetsCodeCount(sc.GetPTNumberList(dictionary[groupKey]), sc.Play, sc.RXWZ);
                                    // The money unit starts as the plan's Money rounded to 9
                                    // decimals and is converted according to BalanceType and
                                    // SettleCurrencyType; any other balance type leaves it as is.
                                    // Example: Money 2 with BalanceType "11" and rate["11"] = 4
                                    // gives 0.5; with SettleCurrencyType "15" and rate["15"] = 2
                                    // it becomes 1.
                                    decimal moneyUnit = Math.Round((decimal)sc.Money, 9);
                                    // With BalanceType "15", the unit is divided by rate["15"]
                                    // only when the settlement type is "1".
                                    if (AppStatus.BalanceType.Equals("15"))
                                    {
                                        if (AppStatus.SettleCurrencyType.Equals("1"))
                                        {
                                            moneyUnit = Math.Round(moneyUnit / AppStatus.CurrencyExchangeRate["15"], 9);
                                        }
                                    }
                                    else if (AppStatus.BalanceType.Equals("11"))
                                    {
                                        // Each conversion step is rounded again, so the unit
                                        // posted never carries more than 9 decimals.
                                        moneyUnit = Math.Round(moneyUnit / AppStatus.CurrencyExchangeRate["11"], 9);
                                        if (AppStatus.SettleCurrencyType.Equals("15"))
                                        {
                                            moneyUnit *= AppStatus.CurrencyExchangeRate["15"];
                                            moneyUnit = Math.Round(moneyUnit, 9);
                                        }
                                    }
                                    // The total stake is multiple × unit × bet count, for example
                                    // 3 × 0.5 × 10 codes = 15.
                                    decimal num = value * moneyUnit * betsCodeCount;
                                    string betNumber = GetNumberString(numberList, sc.Play, null);
                                    // When positions (RXWZ) are set, their string is prefixed to
                                    // the numbers with a | separator.
                                    int rxwzCount = sc.RXWZ?.Count ?? 0;
                                    if (rxwzCount > 0)
                                    {
                                        betNumber = GetRXWZString(sc.RXWZ) + "|" + betNumber;
                                    }
                                    // The subclass entry adds mode, taken from the base Mode, to
                                    // the shared fields. int.Parse on the play's rule ID throws if
                                    // it is not numeric, which aborts the whole batch into the
                                    // outer catch.
                                    list.Add(new XlzyBetNumber
                                    {
                                        rule_id = int.Parse(GetPlayMethodID(sc.Type, sc.Play)),
                                        bet_no = sc.CurrentExpect,
                                        bet_number = betNumber,
                                        money_unit = moneyUnit,
                                        zhushu = betsCodeCount,
                                        multiple = value,
                                        money = num,
                                        mode = Mode
                                    });
                                }
                            }
                        }
                        // These are overwritten for each eligible plan, so the last one decides
                        // game_id, bet_no and the re-login type.
                        type = sc.Type;
                        text = this.GetBetsLotteryID(sc.Type);
                        currentExpect = sc.CurrentExpect;
                    }
                }
                // When every plan or group was skipped, success is reported without sending any
                // request.
                if (list.Count == 0)
                {
                    pHint = "投注成功";
                    return true;
                }
                // int.Parse throws if the lottery type has no mapping, and the outer catch logs
                // that and reports failure.
                DzylAddBet dzylAddBet = new DzylAddBet
                {
                    bet_no = currentExpect,
                    game_id = int.Parse(text),
                    bet_numbers = list,
                    source = 1
                };
                // token_id is sent only when a balance type is set, and that value must parse as
                // an integer.
                if (!string.IsNullOrEmpty(AppStatus.BalanceType))
                {
                    dzylAddBet.token_id = int.Parse(AppStatus.BalanceType);
                }
                // The bet URL doubles as referer, and BetsTimeout is used instead of the default
                // timeout.
                HttpHelper.GetJsonResponse(ref responseText, line, "POST", dzylAddBet.ToJson(), line, AppState.BetsTimeout, "UTF-8", true, "", true);
                try
                {
                    XlylAddBetResponse response = JsonConvert.DeserializeObject<XlylAddBetResponse>(responseText);
                    // Only code 200 counts as success.
                    bool flag = response?.code == 200;
                    if (response?.code == 401)
                    {
                        // A 401 makes the base class log in again for the last eligible lottery
                        // type. This call still returns false, with the server message as hint.
                        this.AgainLoginMain(type, responseText, 10, false);
                    }
                    pHint = response.msg;
                    return flag;
                }
                catch (Exception ex)
                {
                    // An unparsable reply ends as false, with the parse error as hint.
                    pHint = ex.Message;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Unexpected errors go to both the local error log and the web log, and the
                // message is returned as the hint.
                ErrorLogger.LogError(ex.ToString(), "");
                WebLog.WebLogAgent.Error("投注报错: " + ex.Message + " " + ex.StackTrace);
                pHint = ex.Message;
            }
            return false;
        }

        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string result;
            AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out result);
            return result;
        }
    }
    public class XlylMoneyResponse : DzylResponse<DzylMoney>
    {
    }
    /// <summary>
    /// Bet entry for this platform: the shared Dzyl fields plus a mode value.
    /// </summary>
    public class XlzyBetNumber : DzylBetNumber
    {
        public int mode
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Reply to a bet post: code 200 means accepted, 401 triggers re-login, and msg becomes the
    /// hint returned to the caller.
    /// </summary>
    public class XlylAddBetResponse
    {
        public int code
        {
            get;
            set;
        }
        public string msg
        {
            get;
            set;
        }
    }
}

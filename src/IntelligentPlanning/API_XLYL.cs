using IntelligentPlanning;
using Newtonsoft.Json;
using System;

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
                string indexHtml = "";
                string postDataStr = "";
                HttpHelper.GetJsonResponse(ref indexHtml, line, "POST", postDataStr, referer, 10000, "UTF-8", true, "", false);
                XlylMoneyResponse xlylMoneyResponse = JsonConvert.DeserializeObject<XlylMoneyResponse>(indexHtml);
                AppState.AccountData.BankBalance = xlylMoneyResponse.data.money;
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("GetAccountsMem ex: {0}", ex));
            }
        }

        public override bool BetsMain(System.Collections.Generic.List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            if (planList != null && planList.Count == 0)
            {
                return false;
            }
            try
            {
                ConfigurationStatus.SCPlan firstPlan = planList[0];
                string line = this.GetBetsLine(firstPlan.Type);
                string htmlResult = "";
                ConfigurationStatus.LotteryType aType = ConfigurationStatus.LotteryType.A65FC;
                string text = string.Empty;
                string currentExpect = string.Empty;
                System.Collections.Generic.List<DzylBetNumber> list = new System.Collections.Generic.List<DzylBetNumber>();
                foreach (ConfigurationStatus.SCPlan sc in planList)
                {
                    if (!sc.IsMNBets && !(sc.CurrentExpect == string.Empty))
                    {
                        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>> planNumbers = sc.PTNumberListDic;
                        foreach (string key2 in planNumbers.Keys)
                        {
                            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> dictionary = planNumbers[key2];
                            foreach (string text2 in dictionary.Keys)
                            {
                                if (!sc.SkipBets(text2, true))
                                {
                                    System.Collections.Generic.List<string> pTNumberList = sc.GetPTNumberList(dictionary[text2]);
                                    int value = Convert.ToInt32(sc.AutoTimes(text2, true));
                                    int betsCodeCount = HelperUtils.GetBetsCodeCount(sc.GetPTNumberList(dictionary[text2]), sc.Play, sc.RXWZ);
                                    decimal money1 = Math.Round((decimal)sc.Money, 9);
                                    if (AppStatus.BalanceType.Equals("15"))
                                    {
                                        if (AppStatus.SettleCurrencyType.Equals("1"))
                                        {
                                            money1 = Math.Round(money1 / AppStatus.CurrencyExchangeRate["15"], 9);
                                        }
                                    }
                                    else if (AppStatus.BalanceType.Equals("11"))
                                    {
                                        money1 = Math.Round(money1 / AppStatus.CurrencyExchangeRate["11"], 9);
                                        if (AppStatus.SettleCurrencyType.Equals("15"))
                                        {
                                            money1 *= AppStatus.CurrencyExchangeRate["15"];
                                            money1 = Math.Round(money1, 9);
                                        }
                                    }
                                    decimal num = (decimal)value * money1 * (decimal)betsCodeCount;
                                    string numberList1 = GetNumberList1(pTNumberList, sc.Play, null);
                                    int num2 = sc.RXWZ?.Count ?? 0;
                                    if (num2 > 0)
                                    {
                                        string rxwzString = GetRXWZString(sc.RXWZ);
                                        numberList1 = rxwzString + "|" + numberList1;
                                    }
                                    XlzyBetNumber xlzyBetNumber = new XlzyBetNumber
                                    {
                                        rule_id = int.Parse(GetPlayMethodID(sc.Type, sc.Play)),
                                        bet_no = sc.CurrentExpect,
                                        bet_number = numberList1,
                                        money_unit = money1,
                                        zhushu = betsCodeCount,
                                        multiple = value,
                                        money = num,
                                        mode = Mode
                                    };
                                    list.Add(xlzyBetNumber);
                                }
                            }
                        }
                        aType = sc.Type;
                        text = this.GetBetsLotteryID(sc.Type);
                        currentExpect = sc.CurrentExpect;
                    }
                }
                if (list.Count == 0)
                {
                    pHint = "投注成功";
                    return true;
                }
                DzylAddBet dzylAddBet = new DzylAddBet
                {
                    bet_no = currentExpect,
                    game_id = int.Parse(text),
                    bet_numbers = list,
                    source = 1
                };
                if (!string.IsNullOrEmpty(AppStatus.BalanceType))
                {
                    dzylAddBet.token_id = int.Parse(AppStatus.BalanceType);
                }
                int timeout = AppState.BetsTimeout;
                HttpHelper.GetJsonResponse(ref htmlResult, line, "POST", dzylAddBet.ToJson(), line, timeout, "UTF-8", true, "", true);
                try
                {
                    XlylAddBetResponse dzylAddBetResponse = JsonConvert.DeserializeObject<XlylAddBetResponse>(htmlResult);
                    bool flag = dzylAddBetResponse?.code == 200;
                    if (dzylAddBetResponse?.code == 401)
                    {
                        this.AgainLoginMain(aType, htmlResult, 10, false);
                    }
                    if (flag)
                    {
                        pHint = dzylAddBetResponse.msg;
                    }
                    else
                    {
                        pHint = dzylAddBetResponse.msg;
                    }
                    return flag;
                }
                catch (Exception ex)
                {
                    pHint = ex.Message;
                }
                return false;
            }
            catch (Exception ex2)
            {
                ErrorLogger.LogError(ex2.ToString(), "");
                WebLog.WebLogAgent.Error("投注报错: " + ex2.Message + " " + ex2.StackTrace);
                pHint = ex2.Message;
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
    public class XlzyBetNumber : DzylBetNumber
    {
        public int mode
        {
            get;
            set;
        }
    }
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

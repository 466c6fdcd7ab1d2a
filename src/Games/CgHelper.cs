/*
 * Drives a CG lottery site through GraphQL POSTs. DoCgLogin turns a token-login URL into a bearer
 * token and stores the site root and authorization header on HttpHelper, so it must run before
 * GetCgPrize or Bet. GetCgPrize returns the two up/down odds as "a:b". Bet feeds that string back
 * through GetUpDownPrize into each order. Bet also caches the lottery's first table in
 * CgLotteryTable and CgLotteryTableAt and uses them in every order it sends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using IntelligentPlanning;
using Models;
using Newtonsoft.Json;
using static IntelligentPlanning.ConfigurationStatus;

namespace Games {
    public class CgHelper {
        public static string CgToken { get; set; }
        public static string CgLotteryTable { get; set; }
        public static string CgLotteryTableAt { get; set; }
        /// <summary>
        /// With isGameId, group 1 captures the text between "/tokenLogin/" and "?game_id".
        /// Otherwise the lookbehind takes everything after "tokenLogin/" to the end of the string.
        /// A failed match yields an empty string, which is then URL-decoded.
        /// </summary>
        private static string GetLoginToken(string url, bool isGameId = true) {
            string regStr = @"(?:/tokenLogin/)(.*?)(?:\?game_id)";
            if (!isGameId) {
                regStr = "(?<=tokenLogin/).*$";
                var match = Regex.Match(url, regStr);
                return HttpUtility.UrlDecode(match.Value);
            }
            var tokenMatch = Regex.Match(url, regStr);
            return HttpUtility.UrlDecode(tokenMatch.Groups[1].Value);
        }
        /// <summary>
        /// Keeps only scheme, host and port, dropping path and query; all later requests append
        /// "/graphql" to this root.
        /// </summary>
        private static string GetLoginUrl(string url) {
            return new Uri(url).GetLeftPart(UriPartial.Authority);
        }
        /// <summary>
        /// The login body is a one-element batched GraphQL array, so the reply is parsed as a
        /// sequence and only its first element's token is used.
        /// </summary>
        public static void DoCgLogin(string cgUrl, bool isGameId = true) {
            string loginUrl = GetLoginUrl(cgUrl);
            var loginToken = GetLoginToken(cgUrl, isGameId);
            string response = string.Empty;
            string data = @"[{""operationName"":""login"",""variables"":{""input"":{""token"":""" + loginToken + @"""}},""query"":""mutation login($input: LoginInput!) {\n  login(input: $input) {\n    player {\n      account\n      id\n      __typename\n    }\n    token\n    __typename\n  }\n}\n""}]";
            HttpHelper.GetJsonResponse(ref response, loginUrl + "/graphql", "POST", data, loginUrl, AppState.DefaultTimeout, "UTF-8", false, "");
            var responseResult = JsonConvert.DeserializeObject<IEnumerable<CgTokenRes>>(response);
            HttpHelper.CgUrl = loginUrl;
            HttpHelper.CgTokenKey = "authorization";
            HttpHelper.CgTokenValue = "Bearer " + responseResult.FirstOrDefault().data.login.token;
        }
        /// <summary>
        /// Only the UpDown lottery group queries odds, always for game_play_id 1. Any other group,
        /// or a reply without data, gives an empty string.
        /// </summary>
        public static string GetCgPrize(string lotteryId) {
            string responseText = string.Empty;
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                string oddsRequest = @"{
      ""operationName"":""lotteryGamePlayOdds"",
      ""variables"":{
         ""lottery_id"":" + lotteryId + @",
         ""game_play_id"":1
      },
      ""query"":""query lotteryGamePlayOdds($lottery_id: Int!, $game_play_id: Int!, $cycle_id: ID) {\n  lottery_detail(input: {lottery_id: $lottery_id}) {\n    lottery {\n      id\n      __typename\n    }\n    lottery_game_play_odds(\n      input: {game_play_id: $game_play_id, cycle_id: $cycle_id}\n    ) {\n      name\n      odds\n      __typename\n    }\n    __typename\n  }\n}\n""
   }";
                HttpHelper.GetJsonResponse(ref responseText, HttpHelper.CgUrl + "/graphql", "POST", oddsRequest, HttpHelper.CgUrl, AppState.DefaultTimeout, "UTF-8", true, "");
                var cgPrize = JsonConvert.DeserializeObject<CgPrize>(responseText);
                if (cgPrize.data == null) return string.Empty;
                var pList = cgPrize.data.lottery_detail.lottery_game_play_odds.ToList();
                // Takes the first two odds in the order the server lists them. GetUpDownPrize
                // later names the first "上涨" and the second "下跌".
                return $"{pList[0].odds}:{pList[1].odds}";
            }
            return string.Empty;
        }
        /// <summary>
        /// Expects "a:b" as built by GetCgPrize. For "1.95:1.9" it returns a JSON array of two
        /// objects: "上涨" with 1.95 and "下跌" with 1.9.
        /// </summary>
        static string GetUpDownPrize(string prize) {
            var prizeList = new List<object>();
            string[] pArr = prize.Split(':');
            prizeList.Add(new { name = "上涨", odds = decimal.Parse(pArr[0]) });
            prizeList.Add(new { name = "下跌", odds = decimal.Parse(pArr[1]) });
            return JsonConvert.SerializeObject(prizeList);
        }
        /// <summary>
        /// Sends every non-skipped number group of every plan as one batched addLotteryOrders
        /// mutation. It returns true on a reply without errors or when there is nothing to send.
        /// </summary>
        public static bool Bet(string lotteryId,string prize, List<SCPlan> planList, ref string pHint) {
            bool isSuccess = false;
            string lotteriesRequest = @"{
      ""operationName"":""getLotteries"",
      ""variables"":{
         
      },
      ""query"":""query getLotteries {\n  lotteries {\n    id\n    code\n    name\n    enabled\n    base_type\n    web_logo_url\n    app_logo_url\n    tables {\n      lottery_id\n      table_id\n      bet_min\n      bet_max\n      bet_list\n      change_penalty_time\n      updated_at\n      __typename\n    }\n    __typename\n  }\n}\n""
   }";
            string responseText = string.Empty;
            // This request and its parsing sit outside the try, so an exception thrown here
            // reaches the caller instead of being logged.
            HttpHelper.GetJsonResponse(ref responseText, HttpHelper.CgUrl + "/graphql", "POST", lotteriesRequest, HttpHelper.CgUrl, AppState.BetsTimeout, "UTF-8", true, "",true);
            var lotteryReply = JsonConvert.DeserializeObject<CgLottery>(responseText);
            if (lotteryReply?.data == null) return isSuccess;
            // Matches the lottery by string id and takes its first table. When the lottery or its
            // tables are missing, it returns false without touching pHint.
            var table = lotteryReply.data.lotteries.FirstOrDefault(t=>t.id==lotteryId)?.tables?.FirstOrDefault();
            if (table == null) return isSuccess;
            CgLotteryTable = table.table_id;
            CgLotteryTableAt = table.updated_at;
            try {
                List<string> orders = new List<string>();
                foreach(var plan in planList) {
                    var planNumbers = plan.PTNumberListDic;
                    foreach (var key in planNumbers.Keys) {
                        var betList = planNumbers[key];
                        foreach (var groupKey in betList.Keys)
                        {
                            if (!plan.SkipBets(groupKey)) {
                                string config = "";
                                //单位设置
                                decimal num = 0m;
                                // Feng is 1, Jiao 0.1, Fen 0.01 and Li 0.001. Any other unit
                                // leaves num at 0, so the amount is 0 whatever the multiplier.
                                if (plan.UnitType == SCUnitType.Feng)
                                {
                                    num = 1m;
                                }
                                else if (plan.UnitType == SCUnitType.Jiao)
                                {
                                    num = 0.1m;
                                }
                                else if (plan.UnitType == SCUnitType.Fen)
                                {
                                    num = 0.01m;
                                }
                                else if (plan.UnitType == SCUnitType.Li)
                                {
                                    num = 0.001m;
                                }
                                // The unit is scaled by the group's multiplier. For example, Jiao
                                // with AutoTimes 3 gives 0.1 × 3 = 0.3 as single_bet_amount.
                                num *= Convert.ToDecimal(plan.AutoTimes(groupKey));//投注倍数

                                var numberList = plan.GetPTNumberList(betList[groupKey]);
                                config = @"{
 ""lottery_id"":" + lotteryId + @",
 ""cycle_id"":""" + plan.CurrentExpectId + @""",
""cycle_issue"":""" + plan.CurrentExpect + @""",
 ""game_play_id"":1,
 ""single_bet_amount"":" + num.ToString() + @",
 ""bet_info"":""" + ConvertBetInfo(numberList) + @""",
  ""client_odds"":" + GetUpDownPrize(prize) + @",
 ""table_id"":" + CgLotteryTable + @",
  ""table_updated_at"":""" + CgLotteryTableAt + @"""
 }";
                                orders.Add(config);
                            }
                        }
                    }
                }
                // An empty order list counts as success and sets the success hint, without any
                // request.
                if (orders.Count == 0) { isSuccess = true;pHint = "投注成功";return isSuccess; }
                string data = @"[
   {
      ""operationName"":""addLotteryOrders"",
      ""variables"":{
         ""input"":{
            ""orders"":[" + string.Join(",", orders.ToArray()) + @"]
         }
      },
      ""query"":""mutation addLotteryOrders($input: AddLotteryOrdersInput!) {\n  addLotteryOrders(input: $input) {\n    success\n    __typename\n  }\n}\n""
   }
]";
                HttpHelper.GetJsonResponse(ref responseText, HttpHelper.CgUrl + "/graphql", "POST", data, HttpHelper.CgUrl, AppState.BetsTimeout, "UTF-8", true, "",true);
                var betResult = JsonConvert.DeserializeObject<IEnumerable<CgBetResult>>(responseText).FirstOrDefault();
                // Uses the server's first error message as the hint, or "投注失败" if it has none.
                if (betResult.errors != null)
                {
                    pHint = betResult?.errors?.FirstOrDefault()?.message ?? "投注失败";
                }
                else { isSuccess = true; }
                return isSuccess;
            } catch (System.Exception ex) {
                ErrorLogger.LogError(ex.ToString(), "");
                return isSuccess;
            }
        }
        /// <summary>
        /// The quotes are emitted as \" because the result is placed inside the bet_info JSON
        /// string value. For example, ["涨","跌"] becomes [[\"up\",\"down\"]].
        /// </summary>
        static string ConvertBetInfo(List<string> pNumberList)
        {
            List<string> quotedNumbers = new List<string>();

            foreach (var item in pNumberList)
            {
                Console.WriteLine(item);
                string number = item.Replace("涨", "up");
                number = number.Replace("跌", "down");
                quotedNumbers.Add("\\\"" + number + "\\\"");
            }

            string betInfo = HelperUtils.JoinList(quotedNumbers, ",");

            return "[[" + betInfo + "]]";
        }
    }
    /// <summary>
    /// Top-level shape of one login reply element; DoCgLogin reads data.login.token from it.
    /// </summary>
    public class CgTokenRes {
        public CgTokenResData data { get; set; }
    }
}

// Stand-in for the betting platforms' web APIs: the Fd family (LotteryBettingPlatform,
// PlainPlatform). JSON login that sets a session cookie; a wrong password is answered
// {"type":"AuthenticationError","message":"用户名或密码错误"}, and the class shows the message.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class FdApi : PlatformApi
    {
        private static readonly Dictionary<string, string> PlayTable = Plays.Table("1", "2", "49", "50", "35", "36", "21", "22", "71", "72", "63", "64", "79");

        private static readonly Dictionary<string, string> PK10Table = Plays.PK10Table("601", "602", "603", "604", "605", "606", "607", "608", "609", "610");

        private static readonly Regex BetPath = new Regex("^/api/v1/lotteries/id=([^/]+)/drawings/issue=([^/]+)/bettings$");

        private static readonly Regex PlaysPath = new Regex("^/api/v1/lotteries/id=([^/]+)/plays$");

        public FdApi(AccountBook book) : base(book)
        {
        }

        public override ApiReply Handle(ApiRequest request)
        {
            if (request.Path.StartsWith("/api/v1/guests/username="))
            {
                return ApiReply.Json(new { isEnableLoginGoogleTOTPValidation = false });
            }
            if (request.Path == "/api/v1/login")
            {
                JObject json = request.Json();
                Account login = Book.Login(ToText(json["userName"]), ToText(json["loginPassword"]));
                if (login == null)
                {
                    return ApiReply.Json(new { type = "AuthenticationError", code = "401", message = "用户名或密码错误" }, 401);
                }
                ApiReply reply = ApiReply.Json(new { userName = login.Name, loginAt = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"), commissions = new[] { new { value = "0" } } });
                reply.Cookie = SessionCookie + "=" + Book.OpenSession(login);
                return reply;
            }
            Account account = CookieSession(request);
            if (account == null)
            {
                return ApiReply.Json(new { type = "AuthenticationError", code = "401", message = "请立即登录" }, 401);
            }
            switch (request.Path)
            {
                case "/api/v1/platform":
                    return ApiReply.Json(new { bonus = new { min = 1700, max = (int)Plays.PrizeGroup } });
                case "/api/v1/users/id=me":
                    return ApiReply.Json(new { userName = account.Name, commissions = new[] { new { value = "0" } } });
                case "/api/v1/wallets":
                    return ApiReply.Json(new[] { new { code = "100", balance = account.Balance } });
            }
            Match plays = PlaysPath.Match(request.Path);
            if (plays.Success)
            {
                // Each play wins numerator in denominator bets.
                return ApiReply.Json(Plays.Of(plays.Groups[1].Value, PlayTable, PK10Table).Select(t => new
                {
                    id = t.Key,
                    name = t.Value,
                    awards = new Dictionary<string, object> { { "中奖", new { deltaBonus = "0", denominator = Plays.Chance(t.Value).ToString(), numerator = "1" } } }
                }));
            }
            Match match = BetPath.Match(request.Path);
            if (match.Success)
            {
                return Bet(request, account, match.Groups[1].Value, match.Groups[2].Value);
            }
            return null;
        }

        private ApiReply Bet(ApiRequest request, Account account, string lotteryId, string expect)
        {
            List<BetRecord> plays = new List<BetRecord>();
            foreach (JToken item in request.Json()["items"] as JArray ?? new JArray())
            {
                // amount is the money of one bet, times the multiple.
                string numbers = ToText(item["numbers"]);
                int times = ToInt(item["times"]);
                plays.Add(new BetRecord
                {
                    PlayId = ToText(item["gameId"]),
                    Numbers = numbers,
                    Multiple = times,
                    Stake = ToDecimal(item["amount"]) * times * Plays.CountBets(numbers)
                });
            }
            if (plays.Exists(t => !Plays.Of(lotteryId, PlayTable, PK10Table).ContainsKey(t.PlayId)))
            {
                return ApiReply.Json(new { type = "RequestValidationError", code = "888.001.404", message = "玩法不存在" }, 422);
            }
            string error = Book.PlaceBet(account, lotteryId, expect, plays);
            if (error != null)
            {
                return ApiReply.Json(new { type = "BettingError", code = "888.001.400", message = error }, 400);
            }
            return ApiReply.Json(new { print = new { id = Guid.NewGuid().ToString("N") } });
        }
    }
}

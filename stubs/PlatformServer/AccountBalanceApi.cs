// Stand-in for the betting platforms' web APIs: the account-balance family
// (AccountBalancePlatformBase: BankBalancePlatform, SettlementBetPlatform,
// DefaultSettlementBetPlatform, NoPrizeApiPlatform). Every reply is {"code","msg","data"} (200
// success, 401 login expired); Bearer token with a refresh token; a wrong password is answered
// code 400 with msg 账号或密码错误, and the class shows the msg.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class AccountBalanceApi : PlatformApi
    {
        // Rule ids of the five-digit plays (the platform numbers them from 1 in its play list).
        private static readonly Dictionary<string, string> PlayTable = Plays.Table("1", "2", "27", "28", "37", "38", "47", "48", "67", "68", "74", "75", "101");

        // PK10 from 201: 猜冠军, 定位胆, 大小单双, 龙虎, then 复式, 单式 and 和值 of 猜前二 to 猜前五.
        private static readonly Dictionary<string, string> PK10Table = Plays.PK10Table("202", "201", "205", "206", "208", "209", "211", "212", "214", "215");

        public AccountBalanceApi(AccountBook book) : base(book)
        {
        }

        private static ApiReply Reply(int code, string msg, object data = null)
        {
            return ApiReply.Json(new { code = code, msg = msg, data = data });
        }

        public override ApiReply Handle(ApiRequest request)
        {
            JObject json = request.Json();
            if (request.Path == "/api/user/login")
            {
                Account login = Book.Login(ToText(json["username"]), ToText(json["password"]));
                return login == null ? Reply(400, "账号或密码错误") : LoginReply(login, Book.OpenRefreshToken(login));
            }
            if (request.Path == "/api/user/refreshToken")
            {
                string refreshToken = ToText(json["refresh_token"]);
                Account refresh = Book.GetRefreshAccount(refreshToken);
                return refresh == null ? Reply(401, "登录已过期") : LoginReply(refresh, refreshToken);
            }
            Account account = Book.GetSession(request.Bearer());
            if (account == null)
            {
                return Reply(401, "登录已过期");
            }
            switch (request.Path)
            {
                case "/api/user/money":
                    return Reply(200, "", new { money = account.Balance });
                case "/api/game/prize":
                    {
                        // The prize of a 2-yuan bet of the play, which the window halves for a 1-yuan note.
                        string name;
                        if (ToInt(json["game_id"]) <= 0 || !Plays.Of(ToText(json["game_id"]), PlayTable, PK10Table).TryGetValue(ToText(json["rule_id"]), out name))
                        {
                            return Reply(400, "玩法不存在");
                        }
                        return Reply(200, "", new { prize = Money(Plays.Prize(name)) });
                    }
                case "/api/game/addBet":
                    return Bet(json, account);
            }
            return null;
        }

        private ApiReply LoginReply(Account account, string refreshToken)
        {
            return Reply(200, "", new
            {
                token = Book.OpenSession(account),
                refresh_token = refreshToken,
                expires_in = 7200,
                prize = ((int)Plays.PrizeGroup).ToString(),
                rebate = "0",
                mode = 0,
                settle_currency = "15",
                currencies = new[] { new { id = "11", name = "USDT", rate = 7.1m }, new { id = "15", name = "CNY", rate = 1m } }
            });
        }

        private ApiReply Bet(JObject json, Account account)
        {
            List<BetRecord> plays = new List<BetRecord>();
            foreach (JToken number in json["bet_numbers"] as JArray ?? new JArray())
            {
                plays.Add(new BetRecord
                {
                    PlayId = ToText(number["rule_id"]),
                    Numbers = ToText(number["bet_number"]),
                    Multiple = ToInt(number["multiple"]),
                    Stake = ToDecimal(number["money"])
                });
            }
            if (plays.Exists(t => !Plays.Of(ToText(json["game_id"]), PlayTable, PK10Table).ContainsKey(t.PlayId)))
            {
                return Reply(400, "玩法不存在");
            }
            string error = Book.PlaceBet(account, ToText(json["game_id"]), ToText(json["bet_no"]), plays);
            return error != null ? Reply(400, error) : Reply(200, "投注成功");
        }
    }
}

// Stand-in for the betting platforms' web APIs: the V6/V8 family (LotteryV6Platform,
// V8PlatformProvider). Plain JSON bodies (the site info gives an empty x_data), Bearer token with
// a refresh token; a wrong password is answered HTTP 401 {"code":"40001","message":"账号或密码错误"},
// and the class shows the message. One wallet per account, reported for every currency.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class V6Api : PlatformApi
    {
        private static readonly Dictionary<string, string> PlayTable = Plays.Table("153", "154", "1", "2", "14", "15", "26", "27", "38", "39", "46", "47", "13");

        private static readonly Dictionary<string, string> PK10Table = Plays.PK10Table("201", null, "193", "194", "195", "196", "197", "198", "199", "200");

        // The games of the platform: id and name (the class maps the lottery name to the id); the last is PK10.
        private static readonly string[] Lotteries = { "哈希极速彩", "哈希一分彩", "哈希三分彩", "哈希五分彩", "波场极速彩", "波场一分彩", "波场三分彩", "波场五分彩", "币安一分赛车" };

        // The platform keeps 0.5% of the prizes of its games and pays the agent's odds in full:
        // 2000 × (0.98 − 0.005) − (1960 − 1960) = the prize group.
        private const decimal PumpRate = 0.005m;

        private const int LottOdds = 1960;

        public V6Api(AccountBook book) : base(book)
        {
        }

        public override ApiReply Handle(ApiRequest request)
        {
            if (request.Path.StartsWith("/api/sites/info/"))
            {
                return ApiReply.Json(new { x_data = "" });
            }
            if (request.Path == "/auth/login")
            {
                JObject json = request.Json();
                Account login = Book.Login(ToText(json["username"]), ToText(json["password"]));
                if (login == null)
                {
                    return ApiReply.Json(new { success = false, code = "40001", message = "账号或密码错误", data = (object)null }, 401);
                }
                return LoginReply(login, Book.OpenRefreshToken(login));
            }
            if (request.Path == "/auth/refresh/token")
            {
                string refreshToken = ToText(request.Json()["refresh_token"]);
                Account refresh = Book.GetRefreshAccount(refreshToken);
                if (refresh == null)
                {
                    return ApiReply.Json(new { success = false, code = "40002", message = "刷新令牌无效", data = (object)null }, 401);
                }
                return LoginReply(refresh, refreshToken);
            }
            Account account = Book.GetSession(request.Bearer());
            if (account == null)
            {
                return ApiReply.Json(new { success = false, code = "401", message = "请重新登录" }, 401);
            }
            switch (request.Path)
            {
                case "/api/users/i/info":
                    return ApiReply.Json(new { username = account.Name, account = new { balance = account.Balance, balance_trx = account.Balance, balance_cny = account.Balance } });
                case "/api/games/new_lott":
                    return ApiReply.Json(new { data = Lotteries.Select((t, i) => new { id = (i + 1).ToString(), name = t, pump_rate = PumpRate }) });
                case "/api/agents/i/real/rate":
                    return ApiReply.Json(new { data = new { lott_odds = LottOdds } });
                case "/api/games/rules":
                    // odds: the prize of a 1-yuan bet at a prize of 2000 (the class pays prize × odds / 2000).
                    return ApiReply.Json(new
                    {
                        data = new[]
                        {
                            new { team = new[] { PlayTable, PK10Table }.Select(r => new { rule = r.Select(t => new { id = t.Key, name = t.Value, solo_bets = 0, odds = Plays.Chance(t.Value).ToString("0.##", CultureInfo.InvariantCulture), allow_extra_pump = false, extra_pump_rate = 0 }) }) }
                        }
                    });
                case "/api/web_bets/lott":
                    return Bet(request, account);
            }
            return null;
        }

        private ApiReply LoginReply(Account account, string refreshToken)
        {
            return ApiReply.Json(new { success = true, code = "", message = "", data = new { token_type = "Bearer", token = Book.OpenSession(account), refresh_token = refreshToken } });
        }

        private ApiReply Bet(ApiRequest request, Account account)
        {
            JObject json = request.Json();
            int game = ToInt(json["game_id"]);
            if (game < 1 || game > Lotteries.Length)
            {
                return ApiReply.Json(new { message = "游戏不存在" }, 400);
            }
            List<BetRecord> plays = new List<BetRecord>();
            foreach (JToken content in json["bet_contents"] as JArray ?? new JArray())
            {
                plays.Add(new BetRecord
                {
                    PlayId = ToText(content["rule_id"]),
                    Numbers = ToText(content["bet_content"]),
                    Multiple = ToInt(content["multiple"]),
                    Stake = ToDecimal(content["bet_amount"])
                });
            }
            if (plays.Exists(t => !(game == Lotteries.Length ? PK10Table : PlayTable).ContainsKey(t.PlayId)))
            {
                return ApiReply.Json(new { message = "玩法不存在" }, 400);
            }
            // The draw is the one open for the game; the ticket names no issue.
            string error = Book.PlaceBet(account, game.ToString(), "current", plays);
            return error != null ? ApiReply.Json(new { message = error }, 400) : ApiReply.Json(new { message = "下注成功" });
        }
    }
}

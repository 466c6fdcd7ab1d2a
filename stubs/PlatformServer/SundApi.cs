// Stand-in for the betting platforms' web APIs: SUND's open API, and the app-key family
// (AppKeyPlatformBase and its classes) that logs in to the same API first.
// SUND: the password box holds the bot token, sent as the "token" header with the account in the
// body; the demo token is the demo password "123456", and any account with it is accepted. A wrong
// token is answered {"success":false,"message":"不正确的数据。"}, which the class shows as 挂机令牌不正确！.
// App-key: /api/openapi/login with appKey, username and password gives the token; a wrong password
// is answered {"success":false,"message":"账号或密码错误"}, and the class shows the message.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class SundApi : PlatformApi
    {
        private static readonly Dictionary<string, string> PlayTable = Plays.Table("1", "2", "49", "50", "35", "36", "21", "22", "71", "72", "63", "64", "79");

        private static readonly Dictionary<string, string> PK10Table = Plays.PK10Table("601", "602", "603", "604", "605", "606", "607", "608", "609", "610");

        private readonly bool withLogin;

        public SundApi(AccountBook book, bool pWithLogin) : base(book)
        {
            withLogin = pWithLogin;
        }

        private static ApiReply Reply(bool success, string message, object data, int code = 0)
        {
            return ApiReply.Json(new { success = success, message = message, data = data, code = success ? 0 : (code == 0 ? 1 : code) });
        }

        public override ApiReply Handle(ApiRequest request)
        {
            JObject json = request.Json();
            if (withLogin && request.Path == "/api/openapi/login")
            {
                if (ToText(json["appKey"]) == "")
                {
                    return Reply(false, "应用密钥不正确", null);
                }
                Account login = Book.Login(ToText(json["username"]), ToText(json["password"]));
                return login == null ? Reply(false, "账号或密码错误", null) : Reply(true, "登录成功", Book.OpenSession(login));
            }
            Account account = withLogin ? Book.GetSession(request.Header("token")) : TokenAccount(request, json);
            if (account == null)
            {
                return withLogin ? Reply(false, "请立即登录", null, 401) : Reply(false, "不正确的数据。", null, 500);
            }
            switch (request.Path)
            {
                case "/api/openapi/getBalance":
                    return Reply(true, "", account.Balance);
                case "/api/openapi/getBonus":
                    {
                        // data: "<lotteryId>-<methodId>"; the bonus is the prize of a 2-yuan bet.
                        string[] parts = ToText(json["data"]).Split('-');
                        string name;
                        if (parts.Length != 2 || parts[0] == "" || !Plays.Of(parts[0], PlayTable, PK10Table).TryGetValue(parts[1], out name))
                        {
                            return Reply(false, "玩法不存在", null);
                        }
                        return Reply(true, "获取奖金或赔率成功", Plays.Prize(name));
                    }
                case "/api/openapi/startBet":
                    return Bet(json["data"] as JObject ?? new JObject(), account);
                case "/api/vr/vrbet":
                    return Reply(true, "", "http://vr-host.example/Account/LoginValidate?version=1.0&id=WDA&data=" + Guid.NewGuid().ToString("N"));
            }
            return null;
        }

        /// <summary> SUND: the token must be the demo token; the account is the one the body names. </summary>
        private Account TokenAccount(ApiRequest request, JObject json)
        {
            string name = request.Path == "/api/openapi/startBet" ? ToText(json["data"]?["userid"]) : ToText(json["data"]);
            if (request.Path == "/api/openapi/getBonus" || request.Path == "/api/vr/vrbet")
            {
                name = AccountBook.DemoUser;
            }
            return Book.Login(name, request.Header("token"));
        }

        private ApiReply Bet(JObject data, Account account)
        {
            List<BetRecord> plays = new List<BetRecord>();
            foreach (JToken order in data["orderlist"] as JArray ?? new JArray())
            {
                plays.Add(new BetRecord
                {
                    PlayId = ToText(order["methodid"]),
                    Numbers = ToText(order["orderlist"]),
                    Multiple = ToInt(order["mutli"]),
                    Stake = ToDecimal(order["amount"])
                });
            }
            if (plays.Exists(t => !Plays.Of(ToText(data["lotteryid"]), PlayTable, PK10Table).ContainsKey(t.PlayId)))
            {
                return Reply(false, "玩法不存在", null);
            }
            string error = Book.PlaceBet(account, ToText(data["lotteryid"]), ToText(data["expect"]), plays);
            return error != null ? Reply(false, error, null) : Reply(true, "投注成功！", account.Balance);
        }
    }
}

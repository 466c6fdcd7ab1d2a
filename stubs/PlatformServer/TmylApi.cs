// Stand-in for the betting platforms' web APIs: the TMYL family (TimiylPlatform). JSON login
// giving a token sent back as the Authorization header; a wrong password is answered
// {"success":false,"errorCode":"not.exists.user"}, which the class shows as 账号或者密码错误.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class TmylApi : PlatformApi
    {
        private static readonly Dictionary<string, string> PlayTable = Plays.Table("31", "80", "40", "87", "50", "89", "21", "91", "34", "93", "15", "95", "14");

        private static readonly Dictionary<string, string> PK10Table = Plays.PK10Table(null, "1448", "1449", "1458", "1450", "1459", "1451", "1460", "1452", "1461");

        private static readonly string[] Groups = { "SSC", "PK10", "K3", "11X5" };

        public TmylApi(AccountBook book) : base(book)
        {
        }

        public override ApiReply Handle(ApiRequest request)
        {
            if (request.Path == "/wps/session/login/unsecure")
            {
                JObject json = request.Json();
                Account login = Book.Login(ToText(json["username"]), ToText(json["password"]));
                if (login == null)
                {
                    return ApiReply.Json(new { success = false, errorCode = "not.exists.user" });
                }
                return ApiReply.Json(new { success = true, token = Book.OpenSession(login), username = login.Name });
            }
            Account account = Book.GetSession(request.Bearer());
            if (account == null)
            {
                return ApiReply.Json(new { success = false, errorCode = "session.expired", message = "请重新登录" }, 401);
            }
            string prizeGroup = ((int)Plays.PrizeGroup).ToString();
            switch (request.Path)
            {
                case "/wps/relay/MCS2_lottoCustomersSeries":
                    return ApiReply.Json(new { value = Groups.Select(t => new { type = t + "_1", rebateValue = prizeGroup }) });
                case "/wps/session/touch":
                    return ApiReply.Json(new { success = true });
                case "/wps/v2/wallets/balance":
                    return ApiReply.Json(new { value = new { sumBalance = Money(account.Balance) } });
                case "/lotto/lgw/customers/series":
                    return ApiReply.Json(Groups.Select(t => new { gameGroupCode = t, maxBetSeries = prizeGroup }));
                case "/lotto/lgw/orders/betting":
                    return Bet(request, account);
            }
            if (request.Path.StartsWith("/lotto/lgw/games/") && request.Path.Contains("/play_menu/"))
            {
                // bonus: the prize of a 2-yuan bet at series 2000.
                return ApiReply.Json(new[]
                {
                    new
                    {
                        playMenuGroups = new[]
                        {
                            new { playSubGroups = new[] { new { playMenus = Plays.Of(request.Path.Split('/')[4], PlayTable, PK10Table).Select(t => new { playId = t.Key, name = t.Value, playMenuInfos = new[] { new { bonus = Money(2000m * Plays.Chance(t.Value) / 1000m) } } }) } } }
                        }
                    }
                });
            }
            return null;
        }

        private ApiReply Bet(ApiRequest request, Account account)
        {
            JObject json = request.Json();
            // betslip: "<numbers>~<kind>~<playId>~<unit>~<bonus>~<times>~<position>~1" per play, ';' between.
            List<BetRecord> plays = new List<BetRecord>();
            foreach (string slip in ToText(json["betslip"]).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = slip.Split('~');
                if (parts.Length < 8)
                {
                    return ApiReply.Json(new { bettingStatus = "FAILED", message = "注单格式错误" });
                }
                decimal times;
                decimal.TryParse(parts[5], NumberStyles.Float, CultureInfo.InvariantCulture, out times);
                plays.Add(new BetRecord { PlayId = parts[2], Numbers = parts[0], Multiple = (int)times });
            }
            if (plays.Exists(t => !Plays.Of(ToText(json["type"]), PlayTable, PK10Table).ContainsKey(t.PlayId)))
            {
                return ApiReply.Json(new { bettingStatus = "FAILED", message = "玩法不存在" });
            }
            // The ticket gives one total ("bets"), shared out on the plays by their multiples.
            decimal total = ToDecimal(json["bets"]);
            int multiples = plays.Sum(t => t.Multiple);
            plays.ForEach(t => t.Stake = multiples > 0 ? total * t.Multiple / multiples : 0m);
            string error = Book.PlaceBet(account, ToText(json["type"]), ToText(json["expect"]), plays);
            if (error != null)
            {
                return ApiReply.Json(new { bettingStatus = "FAILED", message = error });
            }
            return ApiReply.Json(new { bettingStatus = "SUCCESS", orderId = Guid.NewGuid().ToString("N") });
        }
    }
}

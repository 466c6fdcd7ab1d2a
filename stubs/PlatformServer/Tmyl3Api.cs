// Stand-in for the betting platforms' web APIs: the TMYL3 family (LotteryPlatform2, LTYL). Every
// reply is {"status","code","msg","data"} (status 0 and code "200" is success); JSON login that
// sets a session cookie; a wrong password is answered status 1 with msg 账号或密码错误, which
// the class shows as 登入失败 (账号或密码错误).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class Tmyl3Api : PlatformApi
    {
        // Method idents of the plays, in the order of Plays.Names.
        private static readonly Dictionary<string, string> PlayTable = Plays.Table(
            "ssc_n5_zhixuan_fushi", "ssc_n5_zhixuan_danshi", "ssc_q3_zhixuan_fushi", "ssc_q3_zhixuan_danshi", "ssc_z3_zhixuan_fushi", "ssc_z3_zhixuan_danshi",
            "ssc_h3_zhixuan_fushi", "ssc_h3_zhixuan_danshi", "ssc_q2_zhixuan_fushi", "ssc_q2_zhixuan_danshi", "ssc_h2_zhixuan_fushi", "ssc_h2_zhixuan_danshi", "ssc_n5_dingweidan");

        private static readonly string[] Positions = { "wanwei", "qianwei", "baiwei", "shiwei", "gewei" };

        // 大小单双 of two places: one side of each place, 1 in 4 bets wins.
        private static readonly string[] SizeParity = { "ssc_q2_daxiaodanshuang", "ssc_h2_daxiaodanshuang" };

        public Tmyl3Api(AccountBook book) : base(book)
        {
        }

        private static ApiReply Reply(int status, string msg, object data = null)
        {
            return ApiReply.Json(new { status = status, code = status == 0 ? "200" : (status == 401 ? "401" : "400"), msg = msg, data = data });
        }

        public override ApiReply Handle(ApiRequest request)
        {
            if (request.Path == "/login")
            {
                JObject json = request.Json();
                Account login = Book.Login(ToText(json["name"]), ToText(json["password"]));
                if (login == null)
                {
                    return ApiReply.Json(new { status = 1, code = "401", msg = "账号或密码错误", data = (object)null });
                }
                ApiReply reply = Reply(0, "登录成功", new { name = login.Name });
                reply.Cookie = SessionCookie + "=" + Book.OpenSession(login);
                return reply;
            }
            Account account = CookieSession(request);
            if (account == null)
            {
                return Reply(401, "请先登录");
            }
            switch (request.Path)
            {
                case "/user/balance":
                    return Reply(0, "", new { balance = account.Balance });
                case "/lottery":
                    return Reply(0, "", PrizeData(request.Query("ident")));
                case "/lottery/bet":
                    return Bet(request, account);
            }
            return null;
        }

        /// <summary> The user's prize group and the method tree; prize_level is per 1 of the group for a 2-yuan bet, three-digit direct play = 1. </summary>
        private static object PrizeData(string ident)
        {
            List<object> methods = PlayTable.Select(t => (object)new { ident = t.Key, name = t.Value, prize_level = new[] { Plays.Chance(t.Value) / 1000m } }).ToList();
            methods.AddRange(Positions.Select(t => (object)new { ident = "ssc_n5_dingweidan_" + t, name = "定位胆", prize_level = new[] { Plays.Chance("定位胆") / 1000m } }));
            methods.AddRange(SizeParity.Select(t => (object)new { ident = t, name = "大小单双", prize_level = new[] { 4m / 1000m } }));
            return new
            {
                ident = ident,
                top_user_prize_level = new { bz = (int)Plays.PrizeGroup },
                rebate_up = 0,
                methods = new { bz = new[] { new { name = "时时彩", child = new[] { new { name = "标准", child = methods } } } } }
            };
        }

        private ApiReply Bet(ApiRequest request, Account account)
        {
            JObject json = request.Json();
            List<BetRecord> plays = new List<BetRecord>();
            foreach (JToken project in json["projects"] as JArray ?? new JArray())
            {
                plays.Add(new BetRecord
                {
                    PlayId = ToText(project["method_ident"]),
                    Numbers = ToText(project["code"]),
                    Multiple = ToInt(project["multiple"]),
                    Stake = ToDecimal(project["total"])
                });
            }
            if (plays.Exists(t => !PlayTable.ContainsKey(t.PlayId) && !t.PlayId.StartsWith("ssc_n5_dingweidan_") && !SizeParity.Contains(t.PlayId)))
            {
                return Reply(1, "玩法不存在");
            }
            string error = Book.PlaceBet(account, ToText(json["lottery_ident"]), ToText(json["current_issue"]), plays);
            return error != null ? Reply(1, error) : Reply(0, "投注成功", new { balance = account.Balance });
        }
    }
}

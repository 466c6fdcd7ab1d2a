// Stand-in for the betting platforms' web APIs: the DD family (BettingPlatform and its key
// variants) and QIYI, which call the same endpoints. Bearer token after /api/Token/Login; a wrong
// password is answered {"Result":6}, which the classes show as 账号或者密码错误.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class DdApi : PlatformApi
    {
        public DdApi(AccountBook book) : base(book)
        {
        }

        public override ApiReply Handle(ApiRequest request)
        {
            switch (request.Path)
            {
                case "/auth":
                    return ApiReply.Html("<html><head><title>会员登录</title></head><body></body></html>");
                case "/api/Token/Login":
                    return Login(request);
                case "/Login":
                    Book.CloseSession(request.Bearer());
                    return ApiReply.Html("<html><head><title>会员登录</title></head><body></body></html>");
                case "/vr/Account/LoginValidate":
                    return Book.GetSession(request.Query("t")) != null ? ApiReply.Html("<html><head><title>VR GAMING</title></head><body></body></html>") : ApiReply.Html("<html><body>请重新登录</body></html>", 401);
            }
            Account account = Book.GetSession(request.Bearer());
            if (account == null)
            {
                return ApiReply.Json(new { Success = false, ErrorMessage = "登录已失效，请重新登录" }, 401);
            }
            if (request.Path == "/api/Token/Refresh")
            {
                Book.CloseSession(request.Bearer());
                return ApiReply.Json(new { access_token = Book.OpenSession(account), expires_in = 2600 });
            }
            if (request.Path == "/api/Wallet/GetWalletAmount")
            {
                return ApiReply.Text(Money(account.Balance));
            }
            if (request.Path.StartsWith("/api/Bet/UserGameInfo/"))
            {
                return ApiReply.Json(new { UserReturnPoint = 0, UserName = account.Name });
            }
            if (request.Path.StartsWith("/api/Bet/GameInfo/"))
            {
                // No play carries a discount, so every play pays the floor odds.
                return ApiReply.Json(new { FloorOdds = (int)Plays.PrizeGroup, BetTypeInfos = new Dictionary<string, object>() });
            }
            if (request.Path == "/api/Bet/GetBetVerification")
            {
                return ApiReply.Json(new { uid = Guid.NewGuid().ToString() });
            }
            if (request.Path == "/api/Bet/Confirm" || request.Path == "/vr/v/api/Bet/Confirm")
            {
                return Confirm(request, account);
            }
            if (request.Path.StartsWith("/Home/VR"))
            {
                string url = string.Format("{0}/vr/Account/LoginValidate?t={1}", request.Line, request.Bearer());
                return ApiReply.Html(string.Format("<html><body><iframe src=\"/Home/Go?url={0}\"></iframe></body></html>", url));
            }
            return null;
        }

        private ApiReply Login(ApiRequest request)
        {
            JObject json = request.Json();
            Account account = Book.Login(ToText(json["LoginId"]), ToText(json["Password"]));
            if (account == null)
            {
                return ApiReply.Json(new { Result = 6 });
            }
            return ApiReply.Json(new { Result = 0, access_token = Book.OpenSession(account), expires_in = 2600 });
        }

        private ApiReply Confirm(ApiRequest request, Account account)
        {
            JObject json = request.Json();
            List<BetRecord> plays = new List<BetRecord>();
            foreach (JToken play in json["Plays"] as JArray ?? new JArray())
            {
                string numbers = ToText(play["Numbers"]);
                int multiple = ToInt(play["Multiple"]);
                plays.Add(new BetRecord
                {
                    PlayId = ToText(play["PlayMethodID"]),
                    Numbers = numbers,
                    Multiple = multiple,
                    Stake = ToDecimal(play["UnitMoney"]) * multiple * Plays.CountBets(numbers)
                });
            }
            string error = Book.PlaceBet(account, ToText(json["LotteryID"]), ToText(json["IssueCode"]), plays);
            if (error != null)
            {
                return ApiReply.Json(new { Success = false, ErrorMessage = error });
            }
            return ApiReply.Json(new { Success = true, ErrorMessage = (string)null, Data = Guid.NewGuid().ToString("N") });
        }
    }
}

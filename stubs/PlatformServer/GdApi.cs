// Stand-in for the betting platforms' web APIs: the GD family (KeyLookupPlatformBase,
// TestAwareKeyPlatform). OAuth-style /Token form login with a refresh token, Bearer token after;
// a wrong password is answered {"error":"invalid_password"}, which the class shows as 帐号密码输入错误.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class GdApi : PlatformApi
    {
        // The lottery categories of the award data: 时时彩, 11选5, 快三, PK10, 币安.
        private static readonly int[] Categories = { 1, 2, 4, 5, 85 };

        public GdApi(AccountBook book) : base(book)
        {
        }

        public override ApiReply Handle(ApiRequest request)
        {
            switch (request.Path)
            {
                case "/auth":
                    return ApiReply.Html("<html><head><title>会员登录</title></head><body></body></html>");
                case "/Token":
                    return Token(request.Form());
                case "/Account/LogOff":
                    Book.CloseSession(request.Bearer());
                    return ApiReply.Html("<html><head><title>会员登录</title></head><body></body></html>");
            }
            Account account = Book.GetSession(request.Bearer());
            if (account == null)
            {
                return ApiReply.Json(new { ErrorMessageCode = 401, ErrorMessage = "登录已失效，请重新登录" }, 401);
            }
            switch (request.Path)
            {
                case "/Home/GetWalletAmount":
                    return ApiReply.Text(Money(account.Balance));
                case "/AwardDetail/GetAllAwardData":
                    return ApiReply.Json(new
                    {
                        AwardData = new
                        {
                            lotteryAwardDetail = Categories.Select(t => new { CategoryID = t, ReturnPoint = 0, PrizeDiscount = 0, CategoryFloorOdds = (int)Plays.PrizeGroup, BetTypes = new Dictionary<string, object>() })
                        }
                    });
                case "/Bet/Confirm":
                    return Confirm(request, account);
            }
            if (request.Path.StartsWith("/Home/VR"))
            {
                // The class then validates at the VR host it names itself.
                return ApiReply.Html(string.Format("<html><body><iframe src=\"https://gd.vrbetapi.com/Account/LoginValidate?version=1.0&id=GD&data={0}\"></iframe></body></html>", request.Bearer()));
            }
            return null;
        }

        private ApiReply Token(NameValueCollection form)
        {
            Account account;
            string refreshToken;
            if (form["grant_type"] == "refresh_token")
            {
                refreshToken = form["refresh_token"];
                account = Book.GetRefreshAccount(refreshToken);
                if (account == null)
                {
                    return ApiReply.Json(new { error = "invalid_grant", error_description = "刷新令牌无效" }, 400);
                }
            }
            else
            {
                account = Book.Login(form["username"], form["Password"]);
                if (account == null)
                {
                    return ApiReply.Json(new { error = "invalid_password", error_description = "帐号或密码错误" }, 400);
                }
                refreshToken = Book.OpenRefreshToken(account);
            }
            return ApiReply.Json(new { access_token = Book.OpenSession(account), token_type = "bearer", expires_in = 2600, refresh_token = refreshToken });
        }

        private ApiReply Confirm(ApiRequest request, Account account)
        {
            JObject json = request.Json();
            List<BetRecord> plays = new List<BetRecord>();
            foreach (JToken play in json["Plays"] as JArray ?? new JArray())
            {
                // TotalCost is the money of one bet and BetCount the multiple.
                string numbers = ToText(play["OrderValue"]);
                int multiple = ToInt(play["BetCount"]);
                plays.Add(new BetRecord
                {
                    PlayId = ToText(play["PlayMethodID"]),
                    Numbers = numbers,
                    Multiple = multiple,
                    Stake = ToDecimal(play["TotalCost"]) * multiple * Plays.CountBets(numbers)
                });
            }
            string error = Book.PlaceBet(account, ToText(json["LotteryID"]), ToText(json["IssueCode"]), plays);
            if (error != null)
            {
                return ApiReply.Json(new { ErrorMessageCode = 1, ErrorMessage = error });
            }
            return ApiReply.Json(new { ErrorMessageCode = 0, ErrorMessage = "", OrderNo = Guid.NewGuid().ToString("N") });
        }
    }
}

// Stand-in for the betting platforms' web APIs: the request and reply of one call, the base of the
// family handlers, and the plays the stand-in platforms offer with their prizes.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class ApiRequest
    {
        private readonly HttpListenerRequest request;

        public ApiRequest(HttpListenerRequest pRequest, string pBody)
        {
            request = pRequest;
            Body = pBody ?? "";
            Method = pRequest.HttpMethod.ToUpperInvariant();
            Path = Uri.UnescapeDataString(pRequest.Url.AbsolutePath);
            Line = "http://" + pRequest.Url.Authority;
        }

        public string Method { get; }

        /// <summary> The unescaped path, e.g. "/api/Token/Login". </summary>
        public string Path { get; }

        /// <summary> "http://127.0.0.1:port" of the family that was called. </summary>
        public string Line { get; }

        public string Body { get; }

        public string Query(string name)
        {
            return request.QueryString[name] ?? "";
        }

        public string Header(string name)
        {
            return request.Headers[name] ?? "";
        }

        /// <summary> The Authorization header without its "Bearer " prefix. </summary>
        public string Bearer()
        {
            string value = Header("Authorization").Trim();
            return value.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? value.Substring(7).Trim() : value;
        }

        /// <summary> Every value of the cookie name in the Cookie headers. </summary>
        public List<string> Cookies(string name)
        {
            List<string> list = new List<string>();
            foreach (string header in request.Headers.GetValues("Cookie") ?? new string[0])
            {
                foreach (string item in header.Split(';', ','))
                {
                    int index = item.IndexOf('=');
                    if (index > 0 && item.Substring(0, index).Trim() == name)
                    {
                        list.Add(item.Substring(index + 1).Trim());
                    }
                }
            }
            return list;
        }

        /// <summary> The JSON body, or an empty object when it is none. </summary>
        public JObject Json()
        {
            try
            {
                return JObject.Parse(Body);
            }
            catch
            {
                return new JObject();
            }
        }

        public NameValueCollection Form()
        {
            return HttpUtility.ParseQueryString(Body);
        }
    }

    public class ApiReply
    {
        public int Status { get; set; } = 200;

        public string Body { get; set; } = "";

        public string ContentType { get; set; } = "application/json; charset=utf-8";

        /// <summary> "name=value" sent as Set-Cookie, or null. </summary>
        public string Cookie { get; set; }

        public static ApiReply Json(object value, int status = 200)
        {
            return new ApiReply { Status = status, Body = JsonConvert.SerializeObject(value) };
        }

        public static ApiReply Text(string text, int status = 200)
        {
            return new ApiReply { Status = status, Body = text, ContentType = "text/plain; charset=utf-8" };
        }

        public static ApiReply Html(string html, int status = 200)
        {
            return new ApiReply { Status = status, Body = html, ContentType = "text/html; charset=utf-8" };
        }
    }

    /// <summary> One family's endpoints; null for a path it does not serve. </summary>
    public abstract class PlatformApi
    {
        /// <summary> The session cookie of the families that keep the login in a cookie. </summary>
        public const string SessionCookie = "SESSIONID";

        protected PlatformApi(AccountBook book)
        {
            Book = book;
        }

        protected AccountBook Book { get; }

        public abstract ApiReply Handle(ApiRequest request);

        protected Account CookieSession(ApiRequest request)
        {
            return request.Cookies(SessionCookie).Select(Book.GetSession).FirstOrDefault(t => t != null);
        }

        protected static string Money(decimal value)
        {
            return value.ToString("0.####", CultureInfo.InvariantCulture);
        }

        protected static decimal ToDecimal(JToken token)
        {
            decimal value;
            return (token != null && decimal.TryParse(token.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out value)) ? value : 0m;
        }

        protected static int ToInt(JToken token)
        {
            return (int)Math.Round(ToDecimal(token));
        }

        protected static string ToText(JToken token)
        {
            return token == null || token.Type == JTokenType.Null ? "" : token.ToString();
        }
    }

    /// <summary>
    /// The plays the stand-in platforms list with their own prizes, by the lottery's group as
    /// Data/LotteryConfig.xml names them: the direct plays of the five-digit lotteries and 定位胆,
    /// and of PK10 定位胆, 猜冠军 and the 猜前 plays. A 2-yuan bet of a three-digit direct play wins
    /// the prize group (1950), one with a digit more or less ten times as much or a tenth; a PK10
    /// play as its chance: 1 in 10 for one place, 1 in 90 for two in order, and so on.
    /// </summary>
    public static class Plays
    {
        public const decimal PrizeGroup = 1950m;

        /// <summary> The PK10 games, by the id the shipped LotteryPlatformMapping gives (币安一分赛车); the others are five-digit ones. </summary>
        public static readonly string[] PK10Games = { "3" };

        public static readonly string[] PK10Names = { "定位胆", "猜冠军猜冠军", "猜前二复式", "猜前二单式", "猜前三复式", "猜前三单式", "猜前四复式", "猜前四单式", "猜前五复式", "猜前五单式" };

        public static readonly string[] Names =
        {
            "五星直选复式", "五星直选单式", "前三直选复式", "前三直选单式", "中三直选复式", "中三直选单式",
            "后三直选复式", "后三直选单式", "前二直选复式", "前二直选单式", "后二直选复式", "后二直选单式", "定位胆"
        };

        /// <summary> The play ids of a family, in the order of Names. </summary>
        public static Dictionary<string, string> Table(params string[] ids)
        {
            return Table(Names, ids);
        }

        /// <summary> The PK10 play ids of a family, in the order of PK10Names; null for a play it lacks. </summary>
        public static Dictionary<string, string> PK10Table(params string[] ids)
        {
            return Table(PK10Names, ids);
        }

        private static Dictionary<string, string> Table(string[] names, string[] ids)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i] != null)
                {
                    dictionary[ids[i]] = names[i];
                }
            }
            return dictionary;
        }

        /// <summary> The plays of the lottery's group. </summary>
        public static Dictionary<string, string> Of(string lotteryId, Dictionary<string, string> plays, Dictionary<string, string> pk10Plays)
        {
            return PK10Games.Contains(lotteryId) ? pk10Plays : plays;
        }

        /// <summary> The digits of a five-digit play, the first places of a PK10 play. </summary>
        public static int Digits(string playName)
        {
            if (playName.StartsWith("猜"))
            {
                return "军二三四五".IndexOf(playName[2]) + 1;
            }
            if (playName.StartsWith("五星"))
            {
                return 5;
            }
            if (playName.StartsWith("前三") || playName.StartsWith("中三") || playName.StartsWith("后三"))
            {
                return 3;
            }
            if (playName.StartsWith("前二") || playName.StartsWith("后二"))
            {
                return 2;
            }
            return 1;
        }

        /// <summary> 1 in this many bets wins. </summary>
        public static decimal Chance(string playName)
        {
            decimal value = 1m;
            for (int i = 0; i < Digits(playName); i++)
            {
                value *= playName.StartsWith("猜") ? 10m - i : 10m;
            }
            return value;
        }

        /// <summary> The prize of a 2-yuan bet. </summary>
        public static decimal Prize(string playName)
        {
            return PrizeGroup * Chance(playName) / 1000m;
        }

        /// <summary>
        /// The bets a number string holds, counted as a compound bet: the product of the sizes of
        /// the filled positions (',' between positions; numbers written together, or with ' ' between
        /// two-digit numbers).
        /// </summary>
        public static int CountBets(string numbers)
        {
            int count = 1;
            bool any = false;
            foreach (string position in (numbers ?? "").Split(','))
            {
                string text = position.Trim();
                if (text == "")
                {
                    continue;
                }
                any = true;
                count *= text.Contains(" ") ? text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length : text.Length;
            }
            return any ? count : 0;
        }
    }
}

// Stand-in for the maker's plan-sharing service: keeps what is uploaded in memory and returns it
// in the reply shapes the program parses. A reply meaning success is "True"; an error reply is
// "【错误】-" followed by the message.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace VendorServer
{
    public class ShareService
    {
        public const string Ok = "True";

        public const string ErrorPrefix = "【错误】-";

        private class PlanCache
        {
            public List<string> Values = new List<string>();
            public DateTime Expires;
            public int StateCount;
            public bool IsBetsYes;
            // A sharer's plans are numbered on across draws, as the follower's list holds them.
            public int Start;
        }

        private readonly object sync = new object();

        private readonly Random random = new Random();

        // ShareUser|LotteryID|Expect
        private readonly Dictionary<string, PlanCache> plans = new Dictionary<string, PlanCache>();

        // ShareUser|LotteryID: the plans shared over all draws
        private readonly Dictionary<string, int> planCounts = new Dictionary<string, int>();

        private readonly Dictionary<string, string> followUsers = new Dictionary<string, string>();

        private readonly Dictionary<string, string> cjEncrypt = new Dictionary<string, string>();

        // user|scheme type (lottery group or "BTFN")
        private readonly Dictionary<string, List<JObject>> schemes = new Dictionary<string, List<JObject>>();

        // user|lottery group
        private readonly Dictionary<string, JObject> schemeStates = new Dictionary<string, JObject>();

        private readonly List<JObject> fnph = new List<JObject>();

        private readonly Dictionary<string, int> ptLogins = new Dictionary<string, int>();

        public string Handle(string endpoint, string body)
        {
            JObject r = string.IsNullOrWhiteSpace(body) || !body.TrimStart().StartsWith("{") ? new JObject() : JObject.Parse(body);
            lock (sync)
            {
                switch (endpoint)
                {
                    case "getRandom":
                        return random.Next(100000, 1000000).ToString();
                    case "addSharePlanListCache":
                        return AddPlans(r);
                    case "addSharePlanState":
                        {
                            PlanCache cache = GetPlans(PlanKey(r, "SendUserID"), true);
                            cache.StateCount = (int?)r["PlanCount"] ?? 0;
                            cache.IsBetsYes = (bool?)r["IsBetsYes"] ?? false;
                            return Ok;
                        }
                    case "getSharePlanCache":
                        {
                            PlanCache cache = GetPlans(PlanKey(r, "ShareUser"), false);
                            return cache == null ? "0-False" : string.Format("{0}-{1}", cache.Start + cache.Values.Count, cache.IsBetsYes);
                        }
                    case "getFNPHSharePlan":
                        // The request names no user and no draw: the most plans a ranked user has
                        // shared, and never done, so the follower asks again till its user's come.
                        return string.Format("{0}-False", fnph.Select(t => Field(t, "UserID") + "|" + Field(t, "LotteryID")).Where(planCounts.ContainsKey).Select(t => planCounts[t]).DefaultIfEmpty(0).Max());
                    case "getAllSharePlanListCache":
                        return GetPlanList(r, false);
                    case "getAllFNPHSharePlanList":
                        if (!fnph.Exists(t => Field(t, "UserID") == Field(r, "ShareUser") && Field(t, "PTID") == Field(r, "PTID") && Field(t, "LotteryID") == Field(r, "LotteryID")))
                        {
                            return ErrorPrefix + "方案排行中没有该用户！";
                        }
                        return GetPlanList(r, true);
                    case "getFollowUser":
                        return Lookup(followUsers, Field(r, "UserID"));
                    case "updateFollowUser":
                        followUsers[Field(r, "SendUserID")] = (string)r["FollowUsers"] ?? "";
                        return Ok;
                    case "getCJEncrypt":
                        return Lookup(cjEncrypt, Field(r, "UserID"));
                    case "updateCJEncrypt":
                        cjEncrypt[Field(r, "UserID")] = (string)r["CJEncryptFollowList"] ?? "";
                        return Ok;
                    case "addShareScheme":
                        return AddScheme(r);
                    case "addShareSchemeState":
                        schemeStates[Field(r, "SendUserID") + "|" + Field(r, "GroupString")] = r;
                        return Ok;
                    case "delShareSchemeRow":
                        {
                            string user = Field(r, "SendUserID");
                            schemes.Remove(user + "|" + Field(r, "GroupString"));
                            schemes.Remove(user + "|BTFN");
                            schemeStates.Remove(user + "|" + Field(r, "GroupString"));
                            return Ok;
                        }
                    case "getShareSchemeCount":
                        {
                            string user = Field(r, "ShareUser"), group = Field(r, "GroupString");
                            int groupCount = Schemes(user, group).Count, btfnCount = Schemes(user, "BTFN").Count;
                            if (groupCount + btfnCount == 0)
                            {
                                return ErrorPrefix + "上级没有共享方案！";
                            }
                            return string.Format("{0}-{1};BTFN-{2}", group, groupCount, btfnCount);
                        }
                    case "getShareSchemeList":
                        {
                            List<JObject> list = Schemes(Field(r, "ShareUser"), Field(r, "SchemeType"));
                            int index = (int?)r["Index"] ?? -1;
                            if (index < 0 || index >= list.Count)
                            {
                                return ErrorPrefix + "共享方案不存在！";
                            }
                            JObject s = list[index];
                            return new XElement("Scheme", new XElement("Item",
                                new XElement("FNName", (string)s["FNName"]), new XElement("CHType", (string)s["CHType"]),
                                new XElement("Play", (string)s["Play"]), new XElement("Value", (string)s["Value"]))).ToString(SaveOptions.DisableFormatting);
                        }
                    case "addFNPH":
                        fnph.RemoveAll(t => Field(t, "UserID") == Field(r, "UserID") && Field(t, "PTName") == Field(r, "PTName") && Field(t, "LotteryID") == Field(r, "LotteryID"));
                        fnph.Add(r);
                        return Ok;
                    case "getFNPHList":
                        return new XElement("FNPH", fnph.Where(t => Field(t, "LotteryID") == Field(r, "LotteryID")).Select(t =>
                            new XElement("Item", t.Properties().Where(p => p.Name != "Password" && p.Name != "UserList").Select(p => new XElement(p.Name, (string)p.Value))))).ToString(SaveOptions.DisableFormatting);
                    case "getPTLoginCount":
                        return new XElement("PTLoginCount", ptLogins.Select(t =>
                            new XElement("Item", new XElement("PTName", t.Key), new XElement("LoginCount", t.Value)))).ToString(SaveOptions.DisableFormatting);
                    case "updatePTLoginCount":
                        {
                            string pt = Field(r, "PTName");
                            ptLogins[pt] = (ptLogins.ContainsKey(pt) ? ptLogins[pt] : 0) + 1;
                            return Ok;
                        }
                    case "getLotteryLoginCount":
                        // Counted from the ranking uploads: the users seen on each lottery of the platform.
                        return new XElement("LotteryLoginCount", fnph.Where(t => Field(t, "PTName") == Field(r, "PTName")).GroupBy(t => Field(t, "LotteryName")).Select(g =>
                            new XElement("Item", new XElement("Lottery", g.Key), new XElement("LoginCount", g.Select(t => Field(t, "UserID")).Distinct().Count())))).ToString(SaveOptions.DisableFormatting);
                    default:
                        return ErrorPrefix + "未知的请求：" + endpoint;
                }
            }
        }

        private string AddPlans(JObject r)
        {
            PlanCache cache = GetPlans(PlanKey(r, "SendUserID"), true);
            // Each plan is "FNCHType=..#FNPlay=..#Value=<plan data>", the plans joined with '$'.
            foreach (string entry in ((string)r["PlanList"] ?? "").Split(new[] { '$' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int index = entry.IndexOf("#Value=");
                cache.Values.Add(index < 0 ? entry : entry.Substring(index + "#Value=".Length));
            }
            planCounts[UserLottery(PlanKey(r, "SendUserID"))] = cache.Start + cache.Values.Count;
            cache.Expires = DateTime.Now.AddSeconds((int?)r["CacheTime"] ?? 360);
            return Ok;
        }

        // A ranked user's plans not shared yet for the draw give an empty list.
        private string GetPlanList(JObject r, bool rank)
        {
            PlanCache cache = GetPlans(PlanKey(r, "ShareUser"), false);
            List<XElement> items = new List<XElement>();
            foreach (string text in Field(r, "IndexList").Split(','))
            {
                int index;
                if (cache != null && int.TryParse(text, out index) && index >= cache.Start && index < cache.Start + cache.Values.Count)
                {
                    items.Add(new XElement("Item", new XElement("Index", index), new XElement("Value", cache.Values[index - cache.Start])));
                }
            }
            if (items.Count == 0 && !rank)
            {
                return ErrorPrefix + "共享计划不存在！";
            }
            return new XElement("Plan", items).ToString(SaveOptions.DisableFormatting);
        }

        private string AddScheme(JObject r)
        {
            string key = Field(r, "SendUserID") + "|" + Field(r, "SchemeType");
            if (!schemes.ContainsKey(key))
            {
                schemes[key] = new List<JObject>();
            }
            schemes[key].RemoveAll(t => (string)t["FNName"] == (string)r["FNName"]);
            schemes[key].Add(r);
            return Ok;
        }

        private List<JObject> Schemes(string user, string type)
        {
            List<JObject> list;
            return schemes.TryGetValue(user + "|" + type, out list) ? list : new List<JObject>();
        }

        private PlanCache GetPlans(string key, bool create)
        {
            PlanCache cache;
            if (plans.TryGetValue(key, out cache) && cache.Expires < DateTime.Now)
            {
                plans.Remove(key);
                cache = null;
            }
            if (cache == null && create)
            {
                int start;
                planCounts.TryGetValue(UserLottery(key), out start);
                cache = new PlanCache { Expires = DateTime.Now.AddMinutes(10), Start = start };
                plans[key] = cache;
            }
            return cache;
        }

        private static string PlanKey(JObject r, string userField)
        {
            return Field(r, userField) + "|" + Field(r, "LotteryID") + "|" + Field(r, "Expect");
        }

        private static string UserLottery(string planKey)
        {
            return planKey.Substring(0, planKey.LastIndexOf('|'));
        }

        private static string Lookup(Dictionary<string, string> dic, string key)
        {
            string value;
            return dic.TryGetValue(key, out value) ? value : "";
        }

        // Identity fields; the rank requests send them URL-encoded.
        private static string Field(JObject r, string name)
        {
            return HttpUtility.UrlDecode((string)r[name] ?? "");
        }
    }
}

/*
 * Wraps the calls this client makes to a plan-sharing web service: publishing the user's plans and
 * schemes, fetching plans shared by another user, managing follow users, and reporting or reading
 * login counts. Each method builds a request object, sends it through HttpHelper.GetShareResponse
 * to ServiceBaseUrl (or, for some bet types, to a URL stored on the bet), with RequestReferer as
 * the referer, and then reads the plain-text reply. Write calls judge the reply with
 * HelperUtils.IsShareSuccess. Read calls parse '-' or ';' separated text or XML. A reply that
 * contains the fixed error prefix has the prefix removed and is passed back as the error message.
 * Every method catches all exceptions and returns its default value (false, an empty string or an
 * empty dictionary) in place of throwing.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml;
using IntelligentPlanning;

/// <summary>
/// All members are static, so the only shared state is the two public fields below plus the
/// AppState and AppInfo values that each request reads when it is built.
/// </summary>
internal class FollowPlanHelper
{
  /// <summary>
  /// Sent as the referer argument on every request. It is public and writable, so a reassignment
  /// affects all later calls.
  /// </summary>
  public static string RequestReferer;
  /// <summary>
  /// Base address to which each endpoint name is appended, as in "{base}/getRandom". Some bet types
  /// in TryGetSharePlanCache and TryLoadSharePlanList replace it with the bet's own server URL.
  /// </summary>
  public static string ServiceBaseUrl;

  /// <summary>
  /// Runs once before the first use of the class. AppState must be able to supply both values by
  /// then; if either getter throws, the type fails to initialise and every later call throws
  /// TypeInitializationException.
  /// </summary>
  static FollowPlanHelper()
  {
    FollowPlanHelper.RequestReferer = AppState.GetShareReferer();
    FollowPlanHelper.ServiceBaseUrl = AppState.GetShareUrl();
  }

  /// <summary>
  /// Plain GET with an empty body and a fixed 5000 timeout. It does not catch exceptions, unlike
  /// the other methods here.
  /// </summary>
  public static string GetRandomValue()
  {
    string response = string.Empty;
    IntelligentPlanning.HttpHelper.GetShareResponse(ref response, string.Format("{0}/getRandom", FollowPlanHelper.ServiceBaseUrl), "GET", string.Empty, FollowPlanHelper.RequestReferer, 5000);
    // Any reply that HelperUtils.IsNumber rejects, including an empty one, becomes "0".
    return HelperUtils.IsNumber(response) ? response : "0";
  }

  /// <summary>
  /// Posts the plans for one lottery and expect, possibly in several requests. Each request carries
  /// the plans from the current start index up to the end of the list, or up to the first plan that
  /// throws while being formatted. That plan is skipped and the next request starts after it. With
  /// five plans where plan 2 throws, the first request sends plans 0 and 1, num becomes 3, and the
  /// second request sends plans 3 and 4. Returns false as soon as one request fails. An empty list
  /// still sends one request with an empty payload.
  /// </summary>
  public static bool UploadSharePlanList(IntelligentPlanning.ConfigurationStatus.AutoBets autoBets, List<IntelligentPlanning.ConfigurationStatus.SCPlan> planList, ref string errorMessage)
  {
    bool flag = false;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/addSharePlanListCache", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      int num = 0;
      do
      {
        List<string> list = new List<string>();
        int index = num;
        for (int i = index; i < planList.Count; ++i)
        {
          try
          {
            IntelligentPlanning.ConfigurationStatus.SCPlan scPlan = planList[i];
            // Inside each entry the '&' separators become '#', and so does any '&' already in
            // SharePlanListData. The entries are then joined with '$' for the request.
            string planData = string.Format("FNCHType={0}&FNPlay={1}&Value={2}", scPlan.FNCHType, scPlan.Play, scPlan.SharePlanListData).Replace("&", "#");
            list.Add(planData);
            ++num;
          }
          catch
          {
            // The failing plan is counted as consumed so that the next request starts past it.
            // Without this the do loop would retry the same plan forever.
            ++num;
            break;
          }
        }
        // The dictionary lookup is repeated on every request. A missing LotteryID throws and falls
        // to the outer catch, which returns whatever flag holds at that moment, so it can be true
        // if an earlier request succeeded.
        IntelligentPlanning.ConfigurationStatus.LotteryConfig lottery = AppState.Config.LotteryDic[autoBets.LotteryID];
        // Cache time sent to the server: for a GetInterval of 10 it is 10 * 60 + 60 = 660.
        int pCacheTime = lottery.GetInterval * 60 + 60;
        IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new AddSharePlanListRequest<string, string, string, string, string, string, string, int>(AppState.AccountData.SendUserID, AppState.AccountData.AppName, AppState.CurrentPT.PTID, autoBets.LotteryID, autoBets.Expect, HelperUtils.JoinList(list, "$"), userList, pCacheTime), sendUrl, AppState.DefaultTimeout);
        flag = HelperUtils.IsShareSuccess(response);
        // The error text is kept even when the flag is true, so a caller should look at the return
        // value first.
        if (response.Contains("【错误】-"))
          errorMessage = response.Replace("【错误】-", "");
        if (flag)
        {
          // Marks addShare on every index from the request's start to num - 1, which includes a
          // plan that was skipped at the end of that range.
          for (int i = index; i < num; ++i)
          {
            planList[i].addShare = true;
          }
        }
      }
      while (flag && num != planList.Count);
      return flag;
    }
    catch
    {
      return flag;
    }
  }

  /// <summary>
  /// Reports the share state and enabled flag for the bet's lottery and expect, and identifies the
  /// sharer by the encoded share code. The result is the IsShareSuccess verdict on the reply.
  /// </summary>
  public static bool UpdateSharePlanState(IntelligentPlanning.ConfigurationStatus.AutoBets autoBets, int state, bool enabled)
  {
    bool flag = false;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/addSharePlanState", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new AddSharePlanStateRequest<string, string, string, string, string, string, int, bool, string>(AppState.AccountData.SendUserID, AppState.AccountData.AppName, IntelligentPlanning.ConfigurationStatus.ShareBets.GetEncodeShareCode(string.Empty), AppState.CurrentPT.PTID, autoBets.LotteryID, autoBets.Expect, state, enabled, userList), sendUrl, AppState.DefaultTimeout);
      flag = HelperUtils.IsShareSuccess(response);
      return flag;
    }
    catch
    {
      return flag;
    }
  }

  /// <summary>
  /// Asks how many shared plans exist for the bet's current expect. FollowBets uses the normal
  /// service. BetsType const_3 and const_4 use the FNPH endpoint. Any other type sends nothing, so
  /// the reply stays empty and the method returns false.
  /// </summary>
  public static bool TryGetSharePlanCache(IntelligentPlanning.ConfigurationStatus.AutoBets autoBets, ref int planCount, ref string errorMessage)
  {
    bool flag = false;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string response = string.Empty;
      if (autoBets.ShareBetsInfo.BetsTypeInfo == IntelligentPlanning.ConfigurationStatus.BetsType.FollowBets)
      {
        string url = string.Format("{0}/getSharePlanCache", FollowPlanHelper.ServiceBaseUrl);
        GetSharePlanCacheRequest<string, string, string, string, string, string, string, string> request = new GetSharePlanCacheRequest<string, string, string, string, string, string, string, string>(autoBets.ShareBetsInfo.ShareUser, AppState.AccountData.AppName, autoBets.ShareBetsInfo.ShareCode, AppState.CurrentPT.PTID, autoBets.LotteryID, autoBets.Expect, AppState.AccountData.SendUserID, userList);
        IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", request, sendUrl, AppState.DefaultTimeout);
      }
      else if (autoBets.ShareBetsInfo.BetsTypeInfo == IntelligentPlanning.ConfigurationStatus.BetsType.const_3 || autoBets.ShareBetsInfo.BetsTypeInfo == IntelligentPlanning.ConfigurationStatus.BetsType.const_4)
      {
        string baseUrl = FollowPlanHelper.ServiceBaseUrl;
        // For const_4 the request goes to the bet's FNDSServerSqlUrl and not to the service base
        // URL.
        if (autoBets.ShareBetsInfo.BetsTypeInfo == IntelligentPlanning.ConfigurationStatus.BetsType.const_4)
          baseUrl = autoBets.ShareBetsInfo.FNDSServerSqlUrl;
        string url = string.Format("{0}/getFNPHSharePlan", baseUrl);
        // Unlike the FollowBets request, this one carries no user, lottery or expect fields.
        IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new GetFNPHSharePlanRequest(), sendUrl, AppState.DefaultTimeout);
      }
      if (response != "")
      {
        if (response.Contains("【错误】-"))
        {
          errorMessage = response.Replace("【错误】-", "");
          return flag;
        }
        // The reply is expected as "count-boolean". For "12-True", planCount becomes 12 and
        // FollowYes becomes true. planCount is assigned before the boolean is parsed. If the
        // second part is not "True" or "False", Convert.ToBoolean throws, and the method returns
        // false with planCount already changed.
        string[] parts = response.Split('-');
        planCount = Convert.ToInt32(parts[0]);
        autoBets.ShareBetsInfo.FollowYes = Convert.ToBoolean(parts[1]);
        flag = true;
        return flag;
      }
      return flag;
    }
    catch
    {
      return flag;
    }
  }

  /// <summary>
  /// Downloads the shared plans for the requested plan indices and appends them to planList. The
  /// list is not cleared first. Indices that fail are recorded in FollowErrorIndexList, and indices
  /// that load are removed from it, so that list tracks which indices still need a retry.
  /// </summary>
  public static bool TryLoadSharePlanList(IntelligentPlanning.ConfigurationStatus.AutoBets autoBets, List<int> pIndexList, ref List<IntelligentPlanning.ConfigurationStatus.SCPlan> planList)
  {
    bool loaded = false;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string response = string.Empty;
      // The indices travel as one comma-joined string: [1, 4, 7] becomes "1,4,7".
      string str = HelperUtils.JoinInts(pIndexList, ",");
      if (autoBets.ShareBetsInfo.BetsTypeInfo == IntelligentPlanning.ConfigurationStatus.BetsType.FollowBets)
      {
        string url = string.Format("{0}/getAllSharePlanListCache", FollowPlanHelper.ServiceBaseUrl);
        GetAllSharePlanListRequest<string, string, string, string, string, string, string> request = new GetAllSharePlanListRequest<string, string, string, string, string, string, string>(autoBets.ShareBetsInfo.ShareUser, AppState.AccountData.AppName, str, AppState.CurrentPT.PTID, autoBets.LotteryID, autoBets.Expect, userList);
        IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", request, sendUrl, AppState.DefaultTimeout);
      }
      else if (autoBets.ShareBetsInfo.BetsTypeInfo == IntelligentPlanning.ConfigurationStatus.BetsType.const_3 || autoBets.ShareBetsInfo.BetsTypeInfo == IntelligentPlanning.ConfigurationStatus.BetsType.const_4)
      {
        string baseUrl = FollowPlanHelper.ServiceBaseUrl;
        if (autoBets.ShareBetsInfo.BetsTypeInfo == IntelligentPlanning.ConfigurationStatus.BetsType.const_4)
          baseUrl = autoBets.ShareBetsInfo.FNDSServerSqlUrl;
        string url = string.Format("{0}/getAllFNPHSharePlanList", baseUrl);
        // On this path each field is URL-encoded before sending, except userList. The FollowBets
        // path above sends the same kinds of fields unencoded.
        GetAllSharePlanListRequest<string, string, string, string, string, string, string> request = new GetAllSharePlanListRequest<string, string, string, string, string, string, string>(HttpUtility.UrlEncode(autoBets.ShareBetsInfo.FNPHUser), HttpUtility.UrlEncode(autoBets.ShareBetsInfo.FNPHAppName), HttpUtility.UrlEncode(str), HttpUtility.UrlEncode(autoBets.ShareBetsInfo.FNPHPTID), HttpUtility.UrlEncode(autoBets.ShareBetsInfo.FNPHLotteryID), HttpUtility.UrlEncode(autoBets.Expect), userList);
        IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", request, sendUrl, AppState.DefaultTimeout);
      }
      // An empty reply or an error reply sets the same hint on both the bet and its share info. It
      // adds each requested index to the error list at most once.
      if (response == "" || response.Contains("【错误】-"))
      {
        autoBets.ErrorState = autoBets.ShareBetsInfo.FollowErrorHint = string.Format("{0}期发现没有成功获取的共享计划！", autoBets.Expect);
        foreach (int pIndex in pIndexList)
        {
          if (!autoBets.ShareBetsInfo.FollowErrorIndexList.Contains(pIndex))
            autoBets.ShareBetsInfo.FollowErrorIndexList.Add(pIndex);
        }
        return loaded;
      }
      XmlDocument xmlDocument = new XmlDocument();
      // With no resolver, LoadXml does not fetch any external DTDs or entities that the reply
      // refers to.
      xmlDocument.XmlResolver = null;
      xmlDocument.LoadXml(response);
      XmlNodeList xmlNodeList = xmlDocument.SelectNodes("Plan/Item");
      for (int index = 0; index < xmlNodeList.Count; ++index)
      {
        XmlNode xmlNode = xmlNodeList[index];
        IntelligentPlanning.ConfigurationStatus.SCPlan scPlan = new IntelligentPlanning.ConfigurationStatus.SCPlan();
        // FNName and CurrentExpect are read from the plan only after SharePlanListData is
        // assigned. A Value node that is missing throws, and the method returns false. Plans added
        // before that point stay in planList, and the error index list is left untouched.
        scPlan.SharePlanListData = xmlNode.SelectSingleNode("Value").InnerText;
        // Only plans fetched on the FollowBets path get IsViewFNEncrypt set.
        if (autoBets.ShareBetsInfo.BetsTypeInfo == IntelligentPlanning.ConfigurationStatus.BetsType.FollowBets)
          scPlan.IsViewFNEncrypt = true;
        IntelligentPlanning.ConfigurationStatus.BetsScheme betsScheme = new IntelligentPlanning.ConfigurationStatus.BetsScheme();
        // Every loaded plan gets a new, empty scheme keyed by its FNName. A second plan with the
        // same FNName replaces the first one's entry in BetsSchemeDic, although each plan keeps
        // its own SchemeInfo object.
        autoBets.BetsSchemeDic[scPlan.FNName] = betsScheme;
        scPlan.SchemeInfo = betsScheme;
        // The expect ID is copied only when the plan's expect matches the one the open data feed
        // currently reports. Otherwise CurrentExpectId keeps its default.
        if (scPlan.CurrentExpect.Equals(AppState.ThreadHolder.OpenDataFeed.CurrentPT.Expect))
          scPlan.CurrentExpectId = AppState.ThreadHolder.OpenDataFeed.CurrentPT.ExpectID;
        planList.Add(scPlan);
      }
      // Runs only after every item has parsed, so a partial failure never clears an index from the
      // error list.
      foreach (int pIndex in pIndexList)
      {
        if (autoBets.ShareBetsInfo.FollowErrorIndexList.Contains(pIndex))
          autoBets.ShareBetsInfo.FollowErrorIndexList.Remove(pIndex);
      }
      loaded = true;
      return loaded;
    }
    catch
    {
      return loaded;
    }
  }

  /// <summary>
  /// Returns the service's raw reply for the logged-in user. A failure returns an empty string. An
  /// error-prefixed reply is returned as it is, because no check is made for the prefix.
  /// </summary>
  public static string GetCurrentFollowUser()
  {
    string result = string.Empty;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/getFollowUser", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new GetFollowUserRequest<string, string, string, string>(HttpUtility.UrlEncode(AppState.AccountData.SendUserID), HttpUtility.UrlEncode(AppState.AccountData.AppName), IntelligentPlanning.AppInfo.Biaoshi, userList), sendUrl, AppState.DefaultTimeout);
      if (!string.IsNullOrEmpty(response))
        result = response;
    }
    catch
    {
    }
    return result;
  }

  /// <summary>
  /// Same endpoint and request as GetCurrentFollowUser, but for the given userid, which is
  /// URL-encoded.
  /// </summary>
  public static string GetFollowUserList(string userid)
  {
    string result = string.Empty;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/getFollowUser", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new GetFollowUserRequest<string, string, string, string>(HttpUtility.UrlEncode(userid), HttpUtility.UrlEncode(AppState.AccountData.AppName), IntelligentPlanning.AppInfo.Biaoshi, userList), sendUrl, AppState.DefaultTimeout);
      if (!string.IsNullOrEmpty(response))
        result = response;
    }
    catch
    {
    }
    return result;
  }

  /// <summary>
  /// Sends followUsers unchanged as the new follow-user value for the logged-in account.
  /// </summary>
  public static bool UpdateFollowUser(string followUsers)
  {
    bool flag = false;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/updateFollowUser", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new UpdateFollowUserRequest<string, string, string, string, string>(AppState.AccountData.SendUserID, AppState.AccountData.AppName, followUsers, IntelligentPlanning.AppInfo.Biaoshi, userList), sendUrl, AppState.DefaultTimeout);
      flag = HelperUtils.IsShareSuccess(response);
      return flag;
    }
    catch
    {
      return flag;
    }
  }

  /// <summary>
  /// An empty or null userId falls back to the logged-in SendUserID. This request sends no
  /// userList. The raw reply, including any error prefix, becomes the result.
  /// </summary>
  public static string GetCJEncrypt(string userId = "")
  {
    string result = string.Empty;
    try
    {
      if (string.IsNullOrEmpty(userId))
        userId = AppState.AccountData.SendUserID;
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/getCJEncrypt", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new GetCJEncryptRequest<string, string, string>(userId, AppState.AccountData.AppName, IntelligentPlanning.AppInfo.Biaoshi), sendUrl, AppState.DefaultTimeout);
      result = response;
    }
    catch
    {
    }
    return result;
  }

  /// <summary>
  /// Sends cjEncryptFollowList unchanged and reports success through IsShareSuccess.
  /// </summary>
  public static bool UpdateCJEncrypt(string cjEncryptFollowList)
  {
    bool flag = false;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/updateCJEncrypt", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      // This request identifies the account by AccountData.ID, while most other calls use
      // SendUserID.
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new UpdateCJEncryptRequest<string, string, string, string, string>(AppState.AccountData.ID, AppState.AccountData.AppName, IntelligentPlanning.AppInfo.Biaoshi, cjEncryptFollowList, userList), sendUrl, AppState.DefaultTimeout);
      flag = HelperUtils.IsShareSuccess(response);
      return flag;
    }
    catch
    {
      return flag;
    }
  }

  /// <summary>
  /// Publishes one scheme built from the five strings the caller passes, tagged with the current
  /// platform ID.
  /// </summary>
  public static bool AddShareScheme(string schemeType, string fnName, string chType, string play, string value)
  {
    bool flag = false;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/addShareScheme", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new AddShareSchemeRequest<string, string, string, string, string, string, string, string, string>(AppState.AccountData.SendUserID, AppState.AccountData.AppName, AppState.CurrentPT.PTID, schemeType, fnName, chType, play, value, userList), sendUrl, AppState.DefaultTimeout);
      flag = HelperUtils.IsShareSuccess(response);
      return flag;
    }
    catch
    {
      return flag;
    }
  }

  /// <summary>
  /// Sends the two integers together with the encoded share code and the current lottery's
  /// GroupString.
  /// </summary>
  public static bool AddShareSchemeState(int firstValue, int secondValue)
  {
    bool flag = false;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/addShareSchemeState", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new AddShareSchemeStateRequest<string, string, string, string, string, int, int, string>(AppState.AccountData.SendUserID, AppState.AccountData.AppName, IntelligentPlanning.ConfigurationStatus.ShareBets.GetEncodeShareCode(string.Empty), AppState.CurrentPT.PTID, AppState.Config.Lottery.GroupString, firstValue, secondValue, userList), sendUrl, AppState.DefaultTimeout);
      flag = HelperUtils.IsShareSuccess(response);
      return flag;
    }
    catch
    {
      return flag;
    }
  }

  /// <summary>
  /// Success here only means the reply was non-empty. Any non-empty reply, an error-prefixed one
  /// included, returns true.
  /// </summary>
  public static bool DeleteShareSchemeRow()
  {
    bool flag = false;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/delShareSchemeRow", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new DeleteShareSchemeRowRequest<string, string, string, string, string>(AppState.AccountData.SendUserID, AppState.AccountData.AppName, AppState.Config.Lottery.GroupString, IntelligentPlanning.AppInfo.Biaoshi, userList), sendUrl, AppState.DefaultTimeout);
      flag = response != "";
      return flag;
    }
    catch
    {
      return flag;
    }
  }

  /// <summary>
  /// Reads scheme counts shared by userId. The reply is a ';' separated list of "name-count" pairs.
  /// With GroupString "G", the reply "G-3;BTFN-2" sets groupCount to 3 and btfnCount to 2. Names
  /// matching neither are ignored, and a count whose name is absent keeps the caller's value.
  /// </summary>
  public static bool TryGetShareSchemeCount(string userId, string shareCode, ref string errorMessage, ref int groupCount, ref int btfnCount)
  {
    bool flag = false;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/getShareSchemeCount", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new GetShareSchemeCountRequest<string, string, string, string, string, string, string>(userId, AppState.AccountData.AppName, shareCode, AppState.CurrentPT.PTID, AppState.Config.Lottery.GroupString, AppState.AccountData.SendUserID, userList), sendUrl, AppState.DefaultTimeout);
      if (response != "")
      {
        if (response.Contains("【错误】-"))
        {
          errorMessage = response.Replace("【错误】-", "");
        }
        else
        {
          foreach (string str in response.Split(';'))
          {
            // A segment without '-', such as the empty one left by a trailing ';', makes parts[1]
            // throw. The method then returns false, but counts set by earlier segments remain.
            string[] parts = str.Split('-');
            string groupName = parts[0];
            int count = Convert.ToInt32(parts[1]);
            if (groupName == AppState.Config.Lottery.GroupString)
              groupCount = count;
            else if (groupName == "BTFN")
              btfnCount = count;
          }
          flag = true;
        }
      }
    }
    catch
    {
    }
    // The fallback message applies only when errorMessage is exactly empty. A caller passing null
    // or earlier text keeps that value.
    if (!flag && errorMessage == "")
      errorMessage = "没有获取到上级共享的方案个数！";
    return flag;
  }

  /// <summary>
  /// Downloads one scheme list of schemeType shared by userId, passing index straight through to
  /// the service. On success the raw reply is handed back in schemeList.
  /// </summary>
  public static bool TryGetShareSchemeList(string schemeType, string userId, int index, ref string errorMessage, ref string schemeList)
  {
    bool flag = false;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/getShareSchemeList", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new GetShareSchemeListRequest<string, string, int, string, string, string>(userId, AppState.AccountData.AppName, index, AppState.CurrentPT.PTID, schemeType, userList), sendUrl, AppState.DefaultTimeout);
      if (response != "")
      {
        if (response.Contains("【错误】-"))
        {
          errorMessage = response.Replace("【错误】-", "");
        }
        else
        {
          schemeList = response;
          flag = true;
        }
      }
    }
    catch
    {
    }
    if (!flag && errorMessage == "")
      errorMessage = "下载上级共享的方案失败！";
    return flag;
  }

  /// <summary>
  /// Posts all eighteen FNPH fields as given, the password included, plus the current platform's
  /// FNPH extra type and the user list.
  /// </summary>
  public static bool AddFNPH(IntelligentPlanning.ConfigurationStatus.FNPH fnph)
  {
    bool flag = false;
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/addFNPH", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new AddFNPHRequest<string, string, string, string, string, string, string, string, string, string, string, string, string, string, string, string, string, string, string, string>(fnph.AppName, fnph.PTName, fnph.UserID, fnph.PTID, fnph.Password, fnph.LotteryName, fnph.LotteryID, fnph.LastExpect, fnph.FNCountRange, fnph.BetsMoneyRange, fnph.BetsGain, fnph.BetsMoney, fnph.YLStopMoney, fnph.KSStopMoney, fnph.MaxLZ, fnph.MaxLG, fnph.BetsCount, fnph.ZQL, AppState.CurrentPT.GetFNPHExtraType(), userList), sendUrl, AppState.DefaultTimeout);
      flag = HelperUtils.IsShareSuccess(response);
      return flag;
    }
    catch
    {
      return flag;
    }
  }

  /// <summary>
  /// Requests the FNPH list for the current platform and lottery. It sends the account's ID, PTID
  /// and PW along with the extra flags. On success the raw reply is handed back in fnphList.
  /// </summary>
  public static bool TryGetFNPHList(ref string errorMessage, ref string fnphList, string extra)
  {
    bool flag = false;
    try
    {
      string pFNPHExtraType = AppState.CurrentPT.GetFNPHExtraType();
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/getFNPHList", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new GetFNPHListRequest<string, string, string, bool, string, string, string, string, string, string>(AppState.AccountData.AppName, AppState.CurrentPT.PTID, AppState.Config.Lottery.ID, AppState.AccountData.Configuration.FNPHExtra, pFNPHExtraType, extra, AppState.AccountData.ID, AppState.AccountData.PTID, AppState.AccountData.PW, userList), sendUrl, AppState.DefaultTimeout);
      if (response != "")
      {
        if (response.Contains("【错误】-"))
        {
          errorMessage = response.Replace("【错误】-", "");
        }
        else
        {
          fnphList = response;
          flag = true;
        }
      }
    }
    catch
    {
    }
    // Same fallback rule as TryGetShareSchemeCount: it is applied only when no error text has been
    // set.
    if (!flag && errorMessage == "")
      errorMessage = "获取方案排行列表失败！";
    return flag;
  }

  /// <summary>
  /// Returns login counts per platform name, read from PTLoginCount/Item elements. An empty reply
  /// or "-1" gives an empty dictionary. A repeated PTName keeps the last count. A parse failure
  /// partway through returns the entries read so far.
  /// </summary>
  public static Dictionary<string, int> GetPTLoginCounts()
  {
    Dictionary<string, int> dictionary = new Dictionary<string, int>();
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/getPTLoginCount", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      GetPTLoginCountRequest<string, string> request = new GetPTLoginCountRequest<string, string>(AppState.AccountData.AppName, userList);
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", request, sendUrl, AppState.DefaultTimeout);
      if (response == "" || response == "-1")
        return dictionary;
      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.XmlResolver = null;
      xmlDocument.LoadXml(response);
      XmlNodeList xmlNodeList = xmlDocument.SelectNodes("PTLoginCount/Item");
      for (int index = 0; index < xmlNodeList.Count; ++index)
      {
        XmlNode xmlNode = xmlNodeList[index];
        string ptName = xmlNode.SelectSingleNode("PTName").InnerText;
        int loginCount = Convert.ToInt32(xmlNode.SelectSingleNode("LoginCount").InnerText);
        dictionary[ptName] = loginCount;
      }
    }
    catch
    {
    }
    return dictionary;
  }

  /// <summary>
  /// Reports at most one login per platform per day. The stamp joins Biaoshi, ptName and the local
  /// date as yyyyMMdd. A stamp that is already present returns true without any request.
  /// </summary>
  public static bool UpdatePTLoginCount(string ptName)
  {
    bool flag = false;
    try
    {
      string str = string.Format("{0}_{1}_{2:yyyyMMdd}", IntelligentPlanning.AppInfo.Biaoshi, ptName, DateTime.Now);
      if (IntelligentPlanning.AppInfo.LoginStamp.Contains(str))
        return true;
      // Keeps the stamp set small by clearing it once it holds more than 30 entries. After that,
      // platforms already reported today can be reported again.
      if (IntelligentPlanning.AppInfo.LoginStamp.Count > 30)
        IntelligentPlanning.AppInfo.LoginStamp.Clear();
      // The stamp is stored before the request is sent. A failed or timed-out report is therefore
      // not retried for that platform while the stamp remains.
      IntelligentPlanning.AppInfo.LoginStamp.Add(str);
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/updatePTLoginCount", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      // This call uses a fixed timeout of 20000 instead of AppState.DefaultTimeout.
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", new UpdatePTLoginCountRequest<string, string>(IntelligentPlanning.AppInfo.Biaoshi, ptName), sendUrl, 20000);
      flag = HelperUtils.IsShareSuccess(response);
      return flag;
    }
    catch
    {
      return flag;
    }
  }

  /// <summary>
  /// Same shape as GetPTLoginCounts, limited to ptName and keyed by the Lottery element of each
  /// LotteryLoginCount/Item. An empty reply or "-1" gives an empty dictionary, and a parse failure
  /// returns the entries read so far.
  /// </summary>
  public static Dictionary<string, int> GetLotteryLoginCounts(string ptName)
  {
    Dictionary<string, int> dictionary = new Dictionary<string, int>();
    try
    {
      string userList = HelperUtils.GetUserList(string.Empty);
      string sendUrl = FollowPlanHelper.RequestReferer;
      string url = string.Format("{0}/getLotteryLoginCount", FollowPlanHelper.ServiceBaseUrl);
      string response = string.Empty;
      GetLotteryLoginCountRequest<string, string, string> request = new GetLotteryLoginCountRequest<string, string, string>(ptName, AppState.AccountData.AppName, userList);
      IntelligentPlanning.HttpHelper.GetShareResponse(ref response, url, "POST", request, sendUrl, AppState.DefaultTimeout);
      if (response == "" || response == "-1")
        return dictionary;
      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.XmlResolver = null;
      xmlDocument.LoadXml(response);
      XmlNodeList xmlNodeList = xmlDocument.SelectNodes("LotteryLoginCount/Item");
      for (int index = 0; index < xmlNodeList.Count; ++index)
      {
        XmlNode xmlNode = xmlNodeList[index];
        string lotteryName = xmlNode.SelectSingleNode("Lottery").InnerText;
        int loginCount = Convert.ToInt32(xmlNode.SelectSingleNode("LoginCount").InnerText);
        dictionary[lotteryName] = loginCount;
      }
    }
    catch
    {
    }
    return dictionary;
  }
}

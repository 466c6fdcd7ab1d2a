// The request bodies FollowPlanHelper posts to the share service, serialised to JSON with
// one key per property.

/// <summary> 取排行共享计划数（请求不带参数）</summary>
public sealed class GetFNPHSharePlanRequest
{
}

/// <summary>
/// Body for adding a share plan list. Each of the eight properties has its own type parameter, so
/// the caller decides, for example, whether Expect is a string or a number, and the JSON value
/// takes whatever form that type serialises to.
/// </summary>
public sealed class AddSharePlanListRequest<TSendUserID, TAppName, TPTID, TLotteryID, TExpect, TPlanList, TUserList, TCacheTime>
{
  /// <summary>
  /// Arguments are stored in parameter order, with no null checks and no copying, so a
  /// reference-type argument such as a list stays shared with the caller.
  /// </summary>
  public AddSharePlanListRequest(TSendUserID pSendUserID, TAppName pAppName, TPTID pPTID, TLotteryID pLotteryID, TExpect pExpect, TPlanList pPlanList, TUserList pUserList, TCacheTime pCacheTime)
  {
    SendUserID = pSendUserID;
    AppName = pAppName;
    PTID = pPTID;
    LotteryID = pLotteryID;
    Expect = pExpect;
    PlanList = pPlanList;
    UserList = pUserList;
    CacheTime = pCacheTime;
  }

  /// <summary>
  /// The properties are get-only and set only in the constructor, so a body can't change after it
  /// is built.
  /// </summary>
  public TSendUserID SendUserID { get; }
  public TAppName AppName { get; }
  public TPTID PTID { get; }
  public TLotteryID LotteryID { get; }
  public TExpect Expect { get; }
  public TPlanList PlanList { get; }
  public TUserList UserList { get; }
  public TCacheTime CacheTime { get; }
}

/// <summary>
/// Keeps the SendUserID, AppName, PTID, LotteryID and Expect fields of AddSharePlanListRequest. It
/// drops PlanList and CacheTime and adds ShareCode, PlanCount and IsBetsYes.
/// </summary>
public sealed class AddSharePlanStateRequest<TSendUserID, TAppName, TShareCode, TPTID, TLotteryID, TExpect, TPlanCount, TIsBetsYes, TUserList>
{
  public AddSharePlanStateRequest(TSendUserID pSendUserID, TAppName pAppName, TShareCode pShareCode, TPTID pPTID, TLotteryID pLotteryID, TExpect pExpect, TPlanCount pPlanCount, TIsBetsYes pIsBetsYes, TUserList pUserList)
  {
    SendUserID = pSendUserID;
    AppName = pAppName;
    ShareCode = pShareCode;
    PTID = pPTID;
    LotteryID = pLotteryID;
    Expect = pExpect;
    PlanCount = pPlanCount;
    IsBetsYes = pIsBetsYes;
    UserList = pUserList;
  }

  public TSendUserID SendUserID { get; }
  public TAppName AppName { get; }
  public TShareCode ShareCode { get; }
  public TPTID PTID { get; }
  public TLotteryID LotteryID { get; }
  public TExpect Expect { get; }
  public TPlanCount PlanCount { get; }
  public TIsBetsYes IsBetsYes { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// Carries both a ShareUser and a SendUserID as separate fields, next to the ShareCode and the
/// PTID, LotteryID and Expect fields.
/// </summary>
public sealed class GetSharePlanCacheRequest<TShareUser, TAppName, TShareCode, TPTID, TLotteryID, TExpect, TSendUserID, TUserList>
{
  public GetSharePlanCacheRequest(TShareUser pShareUser, TAppName pAppName, TShareCode pShareCode, TPTID pPTID, TLotteryID pLotteryID, TExpect pExpect, TSendUserID pSendUserID, TUserList pUserList)
  {
    ShareUser = pShareUser;
    AppName = pAppName;
    ShareCode = pShareCode;
    PTID = pPTID;
    LotteryID = pLotteryID;
    Expect = pExpect;
    SendUserID = pSendUserID;
    UserList = pUserList;
  }

  public TShareUser ShareUser { get; }
  public TAppName AppName { get; }
  public TShareCode ShareCode { get; }
  public TPTID PTID { get; }
  public TLotteryID LotteryID { get; }
  public TExpect Expect { get; }
  public TSendUserID SendUserID { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// Differs from GetSharePlanCacheRequest by taking an IndexList in place of ShareCode and by
/// carrying no SendUserID.
/// </summary>
public sealed class GetAllSharePlanListRequest<TShareUser, TAppName, TIndexList, TPTID, TLotteryID, TExpect, TUserList>
{
  public GetAllSharePlanListRequest(TShareUser pShareUser, TAppName pAppName, TIndexList pIndexList, TPTID pPTID, TLotteryID pLotteryID, TExpect pExpect, TUserList pUserList)
  {
    ShareUser = pShareUser;
    AppName = pAppName;
    IndexList = pIndexList;
    PTID = pPTID;
    LotteryID = pLotteryID;
    Expect = pExpect;
    UserList = pUserList;
  }

  public TShareUser ShareUser { get; }
  public TAppName AppName { get; }
  public TIndexList IndexList { get; }
  public TPTID PTID { get; }
  public TLotteryID LotteryID { get; }
  public TExpect Expect { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// Identifies the caller by UserID, where the update form below uses SendUserID. Both carry Biaoshi
/// and UserList.
/// </summary>
public sealed class GetFollowUserRequest<TUserID, TAppName, TBiaoshi, TUserList>
{
  public GetFollowUserRequest(TUserID pUserID, TAppName pAppName, TBiaoshi pBiaoshi, TUserList pUserList)
  {
    UserID = pUserID;
    AppName = pAppName;
    Biaoshi = pBiaoshi;
    UserList = pUserList;
  }

  public TUserID UserID { get; }
  public TAppName AppName { get; }
  public TBiaoshi Biaoshi { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// Same fields as GetFollowUserRequest, except that UserID becomes SendUserID and a FollowUsers
/// value is added.
/// </summary>
public sealed class UpdateFollowUserRequest<TSendUserID, TAppName, TFollowUsers, TBiaoshi, TUserList>
{
  public UpdateFollowUserRequest(TSendUserID pSendUserID, TAppName pAppName, TFollowUsers pFollowUsers, TBiaoshi pBiaoshi, TUserList pUserList)
  {
    SendUserID = pSendUserID;
    AppName = pAppName;
    FollowUsers = pFollowUsers;
    Biaoshi = pBiaoshi;
    UserList = pUserList;
  }

  public TSendUserID SendUserID { get; }
  public TAppName AppName { get; }
  public TFollowUsers FollowUsers { get; }
  public TBiaoshi Biaoshi { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// Has only three fields and, unlike most bodies here, no UserList.
/// </summary>
public sealed class GetCJEncryptRequest<TUserID, TAppName, TBiaoshi>
{
  public GetCJEncryptRequest(TUserID pUserID, TAppName pAppName, TBiaoshi pBiaoshi)
  {
    UserID = pUserID;
    AppName = pAppName;
    Biaoshi = pBiaoshi;
  }

  public TUserID UserID { get; }
  public TAppName AppName { get; }
  public TBiaoshi Biaoshi { get; }
}

/// <summary>
/// Extends GetCJEncryptRequest with a CJEncryptFollowList and a UserList.
/// </summary>
public sealed class UpdateCJEncryptRequest<TUserID, TAppName, TBiaoshi, TCJEncryptFollowList, TUserList>
{
  public UpdateCJEncryptRequest(TUserID pUserID, TAppName pAppName, TBiaoshi pBiaoshi, TCJEncryptFollowList pCJEncryptFollowList, TUserList pUserList)
  {
    UserID = pUserID;
    AppName = pAppName;
    Biaoshi = pBiaoshi;
    CJEncryptFollowList = pCJEncryptFollowList;
    UserList = pUserList;
  }

  public TUserID UserID { get; }
  public TAppName AppName { get; }
  public TBiaoshi Biaoshi { get; }
  public TCJEncryptFollowList CJEncryptFollowList { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// Scheme body with nine fields. SchemeType, FNName, CHType, Play and Value sit between PTID and
/// UserList and have no counterpart in the plan bodies above.
/// </summary>
public sealed class AddShareSchemeRequest<TSendUserID, TAppName, TPTID, TSchemeType, TFNName, TCHType, TPlay, TValue, TUserList>
{
  public AddShareSchemeRequest(TSendUserID pSendUserID, TAppName pAppName, TPTID pPTID, TSchemeType pSchemeType, TFNName pFNName, TCHType pCHType, TPlay pPlay, TValue pValue, TUserList pUserList)
  {
    SendUserID = pSendUserID;
    AppName = pAppName;
    PTID = pPTID;
    SchemeType = pSchemeType;
    FNName = pFNName;
    CHType = pCHType;
    Play = pPlay;
    Value = pValue;
    UserList = pUserList;
  }

  public TSendUserID SendUserID { get; }
  public TAppName AppName { get; }
  public TPTID PTID { get; }
  public TSchemeType SchemeType { get; }
  public TFNName FNName { get; }
  public TCHType CHType { get; }
  public TPlay Play { get; }
  public TValue Value { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// Scheme counterpart of AddSharePlanStateRequest. It has GroupString, SchemeCount and BTFNCount
/// where that one has LotteryID, Expect, PlanCount and IsBetsYes.
/// </summary>
public sealed class AddShareSchemeStateRequest<TSendUserID, TAppName, TShareCode, TPTID, TGroupString, TSchemeCount, TBTFNCount, TUserList>
{
  public AddShareSchemeStateRequest(TSendUserID pSendUserID, TAppName pAppName, TShareCode pShareCode, TPTID pPTID, TGroupString pGroupString, TSchemeCount pSchemeCount, TBTFNCount pBTFNCount, TUserList pUserList)
  {
    SendUserID = pSendUserID;
    AppName = pAppName;
    ShareCode = pShareCode;
    PTID = pPTID;
    GroupString = pGroupString;
    SchemeCount = pSchemeCount;
    BTFNCount = pBTFNCount;
    UserList = pUserList;
  }

  public TSendUserID SendUserID { get; }
  public TAppName AppName { get; }
  public TShareCode ShareCode { get; }
  public TPTID PTID { get; }
  public TGroupString GroupString { get; }
  public TSchemeCount SchemeCount { get; }
  public TBTFNCount BTFNCount { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// Names the row by GroupString and Biaoshi and carries no PTID.
/// </summary>
public sealed class DeleteShareSchemeRowRequest<TSendUserID, TAppName, TGroupString, TBiaoshi, TUserList>
{
  public DeleteShareSchemeRowRequest(TSendUserID pSendUserID, TAppName pAppName, TGroupString pGroupString, TBiaoshi pBiaoshi, TUserList pUserList)
  {
    SendUserID = pSendUserID;
    AppName = pAppName;
    GroupString = pGroupString;
    Biaoshi = pBiaoshi;
    UserList = pUserList;
  }

  public TSendUserID SendUserID { get; }
  public TAppName AppName { get; }
  public TGroupString GroupString { get; }
  public TBiaoshi Biaoshi { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// Like AddShareSchemeStateRequest it carries ShareCode, PTID and GroupString, but it adds
/// ShareUser and drops the two counts.
/// </summary>
public sealed class GetShareSchemeCountRequest<TShareUser, TAppName, TShareCode, TPTID, TGroupString, TSendUserID, TUserList>
{
  public GetShareSchemeCountRequest(TShareUser pShareUser, TAppName pAppName, TShareCode pShareCode, TPTID pPTID, TGroupString pGroupString, TSendUserID pSendUserID, TUserList pUserList)
  {
    ShareUser = pShareUser;
    AppName = pAppName;
    ShareCode = pShareCode;
    PTID = pPTID;
    GroupString = pGroupString;
    SendUserID = pSendUserID;
    UserList = pUserList;
  }

  public TShareUser ShareUser { get; }
  public TAppName AppName { get; }
  public TShareCode ShareCode { get; }
  public TPTID PTID { get; }
  public TGroupString GroupString { get; }
  public TSendUserID SendUserID { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// Takes a single Index where GetAllSharePlanListRequest takes an IndexList, and it filters by
/// SchemeType rather than by lottery and expect.
/// </summary>
public sealed class GetShareSchemeListRequest<TShareUser, TAppName, TIndex, TPTID, TSchemeType, TUserList>
{
  public GetShareSchemeListRequest(TShareUser pShareUser, TAppName pAppName, TIndex pIndex, TPTID pPTID, TSchemeType pSchemeType, TUserList pUserList)
  {
    ShareUser = pShareUser;
    AppName = pAppName;
    Index = pIndex;
    PTID = pPTID;
    SchemeType = pSchemeType;
    UserList = pUserList;
  }

  public TShareUser ShareUser { get; }
  public TAppName AppName { get; }
  public TIndex Index { get; }
  public TPTID PTID { get; }
  public TSchemeType SchemeType { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// The largest body here, with twenty type parameters. Two of its property names differ from the
/// constructor parameters that fill them.
/// </summary>
public sealed class AddFNPHRequest<TAppName, TPTName, TUserID, TPTID, TPassword, TLotteryName, TLotteryID, TLastExpect, TFNCountRange, TBetsMoneyRange, TBetsGain, TBetsMoney, TYLStopMoney, TKSStopMoney, TMaxLZ, TMaxLG, TBetsCount, TZQL, TFNPHExtraType, TUserList>
{
  public AddFNPHRequest(TAppName pAppName, TPTName pPTName, TUserID pUserID, TPTID pPTID, TPassword pPassword, TLotteryName pLotteryName, TLotteryID pLotteryID, TLastExpect pLastExpect, TFNCountRange pFNCountRange, TBetsMoneyRange pBetsMoneyRange, TBetsGain pBetsGain, TBetsMoney pBetsMoney, TYLStopMoney pYLStopMoney, TKSStopMoney pKSStopMoney, TMaxLZ pMaxLZ, TMaxLG pMaxLG, TBetsCount pBetsCount, TZQL pZQL, TFNPHExtraType pFNPHExtraType, TUserList pUserList)
  {
    AppName = pAppName;
    PTName = pPTName;
    UserID = pUserID;
    PTID = pPTID;
    Password = pPassword;
    LotteryName = pLotteryName;
    LotteryID = pLotteryID;
    LastExpect = pLastExpect;
    FNCountRange = pFNCountRange;
    BetsMoneyRange = pBetsMoneyRange;
    BetsGain = pBetsGain;
    BetsMoney = pBetsMoney;
    // pYLStopMoney lands in String_0 and pKSStopMoney in String_1, so anything reading the body
    // must use those property names.
    String_0 = pYLStopMoney;
    String_1 = pKSStopMoney;
    MaxLZ = pMaxLZ;
    MaxLG = pMaxLG;
    BetsCount = pBetsCount;
    ZQL = pZQL;
    FNPHExtraType = pFNPHExtraType;
    UserList = pUserList;
  }

  public TAppName AppName { get; }
  public TPTName PTName { get; }
  public TUserID UserID { get; }
  public TPTID PTID { get; }
  public TPassword Password { get; }
  public TLotteryName LotteryName { get; }
  public TLotteryID LotteryID { get; }
  public TLastExpect LastExpect { get; }
  public TFNCountRange FNCountRange { get; }
  public TBetsMoneyRange BetsMoneyRange { get; }
  public TBetsGain BetsGain { get; }
  public TBetsMoney BetsMoney { get; }
  /// <summary>
  /// The property name is String_0 even though it is typed by TYLStopMoney, and String_1 below is
  /// typed by TKSStopMoney.
  /// </summary>
  public TYLStopMoney String_0 { get; }
  public TKSStopMoney String_1 { get; }
  public TMaxLZ MaxLZ { get; }
  public TMaxLG MaxLG { get; }
  public TBetsCount BetsCount { get; }
  public TZQL ZQL { get; }
  public TFNPHExtraType FNPHExtraType { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// Besides the platform, lottery and user fields, it carries FNPHExtra, FNPHExtraType and Extra,
/// along with a PTUserID and Password.
/// </summary>
public sealed class GetFNPHListRequest<TAppName, TPTID, TLotteryID, TFNPHExtra, TFNPHExtraType, TExtra, TUserID, TPTUserID, TPassword, TUserList>
{
  public GetFNPHListRequest(TAppName pAppName, TPTID pPTID, TLotteryID pLotteryID, TFNPHExtra pFNPHExtra, TFNPHExtraType pFNPHExtraType, TExtra pExtra, TUserID pUserID, TPTUserID pPTUserID, TPassword pPassword, TUserList pUserList)
  {
    AppName = pAppName;
    PTID = pPTID;
    LotteryID = pLotteryID;
    FNPHExtra = pFNPHExtra;
    FNPHExtraType = pFNPHExtraType;
    Extra = pExtra;
    UserID = pUserID;
    PTUserID = pPTUserID;
    Password = pPassword;
    UserList = pUserList;
  }

  public TAppName AppName { get; }
  public TPTID PTID { get; }
  public TLotteryID LotteryID { get; }
  public TFNPHExtra FNPHExtra { get; }
  public TFNPHExtraType FNPHExtraType { get; }
  public TExtra Extra { get; }
  public TUserID UserID { get; }
  public TPTUserID PTUserID { get; }
  public TPassword Password { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// Smallest non-empty body: only AppName and UserList.
/// </summary>
public sealed class GetPTLoginCountRequest<TAppName, TUserList>
{
  public GetPTLoginCountRequest(TAppName pAppName, TUserList pUserList)
  {
    AppName = pAppName;
    UserList = pUserList;
  }

  public TAppName AppName { get; }
  public TUserList UserList { get; }
}

/// <summary>
/// Apart from the empty GetFNPHSharePlanRequest, this is the only body that carries neither AppName
/// nor UserList.
/// </summary>
public sealed class UpdatePTLoginCountRequest<TBiaoshi, TPTName>
{
  public UpdatePTLoginCountRequest(TBiaoshi pBiaoshi, TPTName pPTName)
  {
    Biaoshi = pBiaoshi;
    PTName = pPTName;
  }

  public TBiaoshi Biaoshi { get; }
  public TPTName PTName { get; }
}

/// <summary>
/// Same shape as GetPTLoginCountRequest, plus a PTName.
/// </summary>
public sealed class GetLotteryLoginCountRequest<TPTName, TAppName, TUserList>
{
  public GetLotteryLoginCountRequest(TPTName pPTName, TAppName pAppName, TUserList pUserList)
  {
    PTName = pPTName;
    AppName = pAppName;
    UserList = pUserList;
  }

  public TPTName PTName { get; }
  public TAppName AppName { get; }
  public TUserList UserList { get; }
}

/*
 * Holds the application configuration as public fields, together with the names of the keys that
 * address them. Each key constant's text is its own name without the String suffix. Most keys
 * match a field of the same name, but a few point at a field with a Dic or List suffix, and
 * Company matches two fields that CompanyID joins. Some fields have no key here at all. A fresh
 * instance has empty strings, false flags, zero numbers apart from two -1 values, and empty
 * collections, so it holds no null member. Nothing here reads, parses or checks values.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public partial class ConfigurationStatus
    {
        public partial class AppConfiguration
        {
            /// <summary>
            /// These are const, so their text is compiled into every caller. Changing one changes
            /// the key that code uses, and other assemblies pick up the change only when they are
            /// rebuilt.
            /// </summary>
            public const string AppTagString = "AppTag";
            public const string AppTextString = "AppText";
            public const string BTPTUserString = "BTPTUser";
            public const string BackColorString = "BackColor";
            public const string BasePrizeString = "BasePrize";
            public const string BeaBackColorString = "BeaBackColor";
            public const string BeaForeColorString = "BeaForeColor";
            public const string BeaHotColorString = "BeaHotColor";
            public const string BeautifyString = "Beautify";
            public const string BetsBeginHintString = "BetsBeginHint";
            public const string BetsEndHintString = "BetsEndHint";
            public const string BetsHintString = "BetsHint";
            public const string CXGLMNameListString = "CXGLMNameList";
            /// <summary>
            /// This one key corresponds to two fields, CompanyKey and CompanyValue, which CompanyID
            /// below joins into a single string.
            /// </summary>
            public const string CompanyString = "Company";
            public const string DLShowFNPHIDString = "DLShowFNPHID";
            public const string DefaultForeString = "DefaultFore";
            public const string DeleteLiUnitString = "DeleteLiUnit";
            public const string DeleteQQGString = "DeleteQQG";
            public const string DownMoreString = "DownMore";
            public const string DownMoreMonthString = "DownMoreMonth";
            /// <summary>
            /// The key text lacks the Dic suffix of its field DownloadLinkDic. The same gap holds
            /// for FNPHImageLink, LotteryRename and XYPTImageLink against their Dic fields.
            /// </summary>
            public const string DownloadLinkString = "DownloadLink";
            public const string EditPTLineString = "EditPTLine";
            public const string FNEncryptString = "FNEncrypt";
            public const string FNPHExtraString = "FNPHExtra";
            public const string FNPHImageLinkString = "FNPHImageLink";
            public const string FNUsedString = "FNUsed";
            public const string FixAppTextString = "FixAppText";
            public const string FollowFNDSHintString = "FollowFNDSHint";
            public const string ForeColorString = "ForeColor";
            public const string FreeDayString = "FreeDay";
            public const string FreeHintString = "FreeHint";
            public const string FreeHourString = "FreeHour";
            public const string GFLotteryUrlString = "GFLotteryUrl";
            public const string GetLoginInfoString = "GetLoginInfo";
            public const string GetTXFFCByPTString = "GetTXFFCByPT";
            public const string HideFNPHString = "HideFNPH";
            public const string HideLSTJString = "HideLSTJ";
            public const string HidePTLoginCountString = "HidePTLoginCount";
            public const string HidePhoneString = "HidePhone";
            public const string HotColorString = "HotColor";
            /// <summary>
            /// This text equals the string field ImageLink, not ImageLinkDic, which has no key of
            /// its own in this class.
            /// </summary>
            public const string ImageLinkString = "ImageLink";
            public const string IsFNDSString = "IsFNDS";
            public const string IsFNPHString = "IsFNPH";
            public const string IsHideFNPHIDString = "IsHideFNPHID";
            public const string IsHideFNPHSearchString = "IsHideFNPHSearch";
            public const string IsHideMNBetsString = "IsHideMNBets";
            public const string IsJoinFNPHString = "IsJoinFNPH";
            public const string IsNoticeString = "IsNotice";
            public const string IsPTLoginString = "IsPTLogin";
            public const string IsSpeedLineString = "IsSpeedLine";
            public const string IsWJAppString = "IsWJApp";
            public const string LHHZFactorString = "LHHZFactor";
            public const string LoginPTListString = "LoginPTList";
            public const string LoginQQString = "LoginQQ";
            public const string LoginWebHintString = "LoginWebHint";
            public const string LotteryLoginCountSortString = "LotteryLoginCountSort";
            public const string LotteryRenameString = "LotteryRename";
            public const string MaxPrizeString = "MaxPrize";
            public const string MaxRebateString = "MaxRebate";
            /// <summary>
            /// MaxRebate and MaxRebateDic are separate keys, one for the string field and one for
            /// the dictionary. MinRebate and MinRebateDic follow the same split.
            /// </summary>
            public const string MaxRebateDicString = "MaxRebateDic";
            public const string MaxSharePlanCountString = "MaxSharePlanCount";
            public const string MinRebateString = "MinRebate";
            public const string MinRebateDicString = "MinRebateDic";
            /// <summary>
            /// The key is MoreApp while the field is MoreAppList, and likewise SkipUrl stands
            /// against SkipUrlList.
            /// </summary>
            public const string MoreAppString = "MoreApp";
            public const string MustUpdateString = "MustUpdate";
            public const string OnlyLoginString = "OnlyLogin";
            public const string OnlyLoginHintString = "OnlyLoginHint";
            public const string OnlyLoginImageString = "OnlyLoginImage";
            public const string OpenDataUrlString = "OpenDataUrl";
            public const string OpenHMBGString = "OpenHMBG";
            public const string OpenXYPTString = "OpenXYPT";
            public const string PTImageNameListString = "PTImageNameList";
            public const string PTLoginCountSortString = "PTLoginCountSort";
            public const string QQString = "QQ";
            public const string QQGroupString = "QQGroup";
            public const string QQHintString = "QQHint";
            public const string QQNameString = "QQName";
            public const string QuickOpenString = "QuickOpen";
            public const string RefreshAccountsTimeString = "RefreshAccountsTime";
            public const string RegisterHintString = "RegisterHint";
            public const string RemoteUrlString = "RemoteUrl";
            public const string ScrollTextString = "ScrollText";
            public const string SkipLotteryNameListString = "SkipLotteryNameList";
            public const string SkipPTNameListString = "SkipPTNameList";
            public const string SkipUrlString = "SkipUrl";
            public const string StopLoginString = "StopLogin";
            public const string StopLoginHintString = "StopLoginHint";
            public const string SwitchHintString = "SwitchHint";
            public const string SwitchUrlString = "SwitchUrl";
            public const string TJPTNameListString = "TJPTNameList";
            public const string UpdateHintString = "UpdateHint";
            public const string UpdateWebUrlString = "UpdateWebUrl";
            public const string ViewAppNameString = "ViewAppName";
            public const string ViewQQPhoneString = "ViewQQPhone";
            public const string WebHintString = "WebHint";
            public const string WebUrlString = "WebUrl";
            public const string XYPTImageLinkString = "XYPTImageLink";
            public const string XYPTNameListString = "XYPTNameList";
            public const string XYPTNoticeString = "XYPTNotice";
            public const string XZTPUrlString = "XZTPUrl";
            public const string YJDateString = "YJDate";
            public const string ZBJHintString = "ZBJHint";
            public const string ZBJUrlString = "ZBJUrl";

            /// <summary>
            /// Strings start as "" rather than null, which lets tests such as CompanyID's
            /// CompanyValue == "" work without null checks. If CompanyValue were set to null, that
            /// test fails and the result becomes "key-", because concatenating null adds nothing.
            /// </summary>
            public string AppTag = "";
            public string AppText = "";
            public string BackColor = "";
            /// <summary>
            /// Prize, rebate and refresh values are kept as text. No conversion or range check
            /// happens in this class, so "" is their unset state and any malformed number passes
            /// through unchanged.
            /// </summary>
            public string BasePrize = "";
            public string BeaBackColor = "";
            public string BeaForeColor = "";
            public string BeaHotColor = "";
            public string BetsBeginHint = "";
            public string BetsEndHint = "";
            public string BetsHint = "";
            /// <summary>
            /// Together these two fields build CompanyID: an empty CompanyValue yields CompanyKey
            /// alone.
            /// </summary>
            public string CompanyKey = "";
            public string CompanyValue = "";
            public string DefaultFore = "";
            /// <summary>
            /// EncryptKey, FNEncryptKey, LoginWebKey and LoginWebValue have no key constant in this
            /// class.
            /// </summary>
            public string EncryptKey = "";
            public string FNEncryptKey = "";
            public string FollowFNDSHint = "";
            public string ForeColor = "";
            public string FreeHint = "";
            public string GFLotteryUrl = "";
            public string HotColor = "";
            public string ImageLink = "";
            public string LoginWebKey = "";
            public string LoginWebValue = "";
            public string MaxPrize = "";
            public string MaxRebate = "";
            public string MinRebate = "";
            public string OnlyLoginHint = "";
            public string OnlyLoginImage = "";
            public string OpenDataUrl = "";
            public string QQ = "";
            public string QQGroup = "";
            public string QQHint = "";
            public string QQName = "";
            public string RefreshAccountsTime = "";
            public string RegisterHint = "";
            public string RemoteUrl = "";
            public string ScrollText = "";
            public string StopLoginHint = "";
            public string SwitchHint = "";
            public string SwitchUrl = "";
            public string UpdateHint = "";
            public string UpdateWebUrl = "";
            public string WebHint = "";
            public string WebUrl = "";
            public string XZTPUrl = "";
            public string ZBJHint = "";
            public string ZBJUrl = "";
            public string XYPTNotice = "";

            /// <summary>
            /// Each flag is false until assigned, since no initializer is given.
            /// </summary>
            public bool BTPTUser;
            public bool Beautify;
            public bool DLShowFNPHID;
            public bool DeleteLiUnit;
            public bool DownMore;
            public bool FixAppText;
            public bool GetLoginInfo;
            public bool GetTXFFCByPT;
            public bool HideFNPH;
            public bool HideLSTJ;
            public bool HidePhone;
            public bool IsFNDS;
            public bool IsFNPH;
            public bool IsHideFNPHID;
            public bool IsHideFNPHSearch;
            public bool IsHideMNBets;
            public bool IsNotice;
            /// <summary>
            /// IsSendUserID is the only flag here without a matching key constant.
            /// </summary>
            public bool IsSendUserID;
            public bool IsSpeedLine;
            public bool IsWJApp;
            public bool LoginQQ;
            public bool LotteryLoginCountSort;
            public bool MustUpdate;
            public bool OnlyLogin;
            public bool OpenHMBG;
            public bool OpenXYPT;
            public bool PTLoginCountSort;
            public bool QuickOpen;
            public bool StopLogin;
            public bool ViewAppName;
            public bool YJDate;
            public bool IsPTLogin;
            public bool ViewQQPhone;
            public bool EditPTLine;
            public bool FNPHExtra;
            public bool DeleteQQG;
            public bool IsJoinFNPH;

            /// <summary>
            /// The explicit 0 matches the default for int. It marks the count as unset, unlike the
            /// two fields below that use -1.
            /// </summary>
            public int DownMoreMonth = 0;
            public int FNUsed = 0;
            public int FreeDay = 0;
            public int FreeHour = 0;
            // -1 hides no platform and leaves shared plans unlimited.
            public int HidePTLoginCount = -1;
            public int MaxSharePlanCount = -1;

            /// <summary>
            /// Stored as double, so arithmetic on it follows floating-point rounding; for example
            /// 0.1 + 0.2 does not equal 0.3 exactly.
            /// </summary>
            public double LHHZFactor = 0.0;

            /// <summary>
            /// Each list is created here, so callers can enumerate or Add without a null check. An
            /// empty list simply means no entries.
            /// </summary>
            public List<string> CXGLMNameList = new List<string>();
            /// <summary>
            /// FNEncrypIDList, LotteryList and XYLotteryNameList have no key constant here. The
            /// spelling FNEncrypIDList is the field's real name.
            /// </summary>
            public List<string> FNEncrypIDList = new List<string>();
            public List<string> LotteryList = new List<string>();
            public List<string> PTImageNameList = new List<string>();
            public List<string> SkipLotteryNameList = new List<string>();
            public List<string> SkipPTNameList = new List<string>();
            public List<string> SkipUrlList = new List<string>();
            public List<string> TJPTNameList = new List<string>();
            public List<string> XYLotteryNameList = new List<string>();
            public List<string> XYPTNameList = new List<string>();
            public List<string> LoginPTList = new List<string>();

            /// <summary>
            /// The dictionaries use the default string comparer, which is ordinal and
            /// case-sensitive. Add throws ArgumentException on a duplicate key, while the indexer
            /// overwrites the existing value.
            /// </summary>
            public Dictionary<string, string> DownloadLinkDic = new Dictionary<string, string>();
            public Dictionary<string, string> FNPHImageLinkDic = new Dictionary<string, string>();
            public Dictionary<string, string> ImageLinkDic = new Dictionary<string, string>();
            /// <summary>
            /// LotteryMapping and LotteryPlatformMapping have no key constant in this class.
            /// </summary>
            public Dictionary<string, string> LotteryMapping = new Dictionary<string, string>();
            public Dictionary<string, string> LotteryPlatformMapping = new Dictionary<string, string>();
            public Dictionary<string, string> LotteryRenameDic = new Dictionary<string, string>();
            public Dictionary<string, string> MaxRebateDic = new Dictionary<string, string>();
            public Dictionary<string, string> MinRebateDic = new Dictionary<string, string>();
            public Dictionary<string, string> XYPTImageLinkDic = new Dictionary<string, string>();

            /// <summary>
            /// The list does not reject two entries with the same Name. MoreAppEntry.HasSameName
            /// offers that name test to callers who need it.
            /// </summary>
            public List<MoreAppData> MoreAppList = new List<MoreAppData>();

            // The Company entry as it is read back: "key-value", or the key alone.
            public string CompanyID
            {
                // The value is rebuilt on every get and never cached. With CompanyKey "A" and
                // CompanyValue "" it returns "A"; with CompanyValue "B" it returns "A-B"; with
                // both empty it returns "".
                get { return CompanyValue == "" ? CompanyKey : CompanyKey + "-" + CompanyValue; }
            }
        }
    }
}

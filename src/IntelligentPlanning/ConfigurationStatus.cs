/*
 * Fills the nested AppConfiguration's fields from a key/value table and writes a few of them back
 * to a file. LoadAppConfiguration visits every key once, matches it against named constants or
 * literal key text, and converts the text to the field's type. Booleans and integers go through
 * Convert, lists through HelperUtils.SplitText, and dash-, colon- or semicolon-packed values
 * through inline splitting or the two private parsers at the end. Scalar fields and lists are
 * replaced on each call. MoreAppList, the image-link dictionaries and the dictionaries filled by
 * LoadDictionaryEntries only gain or overwrite entries. SaveConfiguration writes three values
 * through HelperUtils.WriteConfigFile.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace IntelligentPlanning
{
    /// <summary> 配置信息类 </summary>
    public partial class ConfigurationStatus
    {
        /// <summary> 客户端配置信息 </summary>
        public partial class AppConfiguration
        {
            /// <summary> 读取客户端配置 </summary>
            public void LoadAppConfiguration(Dictionary<string, string> pDic)
            {
                // Each key is handled on its own, so no case depends on another key having been
                // read first. Nothing here catches exceptions: a Convert call that throws
                // FormatException on a malformed value ends the loop. Keys already visited stay
                // applied and the rest are never read. Keys that match no case and no substring
                // test in the default branch are ignored.
                foreach (string k in pDic.Keys)
                {
                    // These are reset for every key and used only by the default branch.
                    string webkey = "", webValue = "";
                    // Most cases match named constants, but five keys are matched as literal text:
                    // "LotteryList", "EncryptKey", "IsSendUserID", "LotteryMapping" and
                    // "LotteryPlatformMapping".
                    switch (k)
                    {
                        case AppTagString:
                            AppTag = pDic[k];
                            break;
                        case QQString:
                            QQ = pDic[k];
                            break;
                        case QQHintString:
                            QQHint = pDic[k];
                            break;
                        case QQNameString:
                            QQName = pDic[k];
                            break;
                        case WebUrlString:
                            WebUrl = pDic[k];
                            break;
                        case ZBJUrlString:
                            ZBJUrl = pDic[k];
                            break;
                        case FNUsedString:
                            // Convert.ToInt32 returns 0 for a null string and throws
                            // FormatException for non-numeric text such as "abc". The same holds
                            // for every other ToInt32 case below.
                            FNUsed = Convert.ToInt32(pDic[k]);
                            break;
                        case YJDateString:
                            // Convert.ToBoolean accepts "True" or "False" in any letter case and
                            // returns false for null. Other text, such as "1", throws
                            // FormatException. This applies to every boolean case here.
                            YJDate = Convert.ToBoolean(pDic[k]);
                            break;
                        case IsFNDSString:
                            IsFNDS = Convert.ToBoolean(pDic[k]);
                            break;
                        case IsFNPHString:
                            IsFNPH = Convert.ToBoolean(pDic[k]);
                            break;
                        case QQGroupString:
                            QQGroup = pDic[k];
                            break;
                        case LoginQQString:
                            LoginQQ = Convert.ToBoolean(pDic[k]);
                            break;
                        case AppTextString:
                            AppText = pDic[k];
                            break;
                        case ZBJHintString:
                            ZBJHint = pDic[k];
                            break;
                        case FreeDayString:
                            FreeDay = Convert.ToInt32(pDic[k]);
                            break;
                        case SkipUrlString:
                            // The previous list is replaced by the semicolon-separated parts of
                            // the new value.
                            SkipUrlList = HelperUtils.SplitText(pDic[k], ";", -1);
                            break;
                        case IsWJAppString:
                            IsWJApp = Convert.ToBoolean(pDic[k]);
                            break;
                        case WebHintString:
                            WebHint = pDic[k];
                            break;
                        case MoreAppString:
                            {
                                // Each entry is read as Name-Exe-Remark. With "Tool-run-Note", the
                                // folder is Tool under the application directory. File becomes
                                // that folder plus "\run.exe", and Remark is "Note".
                                List<string> appList = HelperUtils.SplitText(pDic[k], ";", -1);
                                // Read once per MoreApp value and shared by every entry in it.
                                string appPath = HelperUtils.GetAppDirectory();
                                foreach (string app in appList)
                                {
                                    MoreAppEntry entry = new MoreAppEntry();
                                    entry.moreAppData = new MoreAppData();
                                    // Only the first three dash segments are read, so a remark
                                    // containing a dash is cut at that dash. An entry that passes
                                    // the folder check with fewer than three segments throws
                                    // IndexOutOfRangeException at parts[1] or parts[2].
                                    string[] parts = app.Split('-');
                                    entry.moreAppData.Name = parts[0];
                                    string appDir = appPath + "\\" + entry.moreAppData.Name;
                                    // An app is added only when its folder already exists under
                                    // the GetAppDirectory path and MoreAppList has no match for the
                                    // entry's predicate. MoreAppList is never cleared here, so
                                    // calling this again only adds apps not already matched.
                                    if (Directory.Exists(appDir) && !MoreAppList.Exists(entry.HasSameName))
                                    {
                                        entry.moreAppData.File = appDir + "\\" + parts[1] + ".exe";
                                        entry.moreAppData.Remark = parts[2];
                                        // Only the MoreAppData is stored. The MoreAppEntry wrapper
                                        // is used here only for the predicate passed to Exists.
                                        MoreAppList.Add(entry.moreAppData);
                                    }
                                }
                            }
                            break;
                        case XZTPUrlString:
                            XZTPUrl = pDic[k];
                            break;
                        case ImageLinkString:
                            ImageLink = pDic[k];
                            break;
                        case IsPTLoginString:
                            IsPTLogin = Convert.ToBoolean(pDic[k]);
                            break;
                        case FNPHExtraString:
                            FNPHExtra = Convert.ToBoolean(pDic[k]);
                            break;
                        case HidePhoneString:
                            HidePhone = Convert.ToBoolean(pDic[k]);
                            break;
                        case SwitchUrlString:
                            SwitchUrl = pDic[k];
                            break;
                        case QuickOpenString:
                            QuickOpen = Convert.ToBoolean(pDic[k]);
                            break;
                        case FNEncryptString:
                            // The text before the first dash is the key. With "k-1;2" the key is
                            // "k" and the ID list comes from "1;2". An empty key, or a value
                            // with no dash, leaves FNEncrypIDList unchanged.
                            FNEncryptKey = pDic[k].Split('-')[0];
                            if (FNEncryptKey.Length > 0 && pDic[k].Contains("-"))
                            {
                                // Only the second dash segment is used, so "k-1;2-3" gives the IDs
                                // from "1;2" and drops "3".
                                FNEncrypIDList = HelperUtils.SplitText(pDic[k].Split('-')[1], ";", -1);
                            }
                            break;
                        case BackColorString:
                            BackColor = pDic[k];
                            break;
                        case ForeColorString:
                            ForeColor = pDic[k];
                            break;
                        case StopLoginString:
                            StopLogin = Convert.ToBoolean(pDic[k]);
                            break;
                        case DeleteQQGString:
                            DeleteQQG = Convert.ToBoolean(pDic[k]);
                            break;
                        case BasePrizeString:
                            BasePrize = pDic[k];
                            break;
                        case MaxRebateString:
                            MaxRebate = pDic[k];
                            break;
                        case MinRebateString:
                            MinRebate = pDic[k];
                            break;
                        case RemoteUrlString:
                            RemoteUrl = pDic[k];
                            break;
                        case FreeHintString:
                            FreeHint = pDic[k];
                            break;
                        case BetsHintString:
                            BetsHint = pDic[k];
                            break;
                        case FreeHourString:
                            FreeHour = Convert.ToInt32(pDic[k]);
                            break;
                        case BTPTUserString:
                            BTPTUser = Convert.ToBoolean(pDic[k]);
                            break;
                        case IsNoticeString:
                            IsNotice = Convert.ToBoolean(pDic[k]);
                            break;
                        case HideLSTJString:
                            HideLSTJ = Convert.ToBoolean(pDic[k]);
                            break;
                        case BeautifyString:
                            Beautify = Convert.ToBoolean(pDic[k]);
                            break;
                        case HotColorString:
                            HotColor = pDic[k];
                            break;
                        case MaxPrizeString:
                            MaxPrize = pDic[k];
                            break;
                        case HideFNPHString:
                            HideFNPH = Convert.ToBoolean(pDic[k]);
                            break;
                        case OpenXYPTString:
                            OpenXYPT = Convert.ToBoolean(pDic[k]);
                            break;
                        case DownMoreString:
                            DownMore = Convert.ToBoolean(pDic[k]);
                            break;
                        case OpenHMBGString:
                            OpenHMBG = Convert.ToBoolean(pDic[k]);
                            break;
                        case LoginPTListString:
                            // This list is split on a vertical bar rather than a semicolon.
                            LoginPTList = HelperUtils.SplitText(pDic[k], "|", -1);
                            break;
                        case ViewQQPhoneString:
                            ViewQQPhone = Convert.ToBoolean(pDic[k]);
                            break;
                        case ViewAppNameString:
                            ViewAppName = Convert.ToBoolean(pDic[k]);
                            break;
                        case OpenDataUrlString:
                            OpenDataUrl = pDic[k];
                            break;
                        case DefaultForeString:
                            DefaultFore = pDic[k];
                            break;
                        case BeaHotColorString:
                            BeaHotColor = pDic[k];
                            break;
                        case BetsEndHintString:
                            BetsEndHint = pDic[k];
                            break;
                        case IsSpeedLineString:
                            IsSpeedLine = Convert.ToBoolean(pDic[k]);
                            break;
                        case "LotteryList":
                            // Split on commas directly rather than through SplitText, so
                            // String.Split keeps empty parts as empty strings; "a,,b" gives three
                            // items.
                            LotteryList = pDic[k].Split(',').ToList();
                            break;
                        case SwitchHintString:
                            SwitchHint = pDic[k];
                            break;
                        case FixAppTextString:
                            FixAppText = Convert.ToBoolean(pDic[k]);
                            break;
                        case LHHZFactorString:
                            LHHZFactor = Convert.ToDouble(pDic[k]);
                            break;
                        case EditPTLineString:
                            EditPTLine = Convert.ToBoolean(pDic[k]);
                            break;
                        case UpdateHintString:
                            UpdateHint = pDic[k];
                            break;
                        case MustUpdateString:
                            MustUpdate = Convert.ToBoolean(pDic[k]);
                            break;
                        case ScrollTextString:
                            ScrollText = pDic[k];
                            break;
                        case XYPTNoticeString:
                            XYPTNotice = pDic[k];
                            break;
                        case IsJoinFNPHString:
                            IsJoinFNPH = Convert.ToBoolean(pDic[k]);
                            break;
                        case "EncryptKey":
                            // The stored key is the result of ComputeSaltedHash with the salt, not the
                            // raw table value.
                            EncryptKey = HelperUtils.ComputeSaltedHash(pDic[k], AppInfo.EncryptHashSalt);
                            break;
                        case TJPTNameListString:
                            TJPTNameList = HelperUtils.SplitText(pDic[k], ";", -1);
                            break;
                        case XYPTNameListString:
                            XYPTNameList = HelperUtils.SplitText(pDic[k], ";", -1);
                            break;
                        case GetTXFFCByPTString:
                            GetTXFFCByPT = Convert.ToBoolean(pDic[k]);
                            break;
                        case IsHideMNBetsString:
                            IsHideMNBets = Convert.ToBoolean(pDic[k]);
                            break;
                        case "IsSendUserID":
                            IsSendUserID = Convert.ToBoolean(pDic[k]);
                            break;
                        case IsHideFNPHIDString:
                            IsHideFNPHID = Convert.ToBoolean(pDic[k]);
                            break;
                        case RegisterHintString:
                            RegisterHint = pDic[k];
                            break;
                        case LoginWebHintString:
                            // The key is the text before the first dash and the value is
                            // everything after it, so "a-b-c" gives key "a" and value "b-c". With
                            // no dash, IndexOf returns -1 and the substring starts at 0, so both
                            // key and value are the whole string.
                            LoginWebKey = pDic[k].Split('-')[0];
                            LoginWebValue = pDic[k].Substring(pDic[k].IndexOf('-') + 1);
                            break;
                        case BeaBackColorString:
                            BeaBackColor = pDic[k];
                            break;
                        case BeaForeColorString:
                            BeaForeColor = pDic[k];
                            break;
                        case GetLoginInfoString:
                            GetLoginInfo = Convert.ToBoolean(pDic[k]);
                            break;
                        case DeleteLiUnitString:
                            DeleteLiUnit = Convert.ToBoolean(pDic[k]);
                            break;
                        case DLShowFNPHIDString:
                            DLShowFNPHID = Convert.ToBoolean(pDic[k]);
                            break;
                        case DownloadLinkString:
                            DownloadLinkDic = HelperUtils.ParseKeyValues(pDic[k], '-');
                            break;
                        case MaxRebateDicString:
                            // MaxRebateDic, MinRebateDic and LotteryRenameDic are merged into, not
                            // rebuilt. A key dropped from the source keeps its old entry.
                            LoadDictionaryEntries(pDic, k, ref MaxRebateDic);
                            break;
                        case MinRebateDicString:
                            LoadDictionaryEntries(pDic, k, ref MinRebateDic);
                            break;
                        case GFLotteryUrlString:
                            GFLotteryUrl = pDic[k];
                            break;
                        case UpdateWebUrlString:
                            UpdateWebUrl = pDic[k];
                            break;
                        case CXGLMNameListString:
                            CXGLMNameList = HelperUtils.SplitText(pDic[k], ";", -1);
                            break;
                        case StopLoginHintString:
                            StopLoginHint = pDic[k];
                            break;
                        case DownMoreMonthString:
                            DownMoreMonth = Convert.ToInt32(pDic[k]);
                            break;
                        case OnlyLoginHintString:
                            OnlyLoginHint = pDic[k];
                            break;
                        case BetsBeginHintString:
                            BetsBeginHint = pDic[k];
                            break;
                        case LotteryRenameString:
                            LoadDictionaryEntries(pDic, k, ref LotteryRenameDic);
                            break;
                        case SkipPTNameListString:
                            SkipPTNameList = HelperUtils.SplitText(pDic[k], ";", -1);
                            break;
                        case OnlyLoginImageString:
                            OnlyLoginImage = pDic[k];
                            break;
                        case FollowFNDSHintString:
                            FollowFNDSHint = pDic[k];
                            break;
                        case "LotteryMapping":
                            // The mapping is replaced by whatever parsingLotteryMappingSetting
                            // read before any error, possibly an empty dictionary.
                            LotteryMapping = parsingLotteryMappingSetting(pDic[k]);
                            break;
                        case SkipLotteryNameListString:
                            SkipLotteryNameList = HelperUtils.SplitText(pDic[k], ";", -1);
                            break;
                        case RefreshAccountsTimeString:
                            RefreshAccountsTime = pDic[k];
                            break;
                        case IsHideFNPHSearchString:
                            IsHideFNPHSearch = Convert.ToBoolean(pDic[k]);
                            break;
                        case PTLoginCountSortString:
                            PTLoginCountSort = Convert.ToBoolean(pDic[k]);
                            break;
                        case HidePTLoginCountString:
                            HidePTLoginCount = Convert.ToInt32(pDic[k]);
                            break;
                        case CompanyString:
                            // Unlike LoginWebHint, the value here is only the second dash segment:
                            // "A-B-C" gives CompanyKey "A" and CompanyValue "B". Without a dash,
                            // CompanyValue keeps its previous value.
                            if (pDic[k].Contains("-"))
                            {
                                CompanyKey = pDic[k].Split('-')[0];
                                CompanyValue = pDic[k].Split('-')[1];
                            }
                            else
                            {
                                CompanyKey = pDic[k];
                            }
                            break;
                        case PTImageNameListString:
                            PTImageNameList = HelperUtils.SplitText(pDic[k], ";", -1);
                            break;
                        case LotteryLoginCountSortString:
                            LotteryLoginCountSort = Convert.ToBoolean(pDic[k]);
                            break;
                        case OnlyLoginString:
                            OnlyLogin = Convert.ToBoolean(pDic[k]);
                            break;
                        case MaxSharePlanCountString:
                            MaxSharePlanCount = Convert.ToInt32(pDic[k]);
                            break;
                        case "LotteryPlatformMapping":
                            LotteryPlatformMapping = parsingLotteryMappingSetting(pDic[k]);
                            break;
                        default:
                            // The tests use substring matching and run in this order, so a key
                            // containing more than one of these constants goes to the first branch
                            // that matches. A key exactly equal to ImageLinkString never reaches
                            // here because its own case takes it. Values split as in the
                            // LoginWebHint case. The indexer overwrites an entry with the same web
                            // key, so these dictionaries grow across calls rather than being
                            // rebuilt.
                            if (k.Contains(FNPHImageLinkString))
                            {
                                webkey = pDic[k].Split('-')[0];
                                webValue = pDic[k].Substring(pDic[k].IndexOf('-') + 1);
                                FNPHImageLinkDic[webkey] = webValue;
                            }
                            else if (k.Contains(XYPTImageLinkString))
                            {
                                webkey = pDic[k].Split('-')[0];
                                webValue = pDic[k].Substring(pDic[k].IndexOf('-') + 1);
                                XYPTImageLinkDic[webkey] = webValue;
                            }
                            else if (k.Contains(ImageLinkString))
                            {
                                webkey = pDic[k].Split('-')[0];
                                webValue = pDic[k].Substring(pDic[k].IndexOf('-') + 1);
                                ImageLinkDic[webkey] = webValue;
                            }
                            break;
                    }
                }
            }

            /// <summary> 保存客户端配置 </summary>
            public void SaveConfiguration(string pFile)
            {
                // Only the company, app tag and OnlyLogin values are written. Every other field
                // loaded above is left out of the file.
                Dictionary<string, string> pDic = new Dictionary<string, string>();
                // CompanyID is written under the same key that LoadAppConfiguration splits on a
                // dash into CompanyKey and CompanyValue.
                pDic[CompanyString] = CompanyID;
                pDic[AppTagString] = AppTag;
                // bool.ToString gives "True" or "False", which Convert.ToBoolean reads back in the
                // OnlyLogin case.
                pDic[OnlyLoginString] = OnlyLogin.ToString();
                HelperUtils.WriteConfigFile(pFile, pDic);
            }

            /// <summary>
            /// Reads "a:1,b:2" into a→1 and b→2. Text after a second colon is ignored, so "a:1:2"
            /// maps a to 1, and a repeated key keeps its later value. Both LotteryMapping and
            /// LotteryPlatformMapping are parsed this way.
            /// </summary>
            private Dictionary<string, string> parsingLotteryMappingSetting(string setting)
            {
                var mappingDic = new Dictionary<string, string>();
                // Any exception stops parsing but is caught here. An item with no colon makes
                // mapping[1] throw, so "a:1,b,c:3" returns only a→1. A null setting throws at
                // Split and returns an empty dictionary.
                try
                {
                    var tmpList = setting.Split(',');
                    foreach(var item in tmpList)
                    {
                        var mapping = item.Split(':');
                        mappingDic[mapping[0]] = mapping[1];
                    }
                }
                catch(Exception e)
                {
                    // The error goes only to the console; the caller receives the partial result
                    // with no other sign of failure.
                    Console.WriteLine(e.Message);
                }
                return mappingDic;
            }

            /// <summary>
            /// This reads "x-1;y-2" into x→1 and y→2, adding to targetDic rather than replacing it.
            /// A repeated key takes the later value, and an entry with no dash is passed over.
            /// </summary>
            private void LoadDictionaryEntries(Dictionary<string, string> pDic, string key, ref Dictionary<string, string> targetDic)
            {
                // Unlike the image-link entries, only the second dash segment becomes the value,
                // so "x-1-2" maps x to 1.
                List<string> list = HelperUtils.SplitText(pDic[key], ";", -1);
                foreach (string str in list)
                    if (str.Contains("-")) targetDic[str.Split('-')[0]] = str.Split('-')[1];
            }
        }
    }
}

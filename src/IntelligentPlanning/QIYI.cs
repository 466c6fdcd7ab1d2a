/*
 * Implements the PTBase contract for one web betting platform: it builds endpoint URLs, logs in
 * with a hashed auth code and keeps a bearer token, reads balance and prize odds, and posts bet
 * batches as JSON. Most methods switch on AppState.Config.Lottery.Group, and the UpDown group
 * hands prize lookup and betting to CgHelper. Lottery types that CheckLotteryIsVR flags are sent
 * to VRUrl, which FetchVRData sets during VRWebLoginMain. Login must run first, because InputWeb
 * stores the bearer token on HttpHelper for later calls, and DoRefreshToken renews that token once
 * ExpireTime passes. GetPrize caches results in PrizeStorage, and BetsMain relies on
 * GetPlayMethodID and GetNumberString to encode each plan.
 */
using Games;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WebLog;

namespace IntelligentPlanning
{
	/// <summary>
	/// URL builders below all start from GetLine(). Only GetIndexCode, GetBetsLine and
	/// GetLotteryLine switch to the VR host, which comes from the VRUrl value that FetchVRData
	/// sets.
	/// </summary>
	public class QIYI : PTBase
	{
		public override string GetLoginLine()
		{
			return this.GetLine() + "/Login";
		}

		public override string GetIndexLine()
		{
			return this.GetLine() + "/";
		}

		/// <summary>
		/// For VR lotteries the issue info comes from a fixed GameInfo path on the VR host, so the
		/// lottery ID is not part of that URL.
		/// </summary>
		public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
		{
			// GetBetsLotteryID yields null for an unmapped type, and string concatenation then
			// appends nothing, leaving the URL ending in a slash.
			string result = this.GetLine() + "/api/Bet/IssueInfo/" + this.GetBetsLotteryID(pType);
			if (this.CheckLotteryIsVR(pType))
			{
				result = this.GetVRUrl() + "/v/api/Bet/GameInfo";
			}
			return result;
		}

        /// <summary>
        /// The wallet URL is the same for every lottery type; pType only satisfies the override
        /// signature.
        /// </summary>
        public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
		{
			return this.GetLine() + "/api/Wallet/GetWalletAmount";
		}

		public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
		{
			// BetsMain picks this line from the first plan's type, so a whole batch goes to the
			// host chosen by that plan.
			string result = this.GetLine() + "/api/Bet/Confirm";
			if (this.CheckLotteryIsVR(pType))
			{
				result = this.GetVRUrl() + "/v/api/Bet/Confirm";
			}
			return result;
		}

		public override string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll = false)
		{
			// pAll does not affect the result. GetPrize uses this line as the referer for its
			// GameInfo requests.
			string result = this.GetLine() + "/Bet/" + this.GetBetsLotteryID(pType);
			if (this.CheckLotteryIsVR(pType))
			{
				result = this.GetVRUrl() + "/";
			}
			return result;
		}

		public override string GetQuitPTLine()
		{
			// The quit line is the login page; QuitPT sends a plain GET to it.
			return this.GetLine() + "/Login";
		}

		public override string GetVRUrl()
		{
			return this.VRUrl;
		}

		/// <summary>
		/// Returns a prize string in one of three ways: UpDown lotteries ask CgHelper, a
		/// PrizeStorage hit is reused, and otherwise the account's return point and the game's odds
		/// are fetched to compute Prize. Cached values containing a colon are composite strings
		/// from GetMixPrize and are returned as they are. Plain cached values are put back into
		/// Prize and then formatted by base.GetPrize.
		/// </summary>
		public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
		{
			if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
			{
				// Prize is stored as well as returned because BetsMain passes this.Prize to
				// CgHelper.Bet for UpDown lotteries.
				this.Prize = CgHelper.GetCgPrize(this.GetBetsLotteryID(pType));
				return this.Prize;
			}
			// Cache key of account PTID, lottery type and play name, e.g. PTID 12, a type X and
			// play 前三直选复式 give "12_X_前三直选复式", so accounts and plays never share an entry.
			string text = string.Format("{0}_{1}_{2}", AppState.AccountData.PTID, pType, playName);
			// Set only when the platform figures were read. Failed reads fall through with the old
			// Prize and are not cached, so the next call fetches again.
			bool prizeRead = false;
			try
			{
				if (AppState.Config.Lottery.Group != ConfigurationStatus.LotteryGroup.UpDown)
				{
					string storedPrize;
					if (this.PrizeStorage.TryGetValue(text, out storedPrize))
					{
						// A colon marks a composite value built by GetMixPrize, which already
						// holds the final odds.
						if (storedPrize.Contains(":"))
						{
							return storedPrize;
						}
						this.Prize = storedPrize;
						return base.GetPrize(pType, playName);
					}
				}
				// The user info request uses the fixed path argument 1 whatever the lottery; its
				// reply supplies UserReturnPoint.
				string userGameInfoLine = string.Format("{0}/api/Bet/UserGameInfo/{1}", this.GetLine(), "1");
				string indexLine = this.GetIndexLine();
				string b = "";
				// b stays empty when this request fails, which skips the whole calculation and
				// leaves prizeRead false.
				HttpHelper.GetResponse(ref b, userGameInfoLine, "POST", "", indexLine, AppState.DefaultTimeout, "UTF-8", true, false, "");
				if (b != "")
				{
					this.Rebate = HelperUtils.GetBetween(b, "\"UserReturnPoint\":", ",", 0);
					double num = Convert.ToDouble(this.Rebate);
					// Base prize fallback order: the literal 1800, then the configured BasePrize,
					// then a per-platform MaxRebateDic entry, with later ones winning. FloorOdds
					// from GameInfo overrides all of these when it parses.
					string basePrize = "1800";
					if (AppState.AccountData.Configuration.BasePrize != "")
					{
						basePrize = AppState.AccountData.Configuration.BasePrize;
					}
					if (AppState.AccountData.Configuration.MaxRebateDic.ContainsKey(AppState.CurrentPT.PTID))
					{
						basePrize = AppState.AccountData.Configuration.MaxRebateDic[AppState.CurrentPT.PTID];
					}
					string betsLotteryID = this.GetBetsLotteryID(pType);
					string betsLine = string.Format("{0}/api/Bet/GameInfo/{1}", this.GetLine(), betsLotteryID);
					string lotteryLine = this.GetLotteryLine(pType, false);
					// b is reused for the GameInfo reply, replacing the user info text that has
					// already been read.
					HttpHelper.GetResponse(ref b, betsLine, "GET", string.Empty, lotteryLine, AppState.DefaultTimeout, "UTF-8", true, false, "");
					// An empty body or a login hint means the session dropped. AgainLoginMain logs
					// in again and the request is sent once more, and that second answer is used
					// as it comes.
					if (b == "" || this.CheckBreakConnect(b))
					{
						this.AgainLoginMain(pType, b, 10, false);
						HttpHelper.GetResponse(ref b, betsLine, "GET", string.Empty, lotteryLine, AppState.DefaultTimeout, "UTF-8", true, false, "");
					}
					// Parse errors here are swallowed, so the prize is still computed from
					// whichever base value is set and the undiscounted rebate.
					try
					{
						string playMethodID = this.GetPlayMethodID(pType, playName);
						GameInfo gameInfo = JsonConvert.DeserializeObject<GameInfo>(b);
						// FloorOdds is taken before the play lookup, so it stays in effect even
						// when the lookup below throws.
						basePrize = gameInfo.FloorOdds.ToString();
						Info info = gameInfo.BetTypeInfos[playMethodID];
						if (info != null && info.State)
						{
							Award award = new Award();
							// A single award is used directly. Otherwise the award keyed by the
							// play method ID is used, with the first award as fallback. Its
							// PrizeDiscount lowers the rebate, e.g. rebate 5 and discount 1 leave
							// 4.
							if (info.Awards?.Count == 1)
							{
								award = info.Awards.FirstOrDefault().Value;
							}
							else if (!info.Awards.TryGetValue(playMethodID, out award))
							{
								award = info.Awards.FirstOrDefault().Value;
							}
							num -= award.PrizeDiscount;
						}
					}
					catch (Exception)
					{
					}
					// Prize = base + rebate × 20, e.g. base 1800 and rebate 4 give 1800 + 80 =
					// 1880. A non-numeric configured base throws here and is absorbed by the outer
					// catch.
					this.Prize = (Convert.ToDouble(basePrize) + num * 2.0 * 10.0).ToString();
					prizeRead = true;
				}
			}
			catch
			{
			}
			string mixPrize;
			// GetMixPrize runs even after a failed fetch, using whatever Prize holds; only a value
			// from a successful fetch is cached.
			if (this.GetMixPrize(pType, playName, this.Prize, out mixPrize))
			{
				if (prizeRead)
				{
					// The composite string itself is cached, which is why cached values with a
					// colon are returned directly above.
					this.PrizeStorage.Add(text, mixPrize);
				}
				return mixPrize;
			}
			if (prizeRead)
			{
				// The raw computed prize is cached, and base.GetPrize formats it on this call and
				// on later cache hits.
				this.PrizeStorage.Add(text, this.Prize);
			}
			return base.GetPrize(pType, playName);
		}

		/// <summary>
		/// Builds colon-separated multi-odds strings for two SSC play families and reports whether
		/// it did. Other groups and plays return false with an empty result.
		/// </summary>
		private bool GetMixPrize(ConfigurationStatus.LotteryType pType, string playName, string prize, out string mixPrize)
		{
			mixPrize = string.Empty;
			if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
			{
				// Plays with 龙虎 but without 新 get three parts: half the base-formatted prize
				// twice, then the platform prize divided by 200. E.g. prize 1900 and a base value
				// of 4 give "2:2:9.5". A non-numeric prize makes decimal.Parse throw to the
				// caller.
				if (playName.Contains("龙虎") && !playName.Contains("新"))
				{
					string longHuPrize = base.GetPrize(pType, playName);
					decimal num = decimal.Parse(prize) / 100m / 2m;
					decimal longHuOdds = decimal.Parse(longHuPrize) / 2m;
					mixPrize = string.Format("{0}:{1}:{2}", longHuOdds, longHuOdds, num);
					return true;
				}
				// For 混合组选 and 三组选包胆 plays the second part is half the first, e.g. a base value of
				// 1900 gives "1900:950".
				if (playName.Contains("混合组选") || playName.Contains("三组选包胆"))
				{
					string groupPrize = base.GetPrize(pType, playName);
					decimal zu6Odds = decimal.Parse(groupPrize) / 2m;
					mixPrize = string.Format("{0}:{1}", groupPrize, zu6Odds);
					return true;
				}
			}
			return false;
		}

		public override void QuitPT()
		{
			// Sends a GET to the login page with the index page as referer; the response is not
			// examined.
			string betsLine = this.GetQuitPTLine();
			string lotteryLine = this.GetIndexLine();
			string text = "";
			HttpHelper.GetPageResponse(ref text, betsLine, "GET", string.Empty, lotteryLine, AppState.DefaultTimeout, "UTF-8", true);
		}

		public override bool CheckReturn(string pResponseText, bool pIsChange)
		{
			// Success is either a JSON Success flag of true or the exact success text that
			// ParseBetResponse and BetsMain also produce; pIsChange is not consulted.
			return pResponseText.Contains("\"Success\":true") || pResponseText == "投注成功";
		}

		public override string GetReturn(string pResponseText)
		{
			// The raw body is returned unchanged, so BetsMain shows the server reply itself as the
			// hint.
			return pResponseText;
		}

		public override bool CheckBreakConnect(string pHint)
		{
			// Any text containing 登录 counts as a dropped session; GetPrize and BetsMain use this
			// to trigger a new login.
			return pHint.Contains("登录");
		}

		public override string ParseBetResponse(string pResponseText)
		{
			// UpDown replies that look like JSON yield their message field with unicode escapes
			// decoded.
			if (pResponseText.Contains("{") && AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
			{
				return HelperUtils.UnescapeUnicode(HelperUtils.GetBetween(pResponseText, "\"message\":\"", "\"", 0));
			}
			string text = "";
			if (this.CheckReturn(pResponseText, false))
			{
				text = "投注成功";
			}
			else
			{
				// Failures show ErrorMessage, falling back to the numeric ErrorMessageCode when no
				// message text is found.
				text = HelperUtils.GetBetween(pResponseText, "\"ErrorMessage\":\"", "\"", 0);
				if (text == "")
				{
					text = HelperUtils.GetBetween(pResponseText, "\"ErrorMessageCode\":", ",", 0);
				}
			}
			return text;
		}

		public override string GetPTLotteryName(ConfigurationStatus.LotteryType pType)
		{
			return HelperUtils.GetLotteryName(pType);
		}

		public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
		{
			try
			{
				string accountsMemLine = this.GetAccountsMemLine(pType);
				string lotteryLine = this.GetIndexLine();
				string s = "";
				HttpHelper.GetResponse(ref s, accountsMemLine, "POST", "", lotteryLine, AppState.DefaultTimeout, "UTF-8", true, false, "");
				AppState.AccountData.BankBalance = Convert.ToDouble(s);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Login runs in two steps: OpenAuthPage gathers cookies, then InputWeb posts the
		/// credentials. IsLoginVR is cleared so that VRWebLoginMain repeats the VR handshake for
		/// the new session.
		/// </summary>
		public override bool WebLoginMain(string pID, string pW, ref string pHint)
		{
			if (!this.OpenAuthPage())
			{
				return false;
			}
			if (!this.InputWeb(pID, pW, ref pHint))
			{
				return false;
			}
			this.IsLoginVR = false;
			return true;
		}

		/// <summary>
		/// Loads the auth page with no referer to pick up its cookies, and ConvertCookie moves them
		/// from that URL to the host line so later API calls send them. The response is not
		/// checked, so this always returns true.
		/// </summary>
		public bool OpenAuthPage()
		{
			string referer = "";
			string betsLine = this.GetLine() + "/auth?url=%2F";
			string responseText = "";
			HttpHelper.GetPageResponse(ref responseText, betsLine, "GET", string.Empty, referer, AppState.DefaultTimeout, "UTF-8", true);
			HttpHelper.ConvertCookie(betsLine, this.GetHostLine());
			return true;
		}

		/// <summary>
		/// Posts a JSON login with an AuthCode hashed from the lowercased ID, the password and a
		/// salt, and demo hosts use their own salt. On Result 0 the access token becomes a Bearer
		/// Authorization header on HttpHelper. Lottery names containing 涨跌 also need an external CG
		/// login through CreateOrLogin, and its failure fails the whole login.
		/// </summary>
		public bool InputWeb(string pID, string pW, ref string pHint)
		{
			bool flag = false;
			try
			{
				string lotteryLine = this.GetLoginLine();
				string text = this.GetLine() + "/api/Token/Login";
				string responseResult = "";
				string authSalt = "YOUR_AUTH_SALT";
				if (text.Contains("demo"))
				{
					authSalt = "YOUR_DEMO_AUTH_SALT";
				}
				// Only the ID is lowercased before hashing; the password goes in as typed.
				string authCode = HelperUtils.ComputeHash(pID.ToLower() + pW + authSalt);
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("{");
				// JsonConvert.ToString quotes and escapes the ID and password, so quotes or
				// backslashes in them still give valid JSON.
				stringBuilder.Append("\"LoginId\":" + JsonConvert.ToString(pID) + ",");
				stringBuilder.Append("\"Password\":" + JsonConvert.ToString(pW) + ",");
				stringBuilder.Append("\"AuthCode\":\"" + authCode + "\"");
				stringBuilder.Append("}");
				string postData = stringBuilder.ToString();
				HttpHelper.GetJsonResponse(ref responseResult, text, "POST", postData, lotteryLine, AppState.DefaultTimeout, "UTF-8", true, pID, false);
				flag = responseResult.Contains("\"Result\":0");
				if (!flag)
				{
					// On failure the hint is the raw text after "Result": up to the closing brace.
					// Code 6 is replaced by a readable message, and other codes are shown as they
					// are.
					pHint = HelperUtils.GetBetween(responseResult, "\"Result\":", "}", 0);
					if (pHint == "6")
					{
						pHint = "账号或者密码错误";
					}
				}
				else
				{
					// These static HttpHelper fields carry the token on every following request,
					// including the one DoRefreshToken sends.
					HttpHelper.BetsTokenKey = "Authorization";
					HttpHelper.BetsTokenValue = string.Format("Bearer {0}", HelperUtils.GetBetween(responseResult, "\"access_token\":\"", "\"", 0));
					if (AppState.Config.Lottery.Name.Contains("涨跌"))
					{
						responseResult = string.Empty;
						// The game code comes from GetCgGameId, which gives an empty string for
						// types it does not list.
						DdCgLoginRequest ddCgLoginRequest = new DdCgLoginRequest
						{
							gameCode = QIYI.GetCgGameId(AppState.Config.Lottery.Type),
							gameType = "68"
						};
						HttpHelper.GetJsonResponse(ref responseResult, this.GetLine() + "/api/ExternalGame/CreateOrLogin", "POST", JsonConvert.SerializeObject(ddCgLoginRequest), this.GetLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
						DdCgLoginResponse ddCgLoginResponse = JsonConvert.DeserializeObject<DdCgLoginResponse>(responseResult);
						// An empty reply deserializes to null and fails this check; malformed JSON
						// throws into the catch below.
						if (ddCgLoginResponse?.Success == true)
						{
							CgHelper.DoCgLogin(ddCgLoginResponse.LoginUrl, false);
						}
						else
						{
							pHint = "CG游戏登入失败，请确认";
							flag = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception yields a generic hint and logs the full exception text.
				flag = false;
				pHint = "系统异常(exception)";
				WebLogAgent.Error("系统异常(exception) " + ex.ToString());
			}
			return flag;
		}

		/// <summary>
		/// Renews the bearer token only once ExpireTime has passed, and ExpireTime starts at
		/// DateTime.MinValue, so the first call always refreshes. A reply without access_token, or
		/// an exception, keeps the old token and ExpireTime, so the next call tries again.
		/// </summary>
		public override void DoRefreshToken()
		{
			if (DateTime.Now < this.ExpireTime)
			{
				return;
			}
			try
			{
				string text = this.GetLine() + "/api/Token/Refresh";
				string responseResult = string.Empty;
				HttpHelper.GetJsonResponse(ref responseResult, text, "GET", string.Empty, this.GetIndexLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
				if (responseResult.Contains("\"access_token\":\""))
				{
					HttpHelper.BetsTokenKey = "Authorization";
					HttpHelper.BetsTokenValue = string.Format("Bearer {0}", HelperUtils.GetBetween(responseResult, "\"access_token\":\"", "\"", 0));
					// The new token is treated as valid for 2599 seconds from now.
					this.ExpireTime = DateTime.Now.AddSeconds(2599.0);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Non-VR types and an existing VR session return true at once. Otherwise it fetches the VR
		/// entry link, copies the main site's cookies to the VR host and checks the VR page.
		/// IsLoginVR is set only after both steps succeed, so a failure is retried on the next
		/// call.
		/// </summary>
		public override bool VRWebLoginMain(ConfigurationStatus.LotteryType pType)
		{
			if (this.CheckLotteryIsVR(pType) && !this.IsLoginVR)
			{
				string vrData = "";
				if (!this.FetchVRData(pType, ref vrData))
				{
					return false;
				}
				string cookies = HttpHelper.GetCookieString(this.GetUrlLine(), null);
				HttpHelper.SaveCookies(cookies, this.GetVRHostLine());
				if (!this.VerifyVRLogin(pType, vrData))
				{
					return false;
				}
				this.IsLoginVR = true;
			}
            return true;
        }

		/// <summary>
		/// The VR launch page embeds a url= link. pVRData gets the link up to the closing quote,
		/// and VRUrl gets the part before /Account, which then serves as the base for VR API URLs.
		/// </summary>
		public bool FetchVRData(ConfigurationStatus.LotteryType pType, ref string pVRData)
		{
			string indexLine = this.GetIndexLine();
			string text = this.GetLine() + "/Home/VR?id=" + this.GetBetsLotteryID(pType);
			string s = "";
			HttpHelper.GetResponse(ref s, text, "GET", string.Empty, indexLine, AppState.DefaultTimeout, "UTF-8", true, false, "");
			bool result;
			// The assignment inside the condition keeps the found flag as the return value;
			// without url= neither output is set.
			if (result = s.Contains("url="))
			{
				pVRData = HelperUtils.GetBetween(s, "url=", "\"", 0);
				this.VRUrl = HelperUtils.GetBetween(s, "url=", "/Account", 0);
			}
			return result;
		}

		/// <summary>
		/// Follows the VR link with no referer, and the session counts as valid only if the page
		/// contains the text VR GAMING.
		/// </summary>
		public bool VerifyVRLogin(ConfigurationStatus.LotteryType pType, string pVRData)
		{
			string referer = "";
			string s = "";
			HttpHelper.GetResponse(ref s, pVRData, "GET", string.Empty, referer, AppState.DefaultTimeout, "UTF-8", true, false, "");
			return s.Contains("VR GAMING");
		}

		public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
		{
			// Wraps one plan in a list so both overloads share the batch logic.
			return this.BetsMain(new List<ConfigurationStatus.SCPlan> { plan }, ref pHint);
		}

		/// <summary>
		/// UpDown lotteries bet through CgHelper with the cached Prize. Otherwise each plan whose
		/// IsMNBets is false adds one BetItem2 per number entry that SkipBets lets through, and all
		/// items go out in a single POST.
		/// </summary>
		public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
		{
			List<object> list = new List<object>();
			try
			{
				if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
				{
					return CgHelper.Bet(this.GetBetsLotteryID(AppState.Config.Lottery.Type), this.Prize, planList, ref pHint);
				}
				// An empty planList throws here, and the catch logs the error and returns false.
				string betsLine = this.GetBetsLine(planList[0].Type);
				string a = "";
				string text = string.Empty;
				string expect = string.Empty;
				foreach (ConfigurationStatus.SCPlan scplan in planList)
				{
					if (!scplan.IsMNBets)
					{
						Dictionary<string, Dictionary<string, List<string>>> numberGroups = scplan.PTNumberListDic;
						foreach (string key in numberGroups.Keys)
						{
							Dictionary<string, List<string>> dictionary = numberGroups[key];
							foreach (string numberKey in dictionary.Keys)
							{
								if (!scplan.SkipBets(numberKey, true))
								{
									List<string> numberList = scplan.GetPTNumberList(dictionary[numberKey]);
									// Each item carries the play method ID, the encoded numbers, a
									// false flag, 1-based positions from GetRXWZString, the plan's
									// money, the AutoTimes multiplier as an int, and 0.
									list.Add(new BetItem2<string, string, bool, string, double, int, int>(this.GetPlayMethodID(scplan.Type, scplan.Play), this.GetNumberString(numberList, scplan.Play, null), false, this.GetRXWZString(scplan.RXWZ), scplan.Money, Convert.ToInt32(scplan.AutoTimes(numberKey, true)), 0));
								}
							}
						}
						// These are overwritten for each plan, so a batch of several plans is sent
						// with the last such plan's lottery ID and issue.
						text = this.GetBetsLotteryID(scplan.Type);
						expect = scplan.CurrentExpect;
					}
				}
				// With nothing to send, e.g. every plan had IsMNBets or every number was skipped,
				// success is reported without any request.
				if (list.Count == 0)
				{
					pHint = "投注成功";
					return true;
				}
				// A fresh GUID string is built on every call.
				BetRequest2<string, string, bool, string, string, List<object>> data = new BetRequest2<string, string, bool, string, string, List<object>>(text, expect, false, Guid.NewGuid().ToString(), "0", list);
				// The bet URL doubles as the referer, and BetsTimeout is used instead of
				// DefaultTimeout.
				HttpHelper.GetJsonResponse(ref a, betsLine, "POST", JsonConvert.SerializeObject(data), betsLine, AppState.BetsTimeout, "UTF-8", true, "", true);
				bool result = this.CheckReturn(a, true);
				pHint = this.GetReturn(a);
				// A failed bet with a login hint only flags the platform for a new login; the bet
				// is not retried here.
				if (!result && this.CheckBreakConnect(a))
				{
					AppState.CurrentPT.NeedsRelogin = true;
				}
				return result;
			}
			catch (Exception ex)
			{
				// The log holds the items serialized so far, which may be only part of the batch.
				WebLogAgent.Error("投注报错:" + JsonConvert.SerializeObject(list) + " " + ex.StackTrace);
				ErrorLogger.LogError(ex.ToString(), "");
			}
			return false;
		}

        /// <summary>
        /// Encodes a plan's numbers into the text the platform expects, chosen by lottery group and
        /// play name. Branches are tested in order, so a name that matches an earlier test never
        /// reaches the later ones. Other groups, and 11x5 plays that are neither single nor
        /// compound, give an empty string.
        /// </summary>
        public override string GetNumberString(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            string text = "";
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
            {
                if (playName.Contains("后四组选24") || playName.Contains("五星组选120") || playName.Contains("不定位") || playName.Contains("一帆风顺") || playName.Contains("好事成双"))
                {
                    // These plays send the entries joined with no separator, e.g. ["1","2","3"]
                    // gives "123".
                    text = string.Join("", pNumberList.ToArray());
                }
                else if (playName.Contains("二大小单双"))
                {
                    // Only the first entry is used, with dashes turned into commas, e.g. "1-2"
                    // becomes "1,2".
                    text = pNumberList.FirstOrDefault();
                    text = text.Replace("-", ",");
                }
                else if (HelperUtils.IsCompoundPlay(playName))
                {
                    text = HelperUtils.JoinList(pNumberList, ",");
                    // Star placeholders are stripped after joining, leaving empty positions
                    // between the commas.
                    text = text.Replace("*", "");
                }
                else if (playName.Contains("定位胆"))
                {
                    // The fourth character of the play name picks the position through
                    // PositionIndexMap. That slot gets ConcatList of the numbers and the other
                    // four of five stay "*", e.g. index 2 gives "*,*,X,*,*" and then ",,X,,".
                    int value = AppState.PositionIndexMap[playName[3].ToString()];
                    List<string> list2 = new List<string>();
                    for (int j = 0; j < 5; j++)
                    {
                        string slot = "*";
                        if (j == value)
                        {
                            slot = HelperUtils.ConcatList(pNumberList);
                        }
                        list2.Add(slot);
                    }
                    text = HelperUtils.JoinList(list2, ",");
                    text = text.Replace("*", "");
                }
                else if (!HelperUtils.IsDragonTigerPlay(playName))
                {
                    if (!HelperUtils.IsGroupPlay(playName))
                    {
                        text = HelperUtils.JoinList(pNumberList, ",");
                    }
                    else if (playName.Contains("复式"))
                    {
                        text = HelperUtils.ConcatList(pNumberList);
                    }
                    else
                    {
                        text = HelperUtils.JoinList(pNumberList, ",");
                    }
                }
                else
                {
                    text = HelperUtils.JoinList(pNumberList, ",");
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                // Single 11x5 plays join with commas, and compound ones with spaces.
                if (HelperUtils.IsSinglePlay(playName))
                {
                    text = HelperUtils.JoinList(pNumberList, ",");
                }
                else if (HelperUtils.IsCompoundPlay(playName))
                {
                    text = HelperUtils.JoinList(pNumberList, " ");
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                if (HelperUtils.IsSinglePlay(playName))
                {
                    text = HelperUtils.JoinList(pNumberList, ",");
                }
                else if (HelperUtils.IsCompoundPlay(playName))
                {
                    text = HelperUtils.JoinList(pNumberList, ",");
                    // Compound PK10 plays strip star placeholders after joining, leaving empty
                    // positions.
                    text = text.Replace("*", "");
                }
                else if (HelperUtils.IsSumPlay(playName))
                {
                    text = HelperUtils.JoinList(pNumberList, ",");
                }
                else
                {
                    // Position plays fill one slot: 冠军 is slot 0, 亚军 slot 1, and otherwise GetRank
                    // minus one. E.g. rank 3 fills slot index 2, and the other slots become empty
                    // positions once stars are stripped.
                    int num;
                    if (playName.Contains("冠军"))
                    {
                        num = 0;
                    }
                    else if (playName.Contains("亚军"))
                    {
                        num = 1;
                    }
                    else
                    {
                        num = HelperUtils.GetRank(playName) - 1;
                    }
                    List<string> list3 = new List<string>();
                    // 猜冠军猜冠军 uses a single slot and every other position play uses ten.
                    int slotCount = (playName == "猜冠军猜冠军") ? 1 : 10;
                    for (int k = 0; k < slotCount; k++)
                    {
                        string slot = "*";
                        if (k == num)
                        {
                            slot = HelperUtils.JoinList(pNumberList, " ");
                        }
                        list3.Add(slot);
                    }
                    text = HelperUtils.JoinList(list3, ",");
                    text = text.Replace("*", "");
                }
            }
            return text;
        }

		/// <summary>
		/// Turns 0-based positions into 1-based ones, e.g. [0,2,4] becomes 1,3,5 before JoinInts
		/// joins them with commas. A null list gives an empty string.
		/// </summary>
		public override string GetRXWZString(List<int> pRXWZ)
		{
			string result = "";
			if (pRXWZ != null)
			{
				List<int> list = new List<int>();
				for (int i = 0; i < pRXWZ.Count; i++)
				{
					list.Add(pRXWZ[i] + 1);
				}
				result = HelperUtils.JoinInts(list, ",");
			}
			return result;
		}

		/// <summary>
		/// Maps a play name to the platform's play ID for the active lottery group, and an unlisted
		/// name yields an empty string. GetPrize also uses the ID as the key into GameInfo
		/// BetTypeInfos. In SSC exact names are checked first, then any name containing 定位胆 maps to
		/// 21, then dragon-tiger and 不定位 names are matched.
		/// </summary>
		public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
		{
			string result = "";
			if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
			{
				switch (playName)
				{
				case "前三直选单式":
					result = "6";
					break;
				case "前三直选复式":
					result = "5";
					break;
				case "前三组三复式":
					result = "54";
					break;
				case "前三组三单式":
					result = "55";
					break;
				case "前三组六复式":
					result = "56";
					break;
				case "前三组六单式":
					result = "57";
					break;
				case "前三混合组选":
					result = "66";
					break;
				case "后三直选单式":
					result = "10";
					break;
				case "后三直选复式":
					result = "9";
					break;
				case "后三组三复式":
					result = "62";
					break;
				case "后三组三单式":
					result = "63";
					break;
				case "后三组六复式":
					result = "64";
					break;
				case "后三组六单式":
					result = "65";
					break;
				case "后三混合组选":
					result = "68";
					break;
				case "中三直选单式":
					result = "8";
					break;
				case "中三直选复式":
					result = "7";
					break;
				case "中三组三复式":
					result = "58";
					break;
				case "中三组三单式":
					result = "59";
					break;
				case "中三组六复式":
					result = "60";
					break;
				case "中三组六单式":
					result = "61";
					break;
				case "中三混合组选":
					result = "67";
					break;
				case "前二直选单式":
					result = "12";
					break;
				case "前二直选复式":
					result = "11";
					break;
				case "前二组选单式":
					result = "51";
					break;
				case "前二组选复式":
					result = "50";
					break;
				case "后二直选单式":
					result = "14";
					break;
				case "后二直选复式":
					result = "13";
					break;
				case "后二组选单式":
					result = "53";
					break;
				case "后二组选复式":
					result = "52";
					break;
				case "后四直选单式":
					result = "4";
					break;
				case "后四直选复式":
					result = "3";
					break;
				case "后四组选24":
					result = "46";
					break;
				case "五星直选单式":
					result = "2";
					break;
				case "五星直选复式":
					result = "1";
					break;
				case "任三直选单式":
					result = "18";
					break;
				case "任三直选复式":
					result = "17";
					break;
				case "任三组三单式":
					result = "125";
					break;
				case "任三组三复式":
					result = "124";
					break;
				case "任三组六单式":
					result = "127";
					break;
				case "任三组六复式":
					result = "126";
					break;
				case "任二直选单式":
					result = "20";
					break;
				case "任二直选复式":
					result = "19";
					break;
				case "任二组选单式":
					result = "132";
					break;
				case "任二组选复式":
					result = "131";
					break;
				case "任四直选单式":
					result = "16";
					break;
				case "任四直选复式":
					result = "15";
					break;
				case "任三混合组选":
					result = "128";
					break;
				case "前三组选包胆":
					result = "80";
					break;
				case "中三组选包胆":
					result = "81";
					break;
				case "后三组选包胆":
					result = "82";
					break;
				case "前二组选包胆":
					result = "83";
					break;
				case "后二组选包胆":
					result = "84";
					break;
				case "五星组选120":
					result = "40";
					break;
				case "趣味一帆风顺":
					result = "116";
					break;
				case "趣味好事成双":
					result = "117";
					break;
				case "大小单双前二大小单双":
					result = "114";
					break;
				case "大小单双后二大小单双":
					result = "115";
					break;
				case "前四直选单式":
					result = "269";
					break;
				case "前四直选复式":
					result = "268";
					break;
				case "前四组选24":
					result = "372";
					break;
				default:
					if (playName.Contains("定位胆"))
					{
						result = "21";
					}
					else
					{
						// Dispatching on length and one character only narrows the candidates.
						// Each branch still compares the full name, so a name of the right shape
						// that is not listed stays empty.
						switch (playName.Length)
						{
						case 4:
							switch (playName[2])
							{
							case '万':
								switch (playName)
								{
								case "龙虎万千":
									result = "149";
									break;
								case "龙虎万百":
									result = "150";
									break;
								case "龙虎万十":
									result = "151";
									break;
								case "龙虎万个":
									result = "152";
									break;
								}
								break;
							case '十':
								switch (playName)
								{
								case "龙虎十个":
									result = "158";
									break;
								}
								break;
							case '千':
								switch (playName)
								{
								case "龙虎千百":
									result = "153";
									break;
								case "龙虎千十":
									result = "154";
									break;
								case "龙虎千个":
									result = "155";
									break;
								}
								break;
							case '百':
								switch (playName)
								{
								case "龙虎百十":
									result = "156";
									break;
								case "龙虎百个":
									result = "157";
									break;
								}
								break;
							}
							break;
						case 5:
							switch (playName[3])
							{
							case '万':
								switch (playName)
								{
								case "新龙虎万千":
									result = "306";
									break;
								case "新龙虎万百":
									result = "307";
									break;
								case "新龙虎万十":
									result = "308";
									break;
								case "新龙虎万个":
									result = "309";
									break;
								}
								break;
							case '十':
								switch (playName)
								{
								case "新龙虎十个":
									result = "315";
									break;
								}
								break;
							case '千':
								switch (playName)
								{
								case "新龙虎千百":
									result = "310";
									break;
								case "新龙虎千十":
									result = "311";
									break;
								case "新龙虎千个":
									result = "312";
									break;
								}
								break;
							case '百':
								switch (playName)
								{
								case "新龙虎百十":
									result = "313";
									break;
								case "新龙虎百个":
									result = "314";
									break;
								}
								break;
							}
							break;
						case 7:
							switch (playName[3])
							{
							case '前':
								switch (playName)
								{
								case "不定位前三一码":
									result = "108";
									break;
								case "不定位前三二码":
									result = "109";
									break;
								case "不定位前四一码":
									result = "104";
									break;
								case "不定位前四二码":
									result = "105";
									break;
								}
								break;
							case '后':
								switch (playName)
								{
								case "不定位后三一码":
									result = "110";
									break;
								case "不定位后三二码":
									result = "111";
									break;
								case "不定位后四一码":
									result = "106";
									break;
								case "不定位后四二码":
									result = "107";
									break;
								}
								break;
							case '中':
								switch (playName)
								{
								case "不定位中三一码":
									result = "147";
									break;
								case "不定位中三二码":
									result = "148";
									break;
								}
								break;
							}
							break;
						}
					}
					break;
				}
			}
			else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
			{
				if (playName != null)
				{
					switch (playName.Length)
					{
					case 6:
						switch (playName[1])
						{
						case '三':
							if (playName == "前三直选单式")
							{
								result = "1002";
							}
							break;
						case '二':
							if (playName == "前二直选单式")
							{
								result = "1008";
							}
							break;
						}
						break;
					case 7:
						switch (playName[4])
						{
						case '一':
							switch (playName)
							{
							case "任选复式一中一":
								result = "1037";
								break;
							case "任选单式一中一":
								result = "1038";
								break;
							}
							break;
						case '二':
							switch (playName)
							{
							case "任选复式二中二":
								result = "1039";
								break;
							case "任选单式二中二":
								result = "1040";
								break;
							}
							break;
						case '三':
							switch (playName)
							{
							case "任选复式三中三":
								result = "1041";
								break;
							case "任选单式三中三":
								result = "1042";
								break;
							}
							break;
						case '四':
							switch (playName)
							{
							case "任选复式四中四":
								result = "1043";
								break;
							case "任选单式四中四":
								result = "1044";
								break;
							}
							break;
						case '五':
							switch (playName)
							{
							case "任选复式五中五":
								result = "1045";
								break;
							case "任选单式五中五":
								result = "1046";
								break;
							}
							break;
						}
						break;
					}
				}
			}
			else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
			{
				if (playName != null)
				{
					switch (playName.Length)
					{
					case 5:
						switch (playName[2])
						{
						case '三':
							switch (playName)
							{
							case "猜前三单式":
								result = "3002";
								break;
							case "猜前三复式":
								result = "3001";
								break;
							case "猜前三和值":
								result = "3028";
								break;
							}
							break;
						case '二':
							switch (playName)
							{
							case "猜前二单式":
								result = "3004";
								break;
							case "猜前二复式":
								result = "3003";
								break;
							case "猜前二和值":
								result = "3023";
								break;
							}
							break;
						case '四':
							switch (playName)
							{
							case "猜前四单式":
								result = "3010";
								break;
							case "猜前四复式":
								result = "3009";
								break;
							}
							break;
						case '五':
							switch (playName)
							{
							case "猜前五单式":
								result = "3012";
								break;
							case "猜前五复式":
								result = "3011";
								break;
							}
							break;
						}
						break;
					case 6:
						if (playName == "猜冠军猜冠军")
						{
							result = "3005";
						}
						break;
					}
				}
				// This runs after the exact-name lookup, so any PK10 name containing 定位胆 ends up
				// as 3007 whatever matched above.
				if (playName.Contains("定位胆"))
				{
					result = "3007";
				}
			}
			else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
			{
				// UpDown lotteries use play ID 1 for every play name.
				result = "1";
			}
			return result;
		}

		/// <summary>
		/// Looks up the platform's lottery ID by the enum's name in the account's
		/// LotteryPlatformMapping. A type with no entry gives null, which the URL builders append
		/// as nothing.
		/// </summary>
		public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
		{
			string result;
			AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out result);
			return result;
		}

		/// <summary>
		/// Maps the four listed CG lottery types to their game codes. Every other type gets an
		/// empty string, which InputWeb sends unchanged in the CreateOrLogin request.
		/// </summary>
		private static string GetCgGameId(ConfigurationStatus.LotteryType type)
		{
			switch (type)
			{
			case ConfigurationStatus.LotteryType.BABTLINE1FC:
				return "bakline1fc";
			case ConfigurationStatus.LotteryType.BAETHLINE1FC:
				return "baethkline1fc";
			case ConfigurationStatus.LotteryType.BABTLINE5FC:
				return "bakline5fc";
			case ConfigurationStatus.LotteryType.BAETHLINE5FC:
				return "baethkline5fc";
			default:
				return "";
			}
		}

		/// <summary>
		/// Written only by DoRefreshToken after a successful refresh.
		/// </summary>
		public DateTime ExpireTime { get; set; }
	}
}

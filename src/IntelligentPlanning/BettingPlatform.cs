/*
 * Drives one betting site's web API for automated play: logging in, refreshing the bearer token,
 * entering the VR sub-site, reading prizes and balance, and submitting bets. The login methods
 * must run first. OpenAuthPage sets cookies, and InputWeb stores a bearer token in HttpHelper's
 * BetsTokenKey/BetsTokenValue, which later requests then carry. VRWebLoginMain fills VRUrl, which
 * the VR branches of the URL builders depend on. BetsMain turns each plan into items using
 * GetPlayMethodID, GetNumberString and GetRXWZString, and the prize shown to users comes from
 * GetPrize, which caches results in PrizeStorage. Up/down lotteries skip most of this and go
 * through CgHelper.
 */
using Games;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using WebLog;

namespace IntelligentPlanning
{
	public class BettingPlatform : PTBase
	{
		/// <summary>
		/// Secret mixed into the login AuthCode hash, read from the account configuration; GetKey
		/// can still replace it for demo URLs.
		/// </summary>
		protected virtual string Key
		{
			get
			{
				return AppState.AccountData.Configuration.EncryptKey;
			}
		}

		/// <summary>
		/// Time after which DoRefreshToken will call the refresh endpoint again. It starts at
		/// DateTime.MinValue, so the first refresh after login always goes out.
		/// </summary>
		private DateTime ExpireTime
		{
			get;
			set;
		}

		public override string GetLoginLine()
		{
			return this.GetLine() + "/Login";
		}

		public override string GetIndexLine()
		{
			return this.GetLine() + "/";
		}

		/// <summary>
		/// VR lotteries are served from the VR host, so the VR check replaces the default
		/// issue-info URL with the VR game-info URL. The VR URL is only meaningful after
		/// FetchVRData has set VRUrl.
		/// </summary>
		public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
		{
			string text = string.Format("{0}/api/Bet/IssueInfo/{1}", GetLine(), GetBetsLotteryID(pType));
			if (CheckLotteryIsVR(pType))
			{
				text = string.Format("{0}/v/api/Bet/GameInfo", GetVRUrl());
			}
			return text;
		}

		public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
		{
			return this.GetLine() + "/api/Wallet/GetWalletAmount";
		}

		public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
		{
			string text = string.Format("{0}/api/Bet/Confirm", GetLine());
			if (CheckLotteryIsVR(pType))
			{
				text = string.Format("{0}/v/api/Bet/Confirm", GetVRUrl());
			}
			return text;
		}

		/// <summary>
		/// pAll is accepted but not used here. For VR lotteries the page is the VR host root
		/// instead of the per-lottery bet page.
		/// </summary>
		public override string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll = false)
		{
			string text = string.Format("{0}/Bet/{1}", GetLine(), GetBetsLotteryID(pType));
			if (CheckLotteryIsVR(pType))
			{
				text = GetVRUrl() + "/";
			}
			return text;
		}

		public override string GetQuitPTLine()
		{
			return GetLine() + "/Login";
		}

		public string GetBetVerificationLine()
		{
			return GetLine() + "/api/Bet/GetBetVerification";
		}

		public override string GetVRUrl()
		{
			return VRUrl;
		}

		/// <summary>
		/// Logging out is just a GET of the login page with the index page as referer; the response
		/// is discarded.
		/// </summary>
		public override void QuitPT()
		{
			string quitLine = GetQuitPTLine();
			string indexLine = GetIndexLine();
			string text = "";
			HttpHelper.GetPageResponse(ref text, quitLine, "GET", string.Empty, indexLine, AppState.DefaultTimeout, "UTF-8", true);
		}

		/// <summary>
		/// Success is either a JSON body with "Success":true or the exact success literal, which is
		/// the same text ParseBetResponse and BetsMain produce. pIsChange is ignored.
		/// </summary>
		public override bool CheckReturn(string pResponseText, bool pIsChange)
		{
			return pResponseText.Contains("\"Success\":true") || pResponseText == "投注成功";
		}

		public override string GetReturn(string pResponseText)
		{
			return pResponseText;
		}

		/// <summary>
		/// A hint containing the login word is treated as a lost session; GetPrize and BetsMain use
		/// this check to trigger a re-login.
		/// </summary>
		public override bool CheckBreakConnect(string pHint)
		{
			return pHint.Contains("登录");
		}

		/// <summary>
		/// Up/down lotteries that answer with JSON report the unescaped "message" field directly.
		/// Other lotteries map a successful reply to the success literal. On failure the text is
		/// taken from "ErrorMessage", falling back to the raw value after "ErrorMessageCode": when
		/// that message is missing or empty.
		/// </summary>
		public override string ParseBetResponse(string pResponseText)
		{
			string text = "";
			if (pResponseText.Contains("{") && AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
			{
				return HelperUtils.UnescapeUnicode(HelperUtils.GetBetween(pResponseText, "\"message\":\"", "\"", 0));
			}
			if (CheckReturn(pResponseText, false))
			{
				text = "投注成功";
			}
			else
			{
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

		/// <summary>
		/// Up/down lotteries take their prize from CgHelper. Other groups use PrizeStorage, keyed
		/// by account, lottery and play. A cached value containing ":" is a mixed prize from
		/// GetMixPrize and is returned as is. Otherwise the value is copied to base.Prize and
		/// handed to the base class.
		/// </summary>
		public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
		{
			if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
			{
				base.Prize = CgHelper.GetCgPrize(GetBetsLotteryID(pType));
				return base.Prize;
			}
			string key = string.Format("{0}_{1}_{2}", AppState.AccountData.PTID, pType, playName);
			bool prizeRead = false;
			try
			{
				string prize;
				if (AppState.Config.Lottery.Group != ConfigurationStatus.LotteryGroup.UpDown && PrizeStorage.TryGetValue(key, out prize))
				{
					if (prize.Contains(":"))
					{
						return prize;
					}
					base.Prize = prize;
					return base.GetPrize(pType, playName);
				}
				// On a cache miss, the user's rebate comes from UserGameInfo. The error handling
				// around the whole fetch means any failure falls through to the base class with
				// whatever base.Prize already holds.
				string userGameInfoLine = string.Format("{0}/api/Bet/UserGameInfo/{1}", GetLine(), "1");
				string indexLine = GetIndexLine();
				string text = "";
				HttpHelper.GetResponse(ref text, userGameInfoLine, "POST", "", indexLine, AppState.DefaultTimeout, "UTF-8", true, false, "");
				if (text != "")
				{
					base.Rebate = HelperUtils.GetBetween(text, "\"UserReturnPoint\":", ",", 0);
					double num = Convert.ToDouble(base.Rebate);
					// Base prize precedence, lowest to highest: the literal 1800, then BasePrize
					// from the account configuration, then this platform's entry in MaxRebateDic,
					// then FloorOdds from the game-info reply if deserialization gets that far.
					string value = "1800";
					if (AppState.AccountData.Configuration.BasePrize != "")
					{
						value = AppState.AccountData.Configuration.BasePrize;
					}
					if (AppState.AccountData.Configuration.MaxRebateDic.ContainsKey(AppState.CurrentPT.PTID))
					{
						value = AppState.AccountData.Configuration.MaxRebateDic[AppState.CurrentPT.PTID];
					}
					string betsLotteryID = this.GetBetsLotteryID(pType);
					string gameInfoLine = string.Format("{0}/api/Bet/GameInfo/{1}", GetLine(), betsLotteryID);
					string lotteryLine = this.GetLotteryLine(pType, false);
					HttpHelper.GetResponse(ref text, gameInfoLine, "GET", string.Empty, lotteryLine, AppState.DefaultTimeout, "UTF-8", true, false, "");
					// An empty reply or a login hint means the session dropped. The code logs in
					// again and repeats the request once, without checking the second reply.
					if (text == "" || this.CheckBreakConnect(text))
					{
						this.AgainLoginMain(pType, text, 10, false);
						HttpHelper.GetResponse(ref text, gameInfoLine, "GET", string.Empty, lotteryLine, AppState.DefaultTimeout, "UTF-8", true, false, "");
					}
					// Errors here are swallowed, so a missing play ID or an unparsable reply
					// leaves value at the configured base and the rebate without discount.
					try
					{
						string playMethodID = GetPlayMethodID(pType, playName);
						GameInfo gameInfo = JsonConvert.DeserializeObject<GameInfo>(text);
						value = gameInfo.FloorOdds.ToString();
						// The awards entry is chosen in this order: the only award if there is
						// exactly one, else the award keyed by the play ID, else the first award.
						// Its PrizeDiscount is then subtracted from the rebate.
						Info info = gameInfo.BetTypeInfos[playMethodID];
						if (info != null && info.State)
						{
							Award award = new Award();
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
					// Prize = base + rebate × 20. Example: FloorOdds 1700, UserReturnPoint 7.5 and
					// PrizeDiscount 0.5 give 1700 + 7.0 × 20 = 1840.
					base.Prize = (Convert.ToDouble(value) + num * 2.0 * 10.0).ToString();
					prizeRead = true;
				}
			}
			catch
			{
			}
			// Only a freshly read prize is cached. When the fetch failed, nothing is stored, so
			// the next call tries the platform again.
			string mixPrize;
			if (this.GetMixPrize(pType, playName, base.Prize, out mixPrize))
			{
				if (prizeRead)
				{
					PrizeStorage.Add(key, mixPrize);
				}
				return mixPrize;
			}
			if (prizeRead)
			{
				PrizeStorage.Add(key, Prize);
			}
			return base.GetPrize(pType, playName);
		}

		/// <summary>
		/// Builds a colon-separated multi-odds prize for two SSC cases and returns false for
		/// everything else. Dragon-tiger plays other than the "新" ones combine the base-class odds
		/// halved (twice) with the fetched prize / 100 / 2. Example: base odds 4.4 and prize 1960
		/// give "2.2:2.2:9.8". Mixed-group and three-group bile plays give "base:base/2", for
		/// example 320 gives "320:160". decimal.Parse throws on a non-numeric prize.
		/// </summary>
		private bool GetMixPrize(ConfigurationStatus.LotteryType pType, string playName, string prize, out string mixPrize)
		{
			mixPrize = string.Empty;
			if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
			{
				if (playName.Contains("龙虎") && !playName.Contains("新"))
				{
					string longHuPrize = base.GetPrize(pType, playName);
					decimal num = decimal.Parse(prize) / 100m / 2m;
					decimal longHuOdds = decimal.Parse(longHuPrize) / 2m;
					mixPrize = string.Format("{0}:{1}:{2}", longHuOdds, longHuOdds, num);
					return true;
				}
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

		/// <summary>
		/// The wallet endpoint's body is parsed directly as a number. Any request or parse failure
		/// is swallowed and leaves BankBalance unchanged.
		/// </summary>
		public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
		{
			try
			{
				string accountsMemLine = GetAccountsMemLine(pType);
				string indexLine = GetIndexLine();
				string s = "";
				HttpHelper.GetResponse(ref s, accountsMemLine, "POST", "", indexLine, AppState.DefaultTimeout, "UTF-8", true, false, "");
				AppState.AccountData.BankBalance = Convert.ToDouble(s);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Order matters: OpenAuthPage must set cookies before InputWeb posts credentials and
		/// stores the bearer token. IsLoginVR is cleared so that the VR login runs again for this
		/// new session.
		/// </summary>
		public override bool WebLoginMain(string pID, string pW, ref string pHint)
		{
			IsLoginVR = false;
			if (!OpenAuthPage())
			{
				return false;
			}
			if (!this.InputWeb(pID, pW, ref pHint))
			{
				return false;
			}
			// Lotteries whose name contains "涨跌" also need an external-game session. The CG game
			// code comes from GetCgGameId, the session is created through CreateOrLogin, and the
			// returned LoginUrl is handed to CgHelper. A null or unsuccessful reply fails the
			// whole login with a hint.
			if (AppState.Config.Lottery.Name.Contains("涨跌"))
			{
				string text = string.Empty;
				DdCgLoginRequest ddCgLoginRequest = new DdCgLoginRequest
				{
					gameCode = GetCgGameId(AppState.Config.Lottery.Type),
					gameType = "68"
				};
				string data = JsonConvert.SerializeObject(ddCgLoginRequest);
				HttpHelper.GetJsonResponse(ref text, this.GetLine() + "/api/ExternalGame/CreateOrLogin", "POST", data, this.GetLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
				DdCgLoginResponse ddCgLoginResponse = JsonConvert.DeserializeObject<DdCgLoginResponse>(text);
				if (ddCgLoginResponse?.Success == true)
				{
					CgHelper.DoCgLogin(ddCgLoginResponse.LoginUrl, false);
				}
				else
				{
					pHint = "CG游戏登入失败，请确认";
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Always returns true. The auth page is fetched only to obtain cookies, which are then
		/// passed, with the auth URL and host line, to HttpHelper.ConvertCookie.
		/// </summary>
		public bool OpenAuthPage()
		{
			string referer = "";
			string text = this.GetLine() + "/auth?url=%2F";
			string responseText = "";
			HttpHelper.GetPageResponse(ref responseText, text, "GET", string.Empty, referer, AppState.DefaultTimeout, "UTF-8", true);
			HttpHelper.ConvertCookie(text, this.GetHostLine());
			return true;
		}

		/// <summary>
		/// Reports whether the login page contains a fixed marker string, which serves as a check
		/// that the site is reachable.
		/// </summary>
		public bool LoginWeb()
		{
			string referer = "";
			string loginLine = GetLoginLine();
			string text = "";
			HttpHelper.GetResponse(ref text, loginLine, "GET", string.Empty, referer, AppState.DefaultTimeout, "UTF-8", true, false, "");
			return text.Contains("鼎点");
		}

		/// <summary>
		/// A URL containing "demo" gets a fixed key in place of the configured one; any other URL
		/// returns the key that was passed in.
		/// </summary>
		public virtual string GetKey(string pUrl, string key)
		{
			if (pUrl.Contains("demo"))
			{
				key = "DEMO_ENCRYPT_KEY_PLACEHOLDER";
			}
			return key;
		}

		public bool InputWeb(string pID, string pW, ref string pHint)
		{
			bool result = false;
			try
			{
				string loginLine = this.GetLoginLine();
				string text = this.GetLine() + "/api/Token/Login";
				string responseText = "";
				string key = this.GetKey(text, Key);
				// AuthCode is a hash of the lowercased login ID, the password as typed, and the
				// key, in that order. Changing the case handling or the order would change every
				// hash.
				string authCode = HelperUtils.ComputeHash(pID.ToLower() + pW + key);
				// The body is written with parentheses where JSON braces would go, and it passes
				// through ReplacePostdataChar before posting. JsonConvert.ToString quotes and
				// escapes the ID and password.
				string pPostdata = string.Format("(\"LoginId\":{0},\"Password\":{1},\"AuthCode\":\"" + authCode + "\")", JsonConvert.ToString(pID), JsonConvert.ToString(pW));
				pPostdata = this.ReplacePostdataChar(pPostdata);
				HttpHelper.GetJsonResponse(ref responseText, text, "POST", pPostdata, loginLine, AppState.DefaultTimeout, "UTF-8", true, pID, false);
				// Result 0 means success. Any other value becomes the hint, taken as the raw text
				// up to the closing brace. Code 6 is replaced with a readable wrong-credentials
				// message.
				if (!(result = responseText.Contains("\"Result\":0")))
				{
					pHint = HelperUtils.GetBetween(responseText, "\"Result\":", "}", 0);
					if (pHint == "6")
					{
						pHint = "账号或者密码错误";
					}
				}
				else
				{
					// The bearer token is stored in HttpHelper's shared fields and sent with later
					// requests. InputWeb does not set ExpireTime, so the next DoRefreshToken call
					// refreshes right away.
					HttpHelper.BetsTokenKey = "Authorization";
					HttpHelper.BetsTokenValue = string.Format("Bearer {0}", HelperUtils.GetBetween(responseText, "\"access_token\":\"", "\"", 0));
				}
			}
			catch (Exception ex)
			{
				WebLogAgent.Error(pHint);
				WebLogAgent.Error(ex.ToString());
				pHint = "系统异常(exception)";
			}
			return result;
		}

		/// <summary>
		/// Refreshes at most once per expiry window. A reply without an access_token, or an
		/// exception, leaves ExpireTime untouched, so the next call tries again.
		/// </summary>
		public override void DoRefreshToken()
		{
			if (DateTime.Now < ExpireTime)
			{
				return;
			}
			try
			{
				string refreshLine = GetLine() + "/api/Token/Refresh";
				string responseText = string.Empty;
				HttpHelper.GetJsonResponse(ref responseText, refreshLine, "GET", string.Empty, GetIndexLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
				if (responseText.Contains("\"access_token\":\""))
				{
					HttpHelper.BetsTokenKey = "Authorization";
					HttpHelper.BetsTokenValue = string.Format("Bearer {0}", HelperUtils.GetBetween(responseText, "\"access_token\":\"", "\"", 0));
					// The new token is treated as valid for 2599 seconds, about 43 minutes.
					ExpireTime = DateTime.Now.AddSeconds(2599.0);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs only for VR lotteries not yet logged in. The steps are: read the VR entry URL, copy
		/// the site cookies to the VR host, then confirm the VR page loads. IsLoginVR is set only
		/// when all three succeed, so a failure is retried on the next call.
		/// </summary>
		public override bool VRWebLoginMain(ConfigurationStatus.LotteryType pType)
		{
			if (CheckLotteryIsVR(pType) && !IsLoginVR)
			{
				string pVRData = "";
				if (!FetchVRData(pType, ref pVRData))
				{
					return false;
				}
				string text = HttpHelper.GetCookieString(GetUrlLine(), null);
				HttpHelper.SaveCookies(text, GetVRHostLine());
				if (!VerifyVRPage(pType, pVRData))
				{
					return false;
				}
				IsLoginVR = true;
			}
			return true;
		}

		/// <summary>
		/// The VR entry page embeds a "url=" value. The text up to the closing quote is the VR
		/// login address; the text up to "/Account" becomes VRUrl, the base for all VR endpoints.
		/// </summary>
		public bool FetchVRData(ConfigurationStatus.LotteryType pType, ref string pVRData)
		{
			string indexLine = this.GetIndexLine();
			string url = string.Format("{0}/Home/VR?id={1}", GetLine(),GetBetsLotteryID(pType));
			string text = "";
			HttpHelper.GetResponse(ref text, url, "GET", string.Empty, indexLine, AppState.DefaultTimeout, "UTF-8", true, false, "");
			bool result;
			if (result = text.Contains("url="))
			{
				pVRData = HelperUtils.GetBetween(text, "url=", "\"", 0);
				VRUrl = HelperUtils.GetBetween(text, "url=", "/Account", 0);
			}
			return result;
		}

		/// <summary>
		/// The VR login address is fetched with no referer, and success is detected only by the "VR
		/// GAMING" marker in the page.
		/// </summary>
		public bool VerifyVRPage(ConfigurationStatus.LotteryType pType, string pVRData)
		{
			string referer = "";
			string text = "";
			HttpHelper.GetResponse(ref text, pVRData, "GET", string.Empty, referer, AppState.DefaultTimeout, "UTF-8", true, false, "");
			return text.Contains("VR GAMING");
		}

		/// <summary>
		/// Up/down lotteries bet through CgHelper with the cached base.Prize, so GetPrize must have
		/// run first. Every other lottery builds one bet item per number group in each plan and
		/// submits them all in a single request.
		/// </summary>
		public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
		{
			if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
			{
				return CgHelper.Bet(GetBetsLotteryID(AppState.Config.Lottery.Type), base.Prize, planList, ref pHint);
			}
			List<object> list = new List<object>();
			try
			{
				// planList[0] throws on an empty list; the catch below turns that into a false
				// return without setting a hint.
				string betsLine = GetBetsLine(planList[0].Type);
				string responseText = "";
				ConfigurationStatus.LotteryType pType = ConfigurationStatus.LotteryType.A65FC;
				string lotteryId = string.Empty;
				string item = string.Empty;
				foreach (ConfigurationStatus.SCPlan plan in planList)
				{
					// Plans flagged IsMNBets are left out of the submission entirely.
					if (plan.IsMNBets)
					{
						continue;
					}
					Dictionary<string, Dictionary<string, List<string>>> numberGroups = plan.PTNumberListDic;
					foreach (string key in numberGroups.Keys)
					{
						Dictionary<string, List<string>> dictionary = numberGroups[key];
						foreach (string numberKey in dictionary.Keys)
						{
							// Each number group becomes one item. Its fields are the play ID, the
							// formatted numbers, a fixed false, the position string, the money,
							// and the multiplier from AutoTimes, converted to int.
							if (!plan.SkipBets(numberKey, true))
							{
								List<string> numberList = plan.GetPTNumberList(dictionary[numberKey]);
								list.Add(new BetItem2<string, string, bool, string, double, int, int>(GetPlayMethodID(plan.Type, plan.Play), GetNumberString(numberList, plan.Play), false, GetRXWZString(plan.RXWZ), plan.Money, Convert.ToInt32(plan.AutoTimes(numberKey, true)), 0));
							}
						}
					}
					// Lottery, lottery ID and issue come from the last plan that was not flagged
					// IsMNBets. The submission assumes all such plans share them.
					pType = plan.Type;
					lotteryId = GetBetsLotteryID(plan.Type);
					item = plan.CurrentExpect;
				}
				// When every plan or group was skipped, no request is sent and success is reported
				// with the success literal.
				if (list.Count == 0)
				{
					pHint = "投注成功";
					return true;
				}
				// The user uid needed for the submission is read from the bet-verification
				// endpoint first. Each submission also gets a fresh GUID.
				HttpHelper.GetJsonResponse(ref responseText, GetBetVerificationLine(), "POST", "", this.GetLotteryLine(pType, true), AppState.DefaultTimeout, "UTF-8", true, "", false);
				string userGuid = HelperUtils.GetBetween(responseText, "uid\":\"", "\"", 0);
				BetSubmission<string, string, bool, string, string, string, List<object>> data = new BetSubmission<string, string, bool, string, string, string, List<object>>(lotteryId, item, false, Guid.NewGuid().ToString(), userGuid, "0", list);
				HttpHelper.GetJsonResponse(ref responseText, betsLine, "POST", JsonConvert.SerializeObject(data), betsLine, AppState.BetsTimeout, "UTF-8", true, "", true);
				bool success = CheckReturn(responseText, true);
				pHint = GetReturn(responseText);
				// A failed bet whose reply looks like a lost session marks the current platform
				// for re-login; other failures just return false with the raw reply as hint.
				if (!success && CheckBreakConnect(responseText))
				{
					AppState.CurrentPT.NeedsRelogin = true;
				}
				return success;
			}
			catch (Exception ex)
			{
				WebLogAgent.Error("投注报错:" + JsonConvert.SerializeObject(list) + " " + ex.StackTrace);
				ErrorLogger.LogError(ex.ToString(), "");
				return false;
			}
		}

		public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
		{
			return this.BetsMain(new List<ConfigurationStatus.SCPlan> { plan }, ref pHint);
		}

		/// <summary>
		/// Formats the numbers the way the platform expects for the current lottery group and play.
		/// Groups or plays matched by no branch yield an empty string.
		/// </summary>
		public override string GetNumberString(List<string> pNumberList, string playName, List<int> pRXWZ = null)
		{
			string result = "";
			if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
			{
				if (HelperUtils.IsCompoundPlay(playName))
				{
					result = HelperUtils.JoinList(pNumberList, ",");
					result = result.Replace("*", "");
				}
				else if (playName.Contains("不定位") || playName.Contains("一帆风顺") || playName.Contains("好事成双"))
				{
					result = HelperUtils.ConcatList(pNumberList);
				}
				else if (playName.EndsWith("组选6") || playName.EndsWith("组选24") || playName.EndsWith("组选120"))
				{
					result = String.Join("", pNumberList.ToArray());
				}
				else if (playName.EndsWith("组选4") || playName.EndsWith("组选12") || playName.EndsWith("组选60"))
				{
					result = String.Join(",", pNumberList.ToArray());
				}
				else if (playName.Contains("二大小单双"))
				{
					result = pNumberList.FirstOrDefault();
					result = result.Replace("-", ",");
				}
				else if (!playName.Contains("定位胆"))
				{
					// Dragon-tiger plays, non-compound group plays and all remaining plays are
					// comma-joined. Only group plays whose name contains "复式" are concatenated
					// without separators.
					result = ((!HelperUtils.IsDragonTigerPlay(playName)) ? (HelperUtils.IsGroupPlay(playName) ? (playName.Contains("复式") ? HelperUtils.ConcatList(pNumberList) : HelperUtils.JoinList(pNumberList, ",")) : HelperUtils.JoinList(pNumberList, ",")) : HelperUtils.JoinList(pNumberList, ","));
				}
				else
				{
					// The fourth character of the play name picks the digit position from
					// PositionIndexMap. Five slots are built, the chosen one holds the
					// concatenated numbers, and the placeholders are then removed. Example:
					// position 2 with numbers 1 and 3 gives ",,13,," if ConcatList joins them
					// without a separator.
					int value = AppState.PositionIndexMap[playName[3].ToString()];
					List<string> list2 = new List<string>();
					for (int j = 0; j < 5; j++)
					{
						string text = "*";
						if (j == value)
						{
							text = HelperUtils.ConcatList(pNumberList);
						}
						list2.Add(text);
					}
					result = HelperUtils.JoinList(list2, ",");
					result = result.Replace("*", "");
				}
			}
			else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
			{
				if (HelperUtils.IsSinglePlay(playName))
				{
					result = HelperUtils.JoinList(pNumberList, ",");
				}
				else if (HelperUtils.IsCompoundPlay(playName))
				{
					result = HelperUtils.JoinList(pNumberList, " ");
				}
			}
			else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
			{
				if (HelperUtils.IsSinglePlay(playName))
				{
					result = HelperUtils.JoinList(pNumberList, ",");
				}
				else if (HelperUtils.IsCompoundPlay(playName))
				{
					result = HelperUtils.JoinList(pNumberList, ",");
					result = result.Replace("*", "");
				}
				else if (HelperUtils.IsSumPlay(playName))
				{
					result = HelperUtils.JoinList(pNumberList, ",");
				}
				else
				{
					// Position 0 is for champion and 1 for runner-up; any other rank comes from
					// GetRank - 1. There are ten slots, or one slot for the guess-champion play. A
					// position outside the slots leaves all of them empty.
					int num = (playName.Contains("冠军") ? 0 : (playName.Contains("亚军") ? 1 : (HelperUtils.GetRank(playName) - 1)));
					List<string> list3 = new List<string>();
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
					result = HelperUtils.JoinList(list3, ",");
					result = result.Replace("*", "");
				}
			}
			else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
			{
				if (HelperUtils.IsSinglePlay(playName))
				{
					result = HelperUtils.JoinList(pNumberList, ",");
				}
				else if (playName.Contains("复式") || playName.Equals("定位胆定位胆"))
				{
					result = HelperUtils.JoinList(pNumberList, ",");
					result = result.Replace("*", "");
				}
				else if (playName.Contains("龙虎"))
				{
					result = pNumberList.FirstOrDefault();
				}
				else if (playName.Contains("大小单双"))
				{
					// Size/odd-even bets are placed in one of six comma-separated slots by rank.
					// An unmatched rank leaves the result empty.
					if (playName.Contains("冠军"))
					{
						result = pNumberList.FirstOrDefault() + ",,,,,";
					}
					else if (playName.Contains("亚军"))
					{
						result = "," + pNumberList.FirstOrDefault() + ",,,,";
					}
					else if (playName.Contains("第三名"))
					{
						result = ",," + pNumberList.FirstOrDefault() + ",,,";
					}
					else if (playName.Contains("第四名"))
					{
						result = ",,," + pNumberList.FirstOrDefault() + ",,";
					}
					else if (playName.Contains("第五名"))
					{
						result = ",,,," + pNumberList.FirstOrDefault() + ",";
					}
					else if (playName.Contains("第六名"))
					{
						result = ",,,,," + pNumberList.FirstOrDefault();
					}
				}
				else
				{
					int position = (playName.Contains("冠军") ? 0 : (playName.Contains("亚军") ? 1 : (HelperUtils.GetRank(playName) - 1)));
					List<string> list4 = new List<string>();
					int slotCount = (playName == "猜冠军猜冠军") ? 1 : 6;
					for (int l = 0; l < slotCount; l++)
					{
						string slot = "*";
						if (l == position)
						{
							slot = HelperUtils.JoinList(pNumberList, " ");
						}
						list4.Add(slot);
					}
					result = HelperUtils.JoinList(list4, ",");
					result = result.Replace("*", "");
				}
			}
			return result;
		}

		/// <summary>
		/// Converts zero-based positions to the one-based list the platform uses; for example, [0,
		/// 2, 4] becomes "1,3,5" if JoinInts uses the given separator. A null list gives an empty
		/// string.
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
		/// Maps a play name to the platform's play ID for the current lottery group. An unknown
		/// name returns an empty string, and GetPrize then falls back to its configured base. Any
		/// name containing "定位胆" that is not matched exactly shares one ID per group.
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
				case "五星直选单式":
					result = "2";
					break;
				case "五星直选复式":
					result = "1";
					break;
				case "五星组选120":
					result = "40";
					break;
				case "五星组选60":
					result = "41";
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
				case "任三混合组选":
					result = "128";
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
				case "不定位前四一码":
					result = "104";
					break;
				case "不定位前四二码":
					result = "105";
					break;
				case "不定位后四一码":
					result = "106";
					break;
				case "不定位后四二码":
					result = "107";
					break;
				case "不定位前三一码":
					result = "108";
					break;
				case "不定位前三二码":
					result = "109";
					break;
				case "不定位中三一码":
					result = "147";
					break;
				case "不定位中三二码":
					result = "148";
					break;
				case "不定位后三一码":
					result = "110";
					break;
				case "不定位后三二码":
					result = "111";
					break;
				case "不定位五星一码":
					result = "101";
					break;
				case "不定位五星二码":
					result = "102";
					break;
				case "不定位五星三码":
					result = "103";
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
				case "任二直选和值":
					result = "133";
					break;
				case "任三直选和值":
					result = "129";
					break;
				case "任二组选和值":
					result = "134";
					break;
				case "任三组选和值":
					result = "130";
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
				case "前四组选4":
					result = "375";
					break;
				case "前四组选6":
					result = "374";
					break;
				case "前四组选12":
					result = "373";
					break;
				case "后四组选4":
					result = "49";
					break;
				case "后四组选6":
					result = "48";
					break;
				case "后四组选12":
					result = "47";
					break;
				case "后四组选24":
					result = "46";
					break;
				case "任四组选4":
					result = "123";
					break;
				case "任四组选6":
					result = "122";
					break;
				case "任四组选12":
					result = "121";
					break;
				case "任四组选24":
					result = "120";
					break;
				default:
					if (playName.Contains("定位胆"))
					{
						result = "21";
					}
					else if (playName.Contains("龙虎"))
					{
						// VR lotteries use their own ID range for dragon-tiger plays and have no
						// "新" variants. A "新" name on VR therefore yields an empty ID.
						if (CheckLotteryIsVR(pType))
						{
							switch (playName)
							{
							case "龙虎万千":
								result = "184";
								break;
							case "龙虎万百":
								result = "185";
								break;
							case "龙虎万十":
								result = "186";
								break;
							case "龙虎万个":
								result = "187";
								break;
							case "龙虎千百":
								result = "188";
								break;
							case "龙虎千十":
								result = "189";
								break;
							case "龙虎千个":
								result = "190";
								break;
							case "龙虎百十":
								result = "191";
								break;
							case "龙虎百个":
								result = "192";
								break;
							case "龙虎十个":
								result = "193";
								break;
							}
						}
						else
						{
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
							case "龙虎千百":
								result = "153";
								break;
							case "龙虎千十":
								result = "154";
								break;
							case "龙虎千个":
								result = "155";
								break;
							case "龙虎百十":
								result = "156";
								break;
							case "龙虎百个":
								result = "157";
								break;
							case "龙虎十个":
								result = "158";
								break;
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
							case "新龙虎千百":
								result = "310";
								break;
							case "新龙虎千十":
								result = "311";
								break;
							case "新龙虎千个":
								result = "312";
								break;
							case "新龙虎百十":
								result = "313";
								break;
							case "新龙虎百个":
								result = "314";
								break;
							case "新龙虎十个":
								result = "315";
								break;
							}
						}
					}
					break;
				}
			}
			else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
			{
				switch (playName)
				{
				case "前三直选单式":
					result = "1002";
					break;
				case "前二直选单式":
					result = "1008";
					break;
				case "任选复式一中一":
					result = "1037";
					break;
				case "任选单式一中一":
					result = "1038";
					break;
				case "任选复式二中二":
					result = "1039";
					break;
				case "任选单式二中二":
					result = "1040";
					break;
				case "任选复式三中三":
					result = "1041";
					break;
				case "任选单式三中三":
					result = "1042";
					break;
				case "任选复式四中四":
					result = "1043";
					break;
				case "任选单式四中四":
					result = "1044";
					break;
				case "任选复式五中五":
					result = "1045";
					break;
				case "任选单式五中五":
					result = "1046";
					break;
				}
			}
			else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
			{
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
				case "猜前二单式":
					result = "3004";
					break;
				case "猜前二复式":
					result = "3003";
					break;
				case "猜前二和值":
					result = "3023";
					break;
				case "猜前四单式":
					result = "3010";
					break;
				case "猜前四复式":
					result = "3009";
					break;
				case "猜前五单式":
					result = "3012";
					break;
				case "猜前五复式":
					result = "3011";
					break;
				case "猜冠军猜冠军":
					result = "3005";
					break;
				default:
					if (playName.Contains("定位胆"))
					{
						result = "3007";
					}
					break;
				}
			}
			else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
			{
				// Up/down lotteries have a single play, always ID "1".
				result = "1";
			}
			else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
			{
				// PK6 plays are matched by substring in this order, so a name containing both
				// "定位胆" and another keyword takes the first ID. The single-entry ("单式") variants
				// return early with the ID one above the compound ("复式") one.
				if (playName.Contains("定位胆"))
				{
					result = "15009";
				}
				else if (playName.Contains("猜冠亚"))
				{
					if (playName.Contains("单式"))
					{
						return "15002";
					}
					result = "15001";
				}
				else if (playName.Contains("猜前三"))
				{
					if (playName.Contains("单式"))
					{
						return "15004";
					}
					result = "15003";
				}
				else if (playName.Contains("猜前四"))
				{
					if (playName.Contains("单式"))
					{
						return "15006";
					}
					result = "15005";
				}
				else if (playName.Contains("猜前五"))
				{
					if (playName.Contains("单式"))
					{
						return "15008";
					}
					result = "15007";
				}
				else if (playName.Contains("大小单双"))
				{
					result = "15010";
				}
				else if (playName.Contains("龙虎") && playName.Contains("1vs6"))
				{
					result = "15011";
				}
				else if (playName.Contains("龙虎") && playName.Contains("2vs5"))
				{
					result = "15012";
				}
				else if (playName.Contains("龙虎") && playName.Contains("3vs4"))
				{
					result = "15013";
				}
			}
			return result;
		}

		/// <summary>
		/// Looks up the platform's lottery ID by the enum name in the account's mapping. The out
		/// argument always overwrites the initial empty string, so a missing mapping yields
		/// whatever TryGetValue assigns.
		/// </summary>
		public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
		{
			string result = string.Empty;
			AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out result);
			return result;
		}

		/// <summary>
		/// Only the four listed lottery types have a CG game code; any other type gets an empty
		/// code in the CreateOrLogin request.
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
	}
}

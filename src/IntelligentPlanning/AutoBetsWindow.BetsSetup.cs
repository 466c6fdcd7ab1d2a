/*
 * Turns the configured schemes into bet numbers and starts or stops the background betting thread
 * for an AutoBets. TryBuildBetNumbers runs a fixed pipeline on one code dictionary: a
 * draw-sequence check for the KMTM-type schemes, CountNumber, an optional complement step, the
 * IsQQG expect suffix, profit and loss limits, the time window and stop-add filtering. It then
 * converts the result into the number list that is placed. UpdateBetsSchemes keeps
 * AutoBets.BetsSchemeDic and BetsZHFNSchemeDic in step with AppState.SchemeNameList and each
 * scheme's selection. PrepareMultiplier builds the SCTimesCount for a scheme. ToggleAutoBets is
 * the start/stop entry, and betting threads are kept in AppState.ThreadHolder.BetsThreadDic keyed
 * by the AutoBets name.
 */
using IntelligentPlanning.CustomControls;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static IntelligentPlanning.ConfigurationStatus;

namespace IntelligentPlanning
{
	public partial class AutoBetsWindow : Form
	{
		/// <summary>
		/// Clears numberList and refills it from betsScheme. Returns true only when the list is
		/// non-empty and holds no empty string. Every filter stage works on the same dictionary
		/// through ref and blocks betting by clearing it, which then surfaces as the "no matching
		/// bets" ErrorState. A failed KMTM sequence check returns false before anything is counted.
		/// </summary>
		private bool TryBuildBetNumbers(AutoBets autoBets, SCPlan plan, BetsScheme betsScheme, ref List<string> numberList)
		{
			numberList.Clear();
			string currentExpect = plan.CurrentExpect;
			int index = 0;
			if (AppState.IsMNYZ)
			{
				// In simulation the draw after MNYZ.CurrentIndex is used, clamped to the last
				// valid index. With 100 draws, CurrentIndex 50 gives 51, and CurrentIndex 99 gives
				// nextIndex 100, which falls back to 99.
				int nextIndex = AppState.MNYZ.CurrentIndex + 1;
				index = ((nextIndex >= AppState.OpenDataList.Count) ? (nextIndex - 1) : nextIndex);
			}
			try
			{
				// For these scheme types, only the last digit of the first OpenDataList entry and
				// of the current expect are compared. A gap of 1 or 9 counts as consecutive: 7 to
				// 8 gives 1, and 9 to 0 gives 9. 5 to 8 gives 3, so bets are refused unless it is
				// the first draw of a new day.
				bool isKMTM = betsScheme.SchemeInfo.FNCHType == SchemeCHType.CJKMTM || betsScheme.SchemeInfo.FNCHType == SchemeCHType.GJKMTM || betsScheme.SchemeInfo.FNCHType == SchemeCHType.KMTM || betsScheme.SchemeInfo.FNCHType == SchemeCHType.LHKMTM;
				if (isKMTM)
				{
					// With an empty OpenDataList, openData is null and the next line throws. The
					// catch below then skips the whole check and building continues.
					OpenData openData = AppState.OpenDataList.FirstOrDefault<OpenData>();
					int lastOpenDigit = int.Parse(openData.Expect.Last<char>().ToString());
					int currentDigit = int.Parse(currentExpect.Last<char>().ToString());
					int digitGap = Math.Abs(currentDigit - lastOpenDigit);
					string openDate = openData.Expect.Substring(0, 8);
					string currentDate = currentExpect.Substring(0, 8);
					DateTime dateTime;
					// When the first 8 characters are not a yyyyMMdd date, a 6-character prefix is
					// compared as the day part instead.
					bool notFullDate = !DateTime.TryParseExact(openDate, "yyyyMMdd", null, DateTimeStyles.None, out dateTime);
					if (notFullDate)
					{
						openDate = openData.Expect.Substring(0, 6);
						currentDate = currentExpect.Substring(0, 6);
					}
					// A current expect ending in 1 whose day prefix differs from the last draw's
					// is accepted even when the digit gap is not 1 or 9.
					bool isNewDay = currentDigit == 1 && !openDate.Equals(currentDate);
					bool notConsecutive = digitGap != 1 && digitGap != 9;
					if (notConsecutive)
					{
						if (!isNewDay)
						{
							return false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception here, such as a non-digit last character or an expect shorter than
				// 8 characters, is only written to the console. Building then proceeds as if the
				// check had passed.
				Console.WriteLine(ex);
			}
			// index selects the draw position counted from. It stays 0 outside simulation.
			Dictionary<string, BetsCode> dictionary = betsScheme.SchemeInfo.FNInfo.CountNumber(betsScheme, AppState.OpenDataList, index);
			// When IsBetsZJ is false, each code list is replaced by the codes it does not contain.
			if (!betsScheme.SchemeInfo.FNInfo.IsBetsZJ)
			{
				this.RebuildCodeLists(ref dictionary, betsScheme.SchemeInfo.FNInfo);
			}
			if (betsScheme.IsQQG)
			{
				this.AppendExpectSuffix(ref dictionary, betsScheme, currentExpect);
			}
			this.ApplyProfitLimits(ref dictionary, autoBets, betsScheme, (double)plan.GetSingleFNGain);
			this.CheckBetsTimeWindow(ref dictionary, autoBets, betsScheme);
			// The flag may have been set just above by CheckBetsTimeWindow, so a stop-add end
			// takes effect in the same round.
			bool isStopAddFN = autoBets.IsStopAddFN || betsScheme.IsStopAddFN;
			if (isStopAddFN)
			{
				this.RemoveUnpaidCodes(ref dictionary, betsScheme.FNBTIndexDic);
			}
			// Indexes are added only after every filter, so removed codes get no entry.
			FNBase.AddFNBTIndex(dictionary, betsScheme.FNBTIndexDic);
			// BetsCodeDic must be set before ConvertFNBetsCode, which is handed it;
			// AppendExpectSuffix merges it back in on a later call.
			betsScheme.BetsCodeDic = dictionary;
			betsScheme.BetsNumberDic = betsScheme.ConvertFNBetsCode(autoBets, plan, betsScheme, betsScheme.BetsCodeDic);
			// GetPTNumberList is read after ConvertFNBetsCode has filled BetsNumberDic.
			numberList = betsScheme.GetPTNumberList;
			bool isEmpty = numberList.Count == 0;
			if (isEmpty)
			{
				autoBets.ErrorState = string.Concat(new string[]
				{
					autoBets.Expect,
					"期【",
					betsScheme.SchemeInfo.Name,
					"】没有符合条件的投注"
				});
				return false;
			}
			foreach (string number in numberList)
			{
				if (number == "")
				{
					autoBets.ErrorState = "投注号码不正确";
					return false;
				}
			}
			// The countdown end is fixed once, on the first successful build, and is kept until
			// DSJEndBetsTime is reset elsewhere. The hour and minute of GetDJSEndTime act as a
			// duration: "01:30" gives now plus 1 hour 30 minutes, and seconds are ignored. It is
			// set after CheckBetsTimeWindow, so the first round cannot be cut off by it.
			bool needEndTime = numberList.Count > 0 && betsScheme.DSJEndBetsTime == DateTime.MinValue && betsScheme.SchemeInfo.FNInfo.GetDJSEndTime != "";
			if (needEndTime)
			{
				DateTime d = DateTime.Parse(betsScheme.SchemeInfo.FNInfo.GetDJSEndTime);
				DateTime endTime = DateTime.Now;
				endTime = endTime.AddHours(d.Hour);
				betsScheme.DSJEndBetsTime = endTime.AddMinutes(d.Minute);
			}
			return true;
		}

		/// <summary>
		/// Replaces each BetsCode.CodeList with its complement within the full code set of the
		/// scheme's play. The BetsCode objects are changed in place and no keys are added or
		/// removed, so iterating Keys stays valid. A list that already holds every code ends up
		/// empty.
		/// </summary>
		private void RebuildCodeLists(ref Dictionary<string, BetsCode> codeDic, FNBase fnBase)
		{
			string playType = fnBase.PlayType;
			string playName = fnBase.PlayName;
			PlayBase playBase = HelperUtils.GetPlayBase(playType, playName);
			string play = playBase.Play;
			int codeCount = playBase.CodeCount;
			foreach (string key in codeDic.Keys)
			{
				BetsCode betsCode = codeDic[key];
				List<string> codeList = betsCode.CodeList;
				// An FNWJJH scheme with an empty code list keeps that list unchanged.
				bool skip = fnBase is FNWJJH && codeList.Count == 0;
				if (!skip)
				{
					List<string> list = new List<string>();
					CombinaType combinaType = HelperUtils.GetCombinaType(play);
					bool isNotHit = HelperUtils.IsCompoundPlay(play);
					// Compound plays: each code string becomes the single codes it does not
					// contain, joined by separator. With single codes 0 to 9, "0123" becomes
					// "456789", or "4 5 6 7 8 9" in the space-separated groups. "*" entries are
					// dropped, and the containment test is a substring match.
					if (isNotHit)
					{
						List<string> allCodes = HelperUtils.GetCombinaCodes(combinaType, 1, -1, -1);
						string separator = "";
						bool useSpace = AppState.Config.Lottery.Group == LotteryGroup.GPPK10 || AppState.Config.Lottery.Group == LotteryGroup.PK6 || AppState.Config.Lottery.Group == LotteryGroup.GP11X5;
						if (useSpace)
						{
							separator = " ";
						}
						foreach (string code in codeList)
						{
							if (code != "*")
							{
								string rest = "";
								foreach (string single in allCodes)
								{
									if (!code.Contains(single))
									{
										rest = rest + separator + single;
									}
								}
								// Removes the separator that the loop puts before the first code.
								rest = rest.TrimStart(new char[]
								{
									' '
								});
								list.Add(rest);
							}
						}
					}
					else
					{
						bool isDragonTiger = HelperUtils.IsDragonTigerPlay(play);
						if (isDragonTiger)
						{
							// Dragon/tiger plays keep whichever of the three symbols are not
							// already chosen. The size/parity and rise/fall branches below work
							// the same way on their own symbol sets.
							List<string> dragonTigerCodes = HelperUtils.SplitChars("龙虎和");
							foreach (string item in dragonTigerCodes)
							{
								if (!codeList.Contains(item))
								{
									list.Add(item);
								}
							}
						}
						else
						{
							bool isSizeParity = play.Contains("大小单双");
							if (isSizeParity)
							{
								List<string> sizeParityCodes = HelperUtils.SplitChars("大小单双");
								foreach (string sizeParityCode in sizeParityCodes)
								{
									if (!codeList.Contains(sizeParityCode))
									{
										list.Add(sizeParityCode);
									}
								}
							}
							else
							{
								bool isRiseFall = play.Contains("涨跌");
								if (isRiseFall)
								{
									List<string> riseFallCodes = HelperUtils.SplitChars("涨跌");
									foreach (string riseFallCode in riseFallCodes)
									{
										if (!codeList.Contains(riseFallCode))
										{
											list.Add(riseFallCode);
										}
									}
								}
								else
								{
									// Any other play takes all combinations of codeCount codes and
									// keeps those not in the current list.
									List<string> combinations = HelperUtils.GetCombinaCodes(combinaType, codeCount, -1, -1);
									foreach (string combination in combinations)
									{
										if (!codeList.Contains(combination))
										{
											list.Add(combination);
										}
									}
								}
							}
						}
					}
					betsCode.CodeList = list;
				}
			}
		}

		private void ApplyProfitLimits(ref Dictionary<string, BetsCode> codeDic, AutoBets autoBets, BetsScheme betsScheme, double gain)
		{
			string getYLStopMoney = betsScheme.SchemeInfo.FNInfo.GetYLStopMoney;
			string getKSStopMoney = betsScheme.SchemeInfo.FNInfo.GetKSStopMoney;
			if (getYLStopMoney != "")
			{
				double profitStop = Convert.ToDouble(getYLStopMoney);
				bool reached = gain >= 0.0 && gain >= profitStop;
				if (reached)
				{
					autoBets.ErrorState = "目前盈利不在【" + betsScheme.SchemeInfo.Name + "】设定的投注范围内";
					codeDic.Clear();
				}
			}
			if (getKSStopMoney != "")
			{
				double lossStop = Convert.ToDouble(getKSStopMoney);
				bool reached = gain < 0.0 && Math.Abs(gain) >= lossStop;
				if (reached)
				{
					autoBets.ErrorState = "目前亏损不在【" + betsScheme.SchemeInfo.Name + "】设定的投注范围内";
					codeDic.Clear();
				}
			}
		}

		/// <summary>
		/// Clears the codes when the current time is outside the configured window. For the
		/// fixed-range type, the begin and end strings parse as times on today's date. Past the
		/// end, a StopBetsType.AddFN scheme is only switched to stop-add and keeps betting on its
		/// existing codes. The countdown type relies on DSJEndBetsTime, where MinValue means no
		/// countdown has started.
		/// </summary>
		private void CheckBetsTimeWindow(ref Dictionary<string, BetsCode> codeDic, AutoBets autoBets, BetsScheme betsScheme)
		{
			bool canBet = true;
			DateTime now = DateTime.Now;
			bool isFixedRange = betsScheme.SchemeInfo.FNInfo.BetsTimeType == TimeType.GDBJ;
			if (isFixedRange)
			{
				bool hasBegin = betsScheme.SchemeInfo.FNInfo.GetFWBeginTime != "";
				if (hasBegin)
				{
					DateTime beginTime = DateTime.Parse(betsScheme.SchemeInfo.FNInfo.GetFWBeginTime);
					if (now < beginTime)
					{
						canBet = false;
					}
				}
				bool hasEnd = betsScheme.SchemeInfo.FNInfo.GetFWEndTime != "";
				if (hasEnd)
				{
					DateTime endTime = DateTime.Parse(betsScheme.SchemeInfo.FNInfo.GetFWEndTime);
					bool afterEnd = now > endTime;
					if (afterEnd)
					{
						bool stopAddOnly = betsScheme.SchemeInfo.FNInfo.GetEndType == StopBetsType.AddFN;
						if (stopAddOnly)
						{
							betsScheme.IsStopAddFN = true;
						}
						else
						{
							canBet = false;
						}
					}
				}
			}
			else
			{
				bool isCountdown = betsScheme.SchemeInfo.FNInfo.BetsTimeType == TimeType.DJS;
				if (isCountdown)
				{
					DateTime dsjendBetsTime = betsScheme.DSJEndBetsTime;
					bool afterEnd = dsjendBetsTime != DateTime.MinValue && now > dsjendBetsTime;
					if (afterEnd)
					{
						bool stopAddOnly = betsScheme.SchemeInfo.FNInfo.GetEndType == StopBetsType.AddFN;
						if (stopAddOnly)
						{
							betsScheme.IsStopAddFN = true;
						}
						else
						{
							canBet = false;
						}
					}
				}
			}
			if (!canBet)
			{
				codeDic.Clear();
			}
		}

		/// <summary>
		/// Drops every code whose key is missing from FNBTIndexDic or maps to 0. The keys are
		/// copied first so removal does not disturb enumeration.
		/// </summary>
		private void RemoveUnpaidCodes(ref Dictionary<string, BetsCode> codeDic, Dictionary<string, int> fnBTIndexDic)
		{
			List<string> list = HelperUtils.GetKeys<BetsCode>(codeDic);
			foreach (string key in list)
			{
				bool remove = !fnBTIndexDic.ContainsKey(key) || fnBTIndexDic[key] == 0;
				if (remove)
				{
					codeDic.Remove(key);
				}
			}
		}

		/// <summary>
		/// First merges the earlier BetsCodeDic entries into codeDic, overwriting equal keys. Then
		/// every key without "-" gets "-" plus expect appended, so "A" with expect "123" becomes
		/// "A-123". Keys that already hold "-" keep their form. The new dictionary replaces codeDic
		/// through ref.
		/// </summary>
		private void AppendExpectSuffix(ref Dictionary<string, BetsCode> codeDic, BetsScheme betsScheme, string expect)
		{
			List<string> list = HelperUtils.GetKeys<BetsCode>(betsScheme.BetsCodeDic);
			foreach (string key in list)
			{
				codeDic[key] = betsScheme.BetsCodeDic[key];
			}
			Dictionary<string, BetsCode> dictionary = new Dictionary<string, BetsCode>();
			foreach (string oldKey in codeDic.Keys)
			{
				string newKey = oldKey;
				if (!newKey.Contains("-"))
				{
					newKey = newKey + "-" + expect;
				}
				dictionary[newKey] = codeDic[oldKey];
			}
			codeDic = dictionary;
		}

		/// <summary>
		/// Removes from BetsCodeDic every entry whose expect part, taken by GetExpectZuKey, equals
		/// expect. A copied key list is iterated because entries are removed.
		/// </summary>
		private void RemoveCodesOfExpect(BetsScheme betsScheme, string expect)
		{
			List<string> list = HelperUtils.GetKeys<BetsCode>(betsScheme.BetsCodeDic);
			foreach (string key in list)
			{
				string expectZuKey = FNBase.GetExpectZuKey(key);
				bool matches = expectZuKey == expect;
				if (matches)
				{
					betsScheme.BetsCodeDic.Remove(key);
				}
			}
		}

		/// <summary>
		/// Only one thread runs per AutoBets name, so any registered thread is stopped first.
		/// StartBets is set before the thread starts, and RunBetsLoop receives autoBets as its
		/// parameter. As a background thread it does not keep the process alive.
		/// </summary>
		private void StartAutoBetThread(AutoBets autoBets)
		{
			string name = autoBets.Name;
			bool running = AppState.ThreadHolder.BetsThreadDic.ContainsKey(name);
			if (running)
			{
				this.StopBetThread(name);
			}
			autoBets.StartBets = true;
			Thread thread = new Thread(this.RunBetsLoop);
			thread.IsBackground = true;
			AppState.ThreadHolder.BetsThreadDic[name] = thread;
			thread.Start(autoBets);
		}

		/// <summary>
		/// Always refreshes the lottery name/ID and gives autoBets a new ShareBets. In simulation
		/// mode it returns false when the range is invalid or the user declines a run of more than
		/// 2000 draws. Otherwise it clears the plan lists and forces the simulated-bet checkboxes.
		/// </summary>
		private bool PrepareSimulation(AutoBets autoBets)
		{
			autoBets.LotteryName = AppState.Config.Lottery.Name;
			autoBets.LotteryID = AppState.Config.Lottery.ID;
			autoBets.ShareBetsInfo = new ShareBets();
			AppState.IsMNYZ = this.SimulatedVerifyCheckBox.Checked;
			if (AppState.IsMNYZ)
			{
				AppState.MNYZ = this.CountMNYZExpect();
				if (AppState.MNYZ == null)
				{
					HelperUtils.ShowMessage("模拟验证期数设置错误，请重新设置！", true, MessageBoxIcon.Asterisk, "");
					return false;
				}
				bool tooMany = AppState.MNYZ.Count > 2000;
				if (tooMany)
				{
					string text = string.Format("当前模拟验证期数为【{0}】期，验证时间将会很久，是否继续模拟验证？", AppState.MNYZ.Count);
					if (!HelperUtils.ShowConfirm(text, true, MessageBoxIcon.Asterisk, ""))
					{
						return false;
					}
				}
				autoBets.PlanList.Clear();
				autoBets.PlanViewList.Clear();
				this.Ckb_MNBets.Checked = true;
				this.Rdb_CGBets.Checked = true;
				this.Ckb_DQStopBets.Checked = false;
			}
			return true;
		}

		/// <summary>
		/// Rebuilds the scheme dictionaries from the scheme list. BetsScheme objects already
		/// present under a name are reused, and new ones are created otherwise. The locals are the
		/// live dictionaries of autoBets, so removals stick even when false is returned. An
		/// exception from one scheme is logged and only that scheme is skipped. In single-target
		/// mode, the first scheme that passes becomes TZFNName and the scan stops after it.
		/// </summary>
		private bool UpdateBetsSchemes(AutoBets autoBets)
		{
			Dictionary<string, BetsScheme> betsSchemeDic = autoBets.BetsSchemeDic;
			Dictionary<string, BetsScheme> betsZHFNSchemeDic = autoBets.BetsZHFNSchemeDic;
			bool singleTarget = this.SingleTargetCheckBox.Checked;
			foreach (string schemeKey in AppState.SchemeNameList)
			{
				try
				{
					Scheme scheme = AppState.AccountData.SchemeDic[schemeKey];
					string name = scheme.Name;
					BetsScheme betsScheme;
					if (scheme.IsZHFN)
					{
						// An unselected combined scheme is removed here, but its object is still
						// used to list its children so that they are removed below.
						BetsScheme parentScheme = betsZHFNSchemeDic.ContainsKey(name) ? betsZHFNSchemeDic[name] : new BetsScheme();
						if (!scheme.Selected)
						{
							betsZHFNSchemeDic.Remove(name);
						}
						else
						{
							parentScheme.SchemeInfo = scheme;
							if (!this.SetBetsSchemeInfo(autoBets, parentScheme))
							{
								return false;
							}
							betsZHFNSchemeDic[name] = parentScheme;
						}
						List<string> childNames = scheme.FNInfo.GetZHFNNameList(parentScheme);
						foreach (string fnName in childNames)
						{
							// Children are stored under a full name built from the child and
							// parent names, so the same child scheme can belong to several
							// combined schemes.
							string fullName = Scheme.GetZHFNCHFullFNName(fnName, name);
							if (!scheme.Selected)
							{
								betsSchemeDic.Remove(fullName);
								continue;
							}
							if (!AppState.AccountData.SchemeDic.ContainsKey(fnName))
							{
								autoBets.ErrorState = string.Concat(new string[]
								{
									"【",
									name,
									"】方案列表中的【",
									fnName,
									"】不存在，请重新设置！"
								});
								return false;
							}
							betsScheme = betsSchemeDic.ContainsKey(fullName) ? betsSchemeDic[fullName] : new BetsScheme();
							betsScheme.ParentFNName = name;
							Scheme childScheme = AppState.AccountData.SchemeDic[fnName];
							// Each child gets a new copy from GetNewScheme and shares the parent's
							// GetBTIndexString. Combined schemes may not contain other combined
							// schemes.
							betsScheme.SchemeInfo = childScheme.GetNewScheme(fnName, false);
							betsScheme.GetBTIndexString = parentScheme.GetBTIndexString;
							if (betsScheme.SchemeInfo.IsZHFN)
							{
								autoBets.ErrorState = string.Concat(new string[]
								{
									"【",
									name,
									"】方案列表中的【",
									fnName,
									"】不能为组合方案类型！"
								});
								return false;
							}
							betsScheme.SchemeInfo.Remark = scheme.Remark;
							if (!this.SetBetsSchemeInfo(autoBets, betsScheme))
							{
								return false;
							}
							// Children of any combined scheme other than the chosen target are
							// skipped.
							if (singleTarget)
							{
								if (autoBets.TZFNName == "")
								{
									autoBets.TZFNName = name;
								}
								else if (name != autoBets.TZFNName)
								{
									continue;
								}
							}
							betsSchemeDic[fullName] = betsScheme;
						}
						// The scan stops once the chosen combined scheme's children have been
						// added.
						if (singleTarget && name == autoBets.TZFNName)
						{
							break;
						}
						continue;
					}
					// Unselected schemes and NZJH schemes are dropped from the bet list.
					bool notUsable = !scheme.Selected || scheme.FNCHType == SchemeCHType.NZJH;
					if (notUsable)
					{
						betsSchemeDic.Remove(name);
						continue;
					}
					betsScheme = betsSchemeDic.ContainsKey(name) ? betsSchemeDic[name] : new BetsScheme();
					betsScheme.SchemeInfo = scheme;
					if (!this.SetBetsSchemeInfo(autoBets, betsScheme))
					{
						return false;
					}
					if (singleTarget)
					{
						if (autoBets.TZFNName == "")
						{
							autoBets.TZFNName = name;
						}
						else if (name != autoBets.TZFNName)
						{
							continue;
						}
						betsSchemeDic[name] = betsScheme;
						break;
					}
					betsSchemeDic[name] = betsScheme;
				}
				catch (Exception ex)
				{
					ErrorLogger.LogException(ex, "");
				}
			}
			// A combined scheme is removed once it is gone from the scheme list.
			List<string> list = HelperUtils.GetKeys<BetsScheme>(betsZHFNSchemeDic);
			foreach (string zhfnName in list)
			{
				bool notListed = !AppState.SchemeNameList.Contains(zhfnName);
				if (notListed)
				{
					betsZHFNSchemeDic.Remove(zhfnName);
				}
			}
			// A child is kept only while its parent exists and still lists it. Other schemes are
			// kept only while they are in SchemeNameList.
			List<string> list2 = HelperUtils.GetKeys<BetsScheme>(betsSchemeDic);
			foreach (string schemeName in list2)
			{
				BetsScheme childScheme = betsSchemeDic[schemeName];
				if (childScheme.IsZHFNChildren)
				{
					List<string> childNames = new List<string>();
					BetsScheme parentScheme = betsZHFNSchemeDic.ContainsKey(childScheme.ParentFNName) ? betsZHFNSchemeDic[childScheme.ParentFNName] : null;
					if (parentScheme != null)
					{
						childNames = parentScheme.SchemeInfo.FNInfo.GetZHFNNameList(parentScheme);
					}
					if (!childNames.Contains(childScheme.SchemeInfo.Name))
					{
						betsSchemeDic.Remove(schemeName);
					}
				}
				else
				{
					bool notListed = !AppState.SchemeNameList.Contains(schemeName);
					if (notListed)
					{
						betsSchemeDic.Remove(schemeName);
					}
				}
			}
			bool isEmpty = betsSchemeDic.Count == 0;
			bool result;
			if (isEmpty)
			{
				autoBets.ErrorState = "当前没有可投注的方案！";
				result = false;
			}
			else
			{
				// An FNUsed of 0 or less means no limit. With FNUsed 3 and 4 schemes, the start
				// fails.
				bool tooMany = AppState.AccountData.Configuration.FNUsed > 0 && betsSchemeDic.Count > AppState.AccountData.Configuration.FNUsed;
				if (tooMany)
				{
					autoBets.ErrorState = string.Format("当前最多只能勾选【{0}】个方案同时投注！", AppState.AccountData.Configuration.FNUsed);
					result = false;
				}
				else
				{
					bool isSendBets = autoBets.ShareBetsInfo.BetsTypeInfo == BetsType.SendBets;
					if (isSendBets)
					{
						int maxSharePlanCount = AppState.AccountData.Configuration.MaxSharePlanCount;
						// A MaxSharePlanCount of −1 means unlimited; this limit is checked only
						// for SendBets sharing.
						bool overShareLimit = maxSharePlanCount != -1 && betsSchemeDic.Count > maxSharePlanCount;
						if (overShareLimit)
						{
							autoBets.ErrorState = string.Format("共享投注最多支持【{0}】个方案同时投注！", maxSharePlanCount);
							return false;
						}
					}
					autoBets.BetsSchemeDic = betsSchemeDic;
					autoBets.BetsZHFNSchemeDic = betsZHFNSchemeDic;
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Builds the SCTimesCount with Cycle 1 and UnitIndex as Unit's numeric value plus one, so
		/// 0 gives 1. The Plan type parses the scheme's multiplier list. The FN type loads the
		/// named multiplier scheme and checks that its rounds and jump targets exist.
		/// betsScheme.Times is assigned only on success.
		/// </summary>
		private bool PrepareMultiplier(BetsScheme betsScheme, ref string errorText)
		{
			SCTimesCount scTimesCount = new SCTimesCount();
			scTimesCount.Cycle = 1;
			scTimesCount.Unit = betsScheme.SchemeInfo.FNInfo.Unit;
			scTimesCount.UnitIndex = Convert.ToInt32(scTimesCount.Unit) + 1;
			scTimesCount.BTType = betsScheme.SchemeInfo.FNInfo.BTType;
			if (scTimesCount.BTType == SCTimesType.Plan)
			{
				List<double> list = this.ParseTimesList(betsScheme.BTPlanList, betsScheme, ref errorText);
				// errorText must be "" on entry; otherwise a message left from earlier fails this
				// scheme even when parsing succeeds.
				if (errorText != "")
				{
					return false;
				}
				scTimesCount.TimesList["0"] = list;
				scTimesCount.FBList["0"] = betsScheme.FBInfo;
			}
			else
			{
				bool isScheme = scTimesCount.BTType == SCTimesType.FN;
				if (isScheme)
				{
					string btfnname = betsScheme.BTFNName;
					if (!AppState.GJBTSchemeDic.ContainsKey(btfnname))
					{
						errorText = "倍投【" + btfnname + "】不存在，请重新选择！";
						return false;
					}
					scTimesCount.FNName = btfnname;
					List<TimesScheme> timesSchemes = AppState.GJBTSchemeDic[btfnname].TimesSchemeList;
					this.SortTimesSchemes(timesSchemes);
					// After SortTimesSchemes, the i-th entry must have ID i, so the IDs run 1..n with no
					// gap. For example, IDs 1, 2, 4 fail because round 3 is missing.
					for (int i = 1; i <= timesSchemes.Count; i++)
					{
						int id = timesSchemes[i - 1].ID;
						bool gap = id != i;
						if (gap)
						{
							errorText = string.Format("倍投【{0}】列表不完整！缺少局数【{1}】", btfnname, i);
							return false;
						}
					}
					List<int> ids = new List<int>();
					foreach (TimesScheme timesScheme in timesSchemes)
					{
						ids.Add(timesScheme.ID);
					}
					foreach (TimesScheme timesScheme in timesSchemes)
					{
						string prefix = string.Format("倍投【{0}】中第【{1}】局", btfnname, timesScheme.ID);
						// A profit-jump round must have every target in GetYLAfterList among the
						// existing IDs, and any other round checks YesAfter. The loss side does
						// the same with GetKSAfterList or NoAfter.
						if (timesScheme.IsYLTZ)
						{
							foreach (int target in timesScheme.GetYLAfterList)
							{
								if (!ids.Contains(target))
								{
									errorText = prefix + "盈利跳转局数设置不正确！";
									return false;
								}
							}
						}
						else
						{
							if (!ids.Contains(timesScheme.YesAfter))
							{
								errorText = prefix + "中后跳转局数设置不正确！";
								return false;
							}
						}
						if (timesScheme.IsKSTZ)
						{
							foreach (int lossTarget in timesScheme.GetKSAfterList)
							{
								if (!ids.Contains(lossTarget))
								{
									errorText = prefix + "亏损跳转局数设置不正确！";
									return false;
								}
							}
						}
						else
						{
							if (!ids.Contains(timesScheme.NoAfter))
							{
								errorText = prefix + "挂后跳转局数设置不正确！";
								return false;
							}
						}
					}
					scTimesCount.TimesSchemeList = timesSchemes;
					// TimesList["0"] is read from GetFNTimesList after TimesSchemeList has been
					// assigned.
					scTimesCount.TimesList["0"] = scTimesCount.GetFNTimesList;
				}
			}
			betsScheme.Times = scTimesCount;
			return true;
		}

		/// <summary>
		/// For FN-type multipliers, checks that the profit and loss jump rounds point to existing
		/// IDs. Each check runs only when its money string is set. The list is looked up through
		/// FNInfo.BTFNName.
		/// </summary>
		private bool ValidateTimesJumps(BetsScheme betsScheme, ref string errorText)
		{
			bool isScheme = betsScheme.SchemeInfo.FNInfo.BTType == SCTimesType.FN;
			if (isScheme)
			{
				// GJBTSchemeDic is indexed directly here, so a missing BTFNName throws
				// KeyNotFoundException.
				List<TimesScheme> timesSchemes = AppState.GJBTSchemeDic[betsScheme.SchemeInfo.FNInfo.BTFNName].TimesSchemeList;
				List<int> ids = new List<int>();
				foreach (TimesScheme timesScheme in timesSchemes)
				{
					ids.Add(timesScheme.ID);
				}
				bool hasProfitJump = betsScheme.SchemeInfo.FNInfo.GetYLHTMoney != "";
				if (hasProfitJump)
				{
					int ylhtid = betsScheme.SchemeInfo.FNInfo.YLHTID;
					bool missing = !ids.Contains(ylhtid);
					if (missing)
					{
						errorText = string.Format("【{0}】盈利跳转中局数【{1}】不存在！", betsScheme.SchemeInfo.Name, ylhtid);
						return false;
					}
				}
				bool hasLossJump = betsScheme.SchemeInfo.FNInfo.GetKSHTMoney != "";
				if (hasLossJump)
				{
					int kshtid = betsScheme.SchemeInfo.FNInfo.KSHTID;
					bool missing = !ids.Contains(kshtid);
					if (missing)
					{
						errorText = string.Format("【{0}】亏损跳转中局数【{1}】不存在！", betsScheme.SchemeInfo.Name, kshtid);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Empty entries are skipped, so ["1", "", "2"] yields two values. The first invalid entry
		/// stops parsing, returns null and sets errorText prefixed with the scheme name.
		/// </summary>
		private List<double> ParseTimesList(List<string> pTimesBTList, BetsScheme betsScheme, ref string errorText)
		{
			List<double> list = new List<double>();
			foreach (string str in pTimesBTList)
			{
				if (str != "")
				{
					string message = "";
					bool invalid = !HelperUtils.CheckTimes(str, ref message);
					if (invalid)
					{
						errorText = "【" + betsScheme.SchemeInfo.Name + "】" + message;
						return null;
					}
					double times = HelperUtils.ToTimes(str);
					list.Add(times);
				}
			}
			return list;
		}

		private void Btn_Bets_Click(object sender, EventArgs e)
		{
			// When a balance type must be chosen but none is known yet, only a message is shown
			// and nothing toggles.
			bool noBalanceType = AppInfo.IsSelectBalanceType && string.IsNullOrEmpty(AppStatus.BalanceType);
			if (noBalanceType)
			{
				HelperUtils.ShowMessageBox("尚未取得币种资讯，请稍后！", MessageBoxIcon.Asterisk, "");
			}
			else
			{
				this.ToggleAutoBets(true);
				HelperUtils.SetGridRowCount(this.egv_ExecutionHistory, AppStatus.ExecutionHistoryList.Count);
			}
		}

		/// <summary>
		/// Uses the default AutoBets and starts or stops it depending on PlanRun. The currency box
		/// is disabled when starting and enabled when stopping. showHint false skips both
		/// confirmation dialogs.
		/// </summary>
		private void ToggleAutoBets(bool showHint = true)
		{
			AutoBets autoBets = this.GetOrCreateAutoBets("");
			string text = "开启自动投注";
			this.gb_currency.Enabled = false;
			if (autoBets.PlanRun)
			{
				text = "关闭自动投注";
				this.gb_currency.Enabled = true;
			}
			AppStatus.AddExecutionHistory(new Models.ExecutionHistory
			{
				Type = AppStatus.ProcessLogText,
				Message = text
			});
			if (!autoBets.PlanRun)
			{
				this.Ckb_MNBets.Enabled = false;
				string beginHint = "";
				if (AppState.AccountData.Configuration.BetsBeginHint != "")
				{
					beginHint = AppState.AccountData.Configuration.BetsBeginHint;
				}
				// The begin hint is asked only when hints are on and the configured text is
				// non-empty.
				bool confirmed = !showHint || beginHint == "" || HelperUtils.ShowConfirm(beginHint, false, MessageBoxIcon.Asterisk, "");
				if (confirmed)
				{
					bool ready = this.CheckCanStartBets(true);
					if (ready)
					{
						this.Cbb_BalanceType.Enabled = false;
						autoBets.DefaultOption(true);
						bool prepared = this.PrepareSimulation(autoBets);
						if (prepared)
						{
							// Btn_Bets is disabled only when the thread actually started, and the
							// check below uses this to decide whether to restore the controls.
							this.Btn_Bets.Enabled = false;
							this.StartAutoBetThread(autoBets);
						}
						// This is logged whenever CheckCanStartBets succeeds, even when PrepareSimulation
						// cancelled the start.
						WebLog.WebLogAgent.Info(string.Format("開始自動投注 (MN: {0})", this.Ckb_MNBets.Checked));
						// Logs every selected scheme with its GetFileValue text, not only the
						// schemes that will bet.
						Dictionary<string, Scheme> selectedSchemes = (from t in AppState.AccountData.SchemeDic
						where t.Value.Selected
						select t).ToDictionary((KeyValuePair<string, Scheme> x) => x.Key, (KeyValuePair<string, Scheme> y) => y.Value);
						foreach (KeyValuePair<string, Scheme> item in selectedSchemes)
						{
							string key = item.Key.ToString();
							string fileValue = item.Value.GetFileValue(true, false);
							WebLog.WebLogAgent.Info(string.Concat(new string[]
							{
								"開始投注 -> ",
								key,
								" ",
								fileValue
							}));
						}
					}
				}
				// A refused start leaves the settings as they were.
				if (this.Btn_Bets.Enabled)
				{
					this.Ckb_MNBets.Enabled = this.gb_currency.Enabled = this.Cbb_BalanceType.Enabled = true;
				}
			}
			else
			{
				// This default text is used when no end hint is configured.
				string endHint = "注意：关闭自动投注隔期再次开启时软件将重置之前的方案！";
				if (AppState.AccountData.Configuration.BetsEndHint != "")
				{
					endHint = AppState.AccountData.Configuration.BetsEndHint;
				}
				bool confirmed = !showHint || HelperUtils.ShowConfirm(endHint, false, MessageBoxIcon.Asterisk, "");
				if (confirmed)
				{
					this.Ckb_MNBets.Enabled = true;
					WebLog.WebLogAgent.Info(string.Format("停止自動投注 (MN: {0})", this.Ckb_MNBets.Checked));
					this.Cbb_BalanceType.Enabled = true;
					// The thread is stopped and reset before the plans are saved and the view
					// refreshed.
					this.StopAutoBets(autoBets);
					// After a verification the draws are followed live again.
					AppState.IsMNYZ = false;
					this.SaveBetsPlans(true);
					this.RefreshBetsView(true);
				}
			}
		}

		/// <summary>
		/// StopAutoBets does not change autoBetsByName, so its keys can be enumerated directly.
		/// </summary>
		private void StopAllAutoBets()
		{
			foreach (string key in this.autoBetsByName.Keys)
			{
				AutoBets autoBets = this.autoBetsByName[key];
				this.StopAutoBets(autoBets);
			}
		}

		/// <summary>
		/// Stops the thread before DefaultOption resets autoBets, so the reset does not run while
		/// the thread is still working.
		/// </summary>
		private void StopAutoBets(AutoBets autoBets)
		{
			this.StopBetThread(autoBets.Name);
			autoBets.DefaultOption(true);
		}

		private void StopBetThread(string name)
		{
			// A name without a registered thread is ignored.
			bool exists = AppState.ThreadHolder.BetsThreadDic.ContainsKey(name);
			if (exists)
			{
				Thread thread = AppState.ThreadHolder.BetsThreadDic[name];
				// Aborts and joins until the thread has ended; Join blocks the calling
				// thread meanwhile. The entry stays in the holder and is overwritten by the next
				// start.
				while (thread.IsAlive)
				{
					thread.Abort();
					thread.Join();
				}
			}
		}

		/// <summary>
		/// An empty name maps to the default entry. The instance is created on first request and
		/// the same one is returned afterwards.
		/// </summary>
		private AutoBets GetOrCreateAutoBets(string name = "")
		{
			AutoBets autoBets;
			if (name == "")
			{
				name = "自动投注";
			}
			bool exists = this.autoBetsByName.ContainsKey(name);
			if (exists)
			{
				autoBets = this.autoBetsByName[name];
			}
			else
			{
				autoBets = new AutoBets(name);
				this.autoBetsByName[name] = autoBets;
			}
			return autoBets;
		}

		private void RefreshBetsStatus(AutoBets autoBets)
		{
			bool isAutoBets = this.SelectedTabTitle.Contains("自动投注");
			// Invoke runs the delegate on the UI thread and blocks the caller until it finishes.
			// The flag tells whether the selected tab's title mentions auto betting.
			base.Invoke(AppState.BetsRefresh, new object[]
			{
				isAutoBets
			});
		}
	}
}

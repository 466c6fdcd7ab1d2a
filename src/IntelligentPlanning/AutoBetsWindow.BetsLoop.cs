/*
 * Runs automatic betting for one AutoBets object on a worker thread, copies form settings into
 * that object, and redraws the status view from it. RunBetsLoop marshals the BetsMain and
 * AutoBetsMain delegates to the UI thread through Invoke, places bets when BetsMain returns true,
 * then records success or failure on autoBets and in PendingPlanKeys. The same loop uploads
 * SendPlanList while the share mode is SendBets. ApplyBetsSettings returns false both on a bad
 * setting, with ErrorState set, and before the begin time, with ErrorState left as it was.
 */
using IntelligentPlanning.CustomControls;
using static IntelligentPlanning.ConfigurationStatus;
using System;
using System.Collections.Generic;
using System.Media;
using System.Threading;
using System.Windows.Forms;
namespace IntelligentPlanning
{
    //自动投注
    public partial class AutoBetsWindow : Form
    {
        #region 界面效果
        /// <summary>
        /// Does nothing when refresh is false.
        /// </summary>
        private void RefreshBetsView(bool refresh)
        {
            try
            {
                if (refresh)
                {
                    // Reads the AutoBets for the empty key, the same object the labels below
                    // describe.
                    AutoBets autoBets = GetOrCreateAutoBets("");
                    Btn_Bets.Enabled = true;
                    bool planRun = autoBets.PlanRun;
                    // While a plan runs, the panel and share radio buttons stay locked so settings
                    // cannot change mid-run; the clear box also needs at least one plan.
                    Pnl_MNYZ.Enabled = !planRun;
                    Btn_Bets.ForeColor = AppState.WhiteColor;
                    Btn_Bets.BackColor = (planRun ? AppState.AlertBackColor : AppState.GetBetsButtonColor());
                    Btn_Bets.Text = (planRun ? "关闭\r\n自动投注" : "开启\r\n自动投注");
                    Ckb_ClearBetsList.Enabled = (!planRun && autoBets.PlanList.Count > 0);
                    Rdb_ShareBets.Enabled = !planRun;
                    Rdb_CGBets.Enabled = !planRun;
                    ShowBetsState(autoBets);
                    ShowShareBetsState(autoBets);
                    RefreshPlanGrid();
                    // The false/true pairs below show the real and the MN variants of gain and
                    // money side by side.
                    Lbl_BetsGainPlanValue.Text = HelperUtils.FormatMoney(autoBets.Gain(false), true);
                    Lbl_MNBetsGainPlanValue.Text = HelperUtils.FormatMoney(autoBets.Gain(true), true);
                    Lbl_BetsMoneyPlanValue.Text = HelperUtils.FormatMoney(autoBets.Money(false), true);
                    Lbl_MNBetsMoneyPlanValue.Text = HelperUtils.FormatMoney(autoBets.Money(true), true);
                    Lbl_ZTYLHTValue.Text = autoBets.ZTYLHTCount.ToString();
                    Lbl_ZTYLHTGainValue.Text = HelperUtils.FormatMoney(autoBets.NextZTYLHTGain, true);
                    Lbl_ZTCJHTValue.Text = autoBets.ZTCJHTCount.ToString();
                    Lbl_GBQKCKValue.Text = autoBets.GBQKCKCount.ToString();
                    Lbl_GBQKCKGainValue.Text = HelperUtils.FormatMoney(autoBets.GBQKCKGainSave, true);
                    Lbl_FNZJHTValue.Text = autoBets.FNZJHTCount.ToString();
                    Lbl_DFNYLHTValue.Text = autoBets.DFNYLHTCount.ToString();
                    Lbl_DQYLHTValue.Text = autoBets.DQYLHTCount.ToString();
                    Lbl_BDHTValue.Text = autoBets.BDHTCount.ToString();
                    Lbl_LZMaxValue.Text = autoBets.MaxLZ.ToString();
                    Lbl_LGMaxValue.Text = autoBets.MaxLG.ToString();
                    Lbl_ZQLValue.Text = autoBets.ZQL;
                    // With no plans the label shows just "0"; with 3 plans and ExpectCount() of 12
                    // it shows "3/12期".
                    string text = autoBets.PlanList.Count.ToString();
                    if (autoBets.PlanList.Count != 0)
                    {
                        text += string.Format("/{0}期", autoBets.ExpectCount());
                    }
                    Lbl_BetsCountValue.Text = text;
                }
            }
            catch (Exception exception)
            {
                // Any exception while drawing is logged and swallowed, so a failed refresh leaves
                // the controls as they were.
                ErrorLogger.LogException(exception, "");
            }
        }
        #endregion

        #region 多线程投注
        /// <summary>
        /// Loops with no exit condition of its own: it leaves only through the break when a stop
        /// rule is hit or through an exception, which is logged at the end. Outside MNYZ mode each
        /// pass ends with a BetInterval sleep.
        /// </summary>
        private void RunBetsLoop(object autoBetsObject)
		{
			try
			{
				AutoBets autoBets = autoBetsObject as AutoBets;
				while (true)
				{
					// Betting work runs only while StartBets is set; the share upload below runs
					// on every pass whatever StartBets is.
					if (autoBets.StartBets)
					{
						// The token is refreshed at the start of each betting pass, before the
						// relogin check.
						AppState.CurrentPT.DoRefreshToken();
						// A bet refused for a lost session logs in again before the next try.
						if (AppState.CurrentPT.NeedsRelogin)
						{
							AppState.CurrentPT.AgainLoginMain(AppState.Config.Lottery.Type, "", 10, false);
						}
						autoBets.BetsTime = Convert.ToInt32(Nm_BetsTime.Value);
						// A one-time delay before betting, cleared after it runs; -1 disables it.
						// With Nm_BetsTime at 5 the thread sleeps 5000 ms. MNYZ mode skips it.
						if (!AppState.IsMNYZ && autoBets.IsSleepTime && autoBets.BetsTime != -1)
						{
							Thread.Sleep(1000 * autoBets.BetsTime);
							autoBets.IsSleepTime = false;
						}
						// NextExpect is the default; outside MNYZ mode a non-empty
						// HelperUtils.NextExpect takes precedence.
						autoBets.Expect = NextExpect;
						if (!AppState.IsMNYZ && !string.IsNullOrEmpty(HelperUtils.NextExpect))
						{
							autoBets.Expect = HelperUtils.NextExpect;
						}
						string text = autoBets.Expect;
						// The comparison is on strings, so for equal-length digit expects it
						// matches numeric order: "1005" against a platform expect of "1006" is
						// less, so the pass records that the time is over and stops betting.
						if (!AppState.IsMNYZ && AppState.CurrentPT.Expect != "" && string.Compare(text, AppState.CurrentPT.Expect) < 0)
						{
							autoBets.ErrorState = text + "期投注时间已过";
							autoBets.StartBets = false;
						}
						else
						{
							// Resets autoBets with DefaultOption(false) before each BetsMain call.
							autoBets.DefaultOption(false);
							// The delegate runs on the UI thread through Invoke. Bets are placed
							// only when it returns true and no stop rule is reached.
							if (Convert.ToBoolean(Invoke(AppState.BetsMain, new object[]
							{
								autoBets
							})) && !autoBets.IsOutLoop)
							{
								PlaceAutoBets(autoBets);
							}
						}
						if (autoBets.IsOutLoop)
						{
							// A stop rule ends the run as the stop button does; the window aborts
							// this thread.
							autoBets.PlanRun = true;
							Invoke(AppState.AutoBetsMain, new object[] { false });
							break;
						}
						// Failure path. The plan key goes into PendingPlanKeys once, so the
						// failure sound plays once per key and not on every retry. The sound also
						// needs IsBetsTime, and an ErrorState other than "无".
						if (!autoBets.IsBetsYes)
						{
							ErrorLogger.LogBetsFailure(autoBets);
							autoBets.PlanRun = true;
							RefreshBetsStatus(autoBets);
							string planKey = autoBets.GetKey;
							if (!PendingPlanKeys.Contains(planKey))
							{
								PendingPlanKeys.Add(planKey);
								if (autoBets.IsBetsTime && autoBets.ErrorState != "无")
								{
									HelperUtils.PlayHintSound("投注失败");
								}
							}
							// SBStopBets comes from Ckb_SBStopBets, so a failed bet also stops betting
							// when that box is checked.
							if (autoBets.SBStopBets)
							{
								autoBets.StartBets = false;
							}
							if (!AppState.IsMNYZ)
							{
								// Outside MNYZ mode the failure path waits BetInterval here and
								// again at the end of the pass.
								Thread.Sleep(AppInfo.BetInterval);
							}
						}
						else
						{
							// Success clears StartBets, so no further bet is placed until
							// StartBets is set again; the key is dropped from PendingPlanKeys so a
							// later failure of the same plan is reported anew.
							autoBets.PlanRun = true;
							RefreshBetsStatus(autoBets);
							autoBets.StartBets = false;
							if (!AppState.IsMNYZ)
							{
								RefreshBalanceAfterBet();
							}
							PendingPlanKeys.Remove(autoBets.GetKey);
							// The success sound needs BetsNumber above zero, so a successful pass
							// that placed nothing stays silent.
							if (autoBets.BetsNumber > 0)
							{
								HelperUtils.PlayHintSound("投注成功");
							}
						}
						// When IsMNYZ is set, MNYZ steps one draw per pass with only a 20 ms
						// pause. Reaching EndExpect invokes AutoBetsMain with false.
						if (AppState.IsMNYZ)
						{
							// The next expect is counted only while CurrentExpect differs from
							// EndExpect.
							ProcessAutoBets();
							StartNextBets();
							if (AppState.MNYZ.CurrentExpect == AppState.MNYZ.EndExpect)
							{
								Invoke(AppState.AutoBetsMain, new object[]
								{
									false
								});
							}
							else
							{
								AppState.MNYZ.CountNextExpect();
							}
							Thread.Sleep(20);
						}
					}
					// Uploads pending shared plans when the mode is SendBets and SendPlanList
					// holds at least one plan; SendErrorHint is cleared first and then filled
					// through ref by the upload.
					if (autoBets.ShareBetsInfo.BetsTypeInfo == BetsType.SendBets && autoBets.ShareBetsInfo.SendPlanList.Count > 0)
					{
						int num = 0;
						double sentMoney = 0.0;
						autoBets.ShareBetsInfo.SendErrorHint = "";
						if (FollowPlanHelper.UploadSharePlanList(autoBets, autoBets.ShareBetsInfo.SendPlanList, ref autoBets.ShareBetsInfo.SendErrorHint))
						{
							// Walks backwards so RemoveAt(i) does not shift plans not yet visited.
							// The two Count checks keep i in range if the list is shorter than
							// expected.
							for (int i = autoBets.ShareBetsInfo.SendPlanList.Count - 1; i >= 0; i--)
							{
								if (autoBets.ShareBetsInfo.SendPlanList.Count == 0)
								{
									break;
								}
								SCPlan sCPlan = autoBets.ShareBetsInfo.SendPlanList[i];
								// Only plans flagged addShare are counted, removed and added to
								// the money; the others stay in the list for the next pass.
								if (sCPlan.addShare)
								{
									string currentExpect = sCPlan.CurrentExpect;
									if (!autoBets.ShareBetsInfo.SendPlanCountDic.ContainsKey(currentExpect))
									{
										// SendPlanCountDic counts sent plans per CurrentExpect,
										// starting at 1 on the first send for that expect.
										autoBets.ShareBetsInfo.SendPlanCountDic[currentExpect] = 1;
									}
									else
									{
										autoBets.ShareBetsInfo.SendPlanCountDic[currentExpect]++;
									}
									if (autoBets.ShareBetsInfo.SendPlanList.Count > i)
									{
										autoBets.ShareBetsInfo.SendPlanList.RemoveAt(i);
									}
									num++;
									sentMoney += Convert.ToDouble(sCPlan.AutoTotalMoney("0", true));
								}
							}
						}
						// Everything below runs only if at least one plan was taken out of the
						// list in this pass.
						if (num > 0)
						{
							FollowPlanHelper.UpdateSharePlanState(autoBets, num, autoBets.IsBetsYes);
							string expect = autoBets.Expect;
							FNPHRange fNPHRange = new FNPHRange(num, sentMoney);
							// Totals for one expect add up across passes: 2 plans with 10.0 first
							// and 3 plans with 6.0 later give a stored range of 5 plans and 16.0,
							// and the two Analysis calls get those totals.
							if (!autoBets.FNPHRangeDic.ContainsKey(expect))
							{
								autoBets.FNPHRangeDic[expect] = fNPHRange;
							}
							else
							{
								FNPHRange savedRange = autoBets.FNPHRangeDic[expect];
								fNPHRange.FNCount += savedRange.FNCount;
								fNPHRange.BetsMoney += savedRange.BetsMoney;
								autoBets.FNPHRangeDic[expect] = fNPHRange;
							}
							autoBets.AnalysisFNPHFNCount(fNPHRange.FNCount);
							autoBets.AnalysisFNPHBetsMoney(fNPHRange.BetsMoney);
							if (autoBets.ShareBetsInfo.JoinFNPH)
							{
								FNPH fNPH = new FNPH(autoBets);
								FollowPlanHelper.AddFNPH(fNPH);
							}
						}
						// Runs after every upload attempt, even one that sent nothing.
						RefreshBetsStatus(autoBets);
					}
					if (!AppState.IsMNYZ)
					{
						Thread.Sleep(AppInfo.BetInterval);
					}
				}
			}
			catch (Exception exception)
			{
				// An exception ends the loop and with it the thread; it is logged only.
				ErrorLogger.LogException(exception, "");
			}
		}
        #endregion

        #region 更新界面数据
        /// <summary>
        /// Copies the form settings into autoBets. It returns false with ErrorState set as soon
        /// as a setting is invalid, which leaves later settings uncopied.
        /// </summary>
        private bool ApplyBetsSettings(AutoBets autoBets)
		{

			// The three flags before the mode checks are copied even when a later check fails.
			autoBets.SBStopBets = Ckb_SBStopBets.Checked;
			autoBets.DQStopBets = Ckb_DQStopBets.Checked;
			autoBets.IsCombinaBets = (AppState.CurrentPT.IsCombinaBets && Ckb_CombinaBets.Checked);

			#region 注码
			// Chooses the share mode: FNBets when share bets are hidden or Rdb_CGBets is checked,
			// SendBets when Rdb_ShareBets reads "共享投注", otherwise one of the three follow modes
			// picked from registry flags in the order FollowSelect, FNPHSelect, else const_4.
			if (!AppState.IsShareBetsShown || Rdb_CGBets.Checked)
			{
				autoBets.ShareBetsInfo.BetsTypeInfo = BetsType.FNBets;
			}
            else if (Rdb_ShareBets.Text == "共享投注")
            {
                autoBets.ShareBetsInfo.BetsTypeInfo = BetsType.SendBets;
                if (AppState.AccountData.Configuration.IsJoinFNPH)
                {
                    // JoinFNPH is read only when the account allows it; otherwise it keeps its
                    // previous value.
                    autoBets.ShareBetsInfo.JoinFNPH = HelperUtils.ReadRegBool(this.ConfigFilePath, "JoinFNPH", "False");
                }
            }
            else
            {
                if (HelperUtils.ReadRegBool(this.ConfigFilePath, "FollowSelect", "True"))
                {
                    autoBets.ShareBetsInfo.BetsTypeInfo = BetsType.FollowBets;
                    autoBets.ShareBetsInfo.ShareCode = HelperUtils.ReadRegValue(this.ConfigFilePath, "ShareCode", "");
                    if (autoBets.ShareBetsInfo.ShareCode == "")
                    {
                        autoBets.ErrorState = "请输入上级发给你的共享码！";
                        return false;
                    }
                    // ShareUser is checked after ShareCode is read but is not set in this method.
                    if (autoBets.ShareBetsInfo.ShareUser == "")
                    {
                        autoBets.ErrorState = "输入的共享码错误，请重新输入！";
                        return false;
                    }
                }
                else if (HelperUtils.ReadRegBool(this.ConfigFilePath, "FNPHSelect", "False"))
                {
                    autoBets.ShareBetsInfo.BetsTypeInfo = BetsType.const_3;
                    autoBets.ShareBetsInfo.FNPHKey = HelperUtils.ReadRegValue(this.ConfigFilePath, "FollowFNPHKey", "");
                    if (HelperUtils.ReadRegBool(this.ConfigFilePath, "MaxBetsMoneySelect", "False"))
                    {
                        autoBets.ShareBetsInfo.MaxBetsMoney = HelperUtils.ReadRegValue(this.ConfigFilePath, "MaxBetsMoneyValue", "");
                    }
                    else
                    {
                        autoBets.ShareBetsInfo.MaxBetsMoney = "";
                    }
                    string text = "";
                    if (autoBets.ShareBetsInfo.FNPHUser == "")
                    {
                        text = "上级为空，请在【方案排行】设置跟单的上级！";
                    }
                    else
                    {
                        // Both checks assign text, so when the app and the lottery both mismatch,
                        // the lottery message is the one reported.
                        if (!autoBets.ShareBetsInfo.IsSamePT && autoBets.ShareBetsInfo.FNPHAppName != AppState.AccountData.AppName)
                        {
                            text = "平台不匹配，请在【方案排行】设置跟单的上级！";
                        }
                        if (autoBets.ShareBetsInfo.FNPHLotteryID != autoBets.LotteryID)
                        {
                            text = "彩种不匹配，请在【方案排行】设置跟单的上级！";
                        }
                    }
                    if (text != "")
                    {
                        autoBets.ErrorState = text;
                        return false;
                    }
                    // An empty MaxBetsMoney means no limit; a non-empty one must pass IsNumber.
                    if (autoBets.ShareBetsInfo.MaxBetsMoney != "" && !HelperUtils.IsNumber(autoBets.ShareBetsInfo.MaxBetsMoney))
                    {
                        autoBets.ErrorState = "输入的投注金额上限错误，请重新输入！";
                        return false;
                    }
                }
                else
                {
                    autoBets.ShareBetsInfo.BetsTypeInfo = BetsType.const_4;
                    autoBets.ShareBetsInfo.FNDSKey = HelperUtils.ReadRegValue(this.ConfigFilePath, "FollowFNDSKey", "");
                    if (HelperUtils.ReadRegBool(this.ConfigFilePath, "FNDSMaxBetsMoneySelect", "False"))
                    {
                        autoBets.ShareBetsInfo.FNDSMaxBetsMoney = HelperUtils.ReadRegValue(this.ConfigFilePath, "FNDSMaxBetsMoneyValue", "");
                    }
                    else
                    {
                        autoBets.ShareBetsInfo.FNDSMaxBetsMoney = "";
                    }
                    string errorText = "";
                    // Unlike the const_3 branch, an empty user stops further checks here, and no
                    // app-name check is made.
                    if (autoBets.ShareBetsInfo.FNPHUser == "")
                    {
                        errorText = "没有发现跟单的用户，请重新设置！";
                    }
                    else if (autoBets.ShareBetsInfo.FNPHLotteryID != autoBets.LotteryID)
                    {
                        errorText = "彩种不匹配，请重新设置！";
                    }
                    if (errorText != "")
                    {
                        autoBets.ErrorState = errorText;
                        return false;
                    }
                    if (autoBets.ShareBetsInfo.FNDSMaxBetsMoney != "" && !HelperUtils.IsNumber(autoBets.ShareBetsInfo.FNDSMaxBetsMoney))
                    {
                        autoBets.ErrorState = "输入的投注金额上限错误，请重新输入！";
                        return false;
                    }
                }
            }
            #endregion

            // Schemes are rebuilt only for modes other than FollowBets, const_3 and const_4, that
            // is when this account picks its own numbers; a false from UpdateBetsSchemes is passed
            // straight back.
            if (autoBets.ShareBetsInfo.BetsTypeInfo != BetsType.FollowBets && autoBets.ShareBetsInfo.BetsTypeInfo != BetsType.const_3 && autoBets.ShareBetsInfo.BetsTypeInfo != BetsType.const_4)
			{
				if (!UpdateBetsSchemes(autoBets))
				{
					return false;
				}
				foreach (string current in autoBets.BetsSchemeDic.Keys)
				{
					BetsScheme betsScheme = autoBets.BetsSchemeDic[current];
					// Each scheme gets its own LSData from BuildLSData, holding its SchemeInfo,
					// with RefreshControl off.
					LSData lSData = BuildLSData();
					lSData.SchemeInfo = betsScheme.SchemeInfo;
					lSData.RefreshControl = false;
					betsScheme.LSDataInfo = lSData;
				}
			}
			if (autoBets.DQStopBets)
			{
				// IsDQ is set when the last plan's expect differs from the newest opened expect,
				// or when the expect after the newest opened one is not autoBets.Expect. With the
				// last plan at "1005" and the newest opened "1006", IsDQ is set.
				if (!autoBets.IsDQ && autoBets.GetLastPlan != null)
				{
					bool expectChanged = autoBets.GetLastPlan.CurrentExpect != GetOpenDataFirstExpectString;
					bool flag = HelperUtils.GetNextExpect(GetOpenDataFirstExpectString, "") != autoBets.Expect;
					if (expectChanged || flag)
					{
						autoBets.IsDQ = true;
					}
				}
				// Once IsDQ is true, each call with DQStopBets checked returns false here with the
				// gap message.
				if (autoBets.IsDQ)
				{
					autoBets.ErrorState = GetOpenDataFirstExpectString + "期出现断期";
					return false;
				}
			}
			// EndTime and EndType are written only while Ckb_BetsEndTime is checked; unchecking it
			// does not clear them here.
			if (Ckb_BetsEndTime.Checked)
			{
				autoBets.EndTime = Dtp_BetsEndTime.Value.ToShortTimeString();
				autoBets.EndType = (StopBetsType)Cbb_BetsEndType.SelectedIndex;
			}
			autoBets.IsSelectMN = AppState.IsMNBets;
			// The amounts are copied only when a checked box allows it; an unchecked box leaves
			// the field unchanged.
			if (!autoBets.IsSelectMN)
			{
				if (Ckb_MN1.Checked)
				{
					autoBets.ZSBetsMoney1 = Txt_MN1.Text;
				}
				if (Ckb_MN2.Checked)
				{
					autoBets.MNBetsMoney1 = Txt_MN2.Text;
				}
				if (Ckb_MN3.Checked)
				{
					autoBets.ZSBetsMoney2 = Txt_MN3.Text;
				}
				if (Ckb_MN4.Checked)
				{
					autoBets.MNBetsMoney2 = Txt_MN4.Text;
				}
				// Runs only while FirstLoad is true. With an MN1/MN3 box and an MN2/MN4 box both
				// checked, Cbb_MNBets index 0 picks true. With only MN1 or MN3 the result is true.
				// With only MN2 or MN4, or none, it is false.
				if (autoBets.FirstLoad)
				{
					bool mNBets = false;
					if ((Ckb_MN1.Checked || Ckb_MN3.Checked) && (Ckb_MN2.Checked || Ckb_MN4.Checked))
					{
						mNBets = (Cbb_MNBets.SelectedIndex == 0);
					}
					else if (Ckb_MN1.Checked || Ckb_MN3.Checked)
					{
						mNBets = true;
					}
					foreach (string schemeKey in autoBets.BetsSchemeDic.Keys)
					{
						autoBets.BetsSchemeDic[schemeKey].IsMNBets = mNBets;
					}
				}
			}
			if (Ckb_ZTYLHT.Checked)
			{
				autoBets.ZTYLHTMoney = Txt_ZTYLHT.Text;
			}
			if (Ckb_ZTCJHT.Checked)
			{
				autoBets.ZTCJHTMoney = ZhfnchNumTextBox.Text;
			}
			if (Ckb_FNZJHT.Checked)
			{
				autoBets.FNZJHTString = FnzjhtTextBox.Text;
			}
			if (Ckb_SLTT.Checked)
			{
				// An exception from parsing the ";"-separated list becomes ErrorState and false,
				// which leaves the later settings uncopied.
				try
				{
					autoBets.SLTTMoneyList = HelperUtils.SplitDoubles(Txt_SLTT.Text, ";");
				}
				catch
				{
					autoBets.ErrorState = "刷量停投设置错误！";
					return false;
				}
			}
			if (Ckb_MTTZExpect.Checked)
			{
				autoBets.MTTZTimeString = Dtp_MTTZTime.Value.ToShortTimeString();
				autoBets.MTTZExpectCount = Convert.ToInt32(Nm_MTTZExpect.Value);
			}
			if (Ckb_GBQKCK.Checked)
			{
				try
				{
					autoBets.GBQKCKMoneyList = HelperUtils.SplitDoubles(Txt_GBQKCK.Text, ";");
				}
				catch
				{
					autoBets.ErrorState = "关闭清空重开设置错误！";
					return false;
				}
			}
			autoBets.LHBT = Ckb_LHBT.Checked;
			if (Ckb_DFNYLHT.Checked)
			{
				autoBets.DFNYLHTMoney = Txt_DFNYLHT.Text;
			}
			if (Ckb_DQYLHT.Checked)
			{
				try
				{
					autoBets.DQYLHTMoneyList = HelperUtils.SplitDoubles(Txt_DQYLHT.Text, ";");
				}
				catch
				{
					autoBets.ErrorState = "单期盈亏回头设置错误！";
					return false;
				}
			}
			autoBets.BDHT = Ckb_BDHT.Checked;
			autoBets.BDQKCK = Ckb_BDQKCK.Checked;
			// These stop amounts are copied as raw text, whatever the boxes hold.
			autoBets.YLStopMoney = Txt_YLStopBets.Text;
			autoBets.KSStopMoney = Txt_KSStopBets.Text;
			autoBets.YKZS = BetsYKZS.AppGain;
			bool isBetsTime = true;
			DateTime now = DateTime.Now;
			// Before the begin time nothing is bet; the pass is retried until it comes.
			if (Ckb_BetsBeginTime.Checked && now < DateTime.Parse(Dtp_BetsBeginTime.Value.ToShortTimeString()))
			{
				isBetsTime = false;
			}
			if (autoBets.EndTime != "")
			{
				DateTime endTime = DateTime.Parse(autoBets.EndTime);
				// Passing the end time with AddFN only sets IsStopAddFN; the method still returns
				// true.
				if (now >= endTime && autoBets.EndType == StopBetsType.AddFN)
				{
					autoBets.IsStopAddFN = true;
				}
			}
			autoBets.IsBetsTime = isBetsTime;
			// FirstLoad is cleared only after every check has passed, so a call that returned
			// false earlier applies the MN choice again next time.
			autoBets.FirstLoad = false;
			return isBetsTime;
		}
        #endregion
    }
}

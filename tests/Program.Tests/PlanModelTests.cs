/*
 * Follows SCPlan, the record of one betting round, through settlement, its history and share text
 * forms, and the AutoBets bookkeeping that moves multipliers between rounds. AddPlay registers
 * only the plays a test needs in the shared AppState.PlayDic, which places the class in the
 * AppState collection. BuildPlan fills in a plan in a fixed order: fields and multipliers, then
 * codes and round indexes, then platform numbers and the bet count. HelperUtils.SettlePlan then
 * scores it against a draw given as comma-separated digits. Gains, states and win flags are
 * checked against figures worked out by hand. The advanced multiplier scheme's file text and the
 * share code are covered as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using IntelligentPlanning;
using Xunit;

namespace Program.Tests
{
    [Collection("AppState")]
    public class PlanModelTests
    {
        private static void AddPlay(string playType, string playName, params int[] indexList)
        {
            // Any play of the same name is replaced, so repeated calls across tests do not stack
            // duplicates. CodeCount is always 1.
            if (!AppState.PlayDic.ContainsKey(playType))
                AppState.PlayDic[playType] = new List<ConfigurationStatus.PlayBase>();
            List<ConfigurationStatus.PlayBase> list = AppState.PlayDic[playType];
            list.RemoveAll(t => t.PlayName == playName);
            list.Add(new ConfigurationStatus.PlayBase { PlayType = playType, PlayName = playName, CodeCount = 1, IndexList = indexList.ToList() });
        }

        /// <summary> Builds a plan the way PlaceAutoBets does: times first, then the scheme's codes through ConvertFNBetsCode, then NumberList. </summary>
        private static ConfigurationStatus.SCPlan BuildPlan(ConfigurationStatus.BetsScheme scheme, string playType, string playName, Dictionary<string, List<string>> codes, params double[] times)
        {
            ConfigurationStatus.SCPlan plan = new ConfigurationStatus.SCPlan();
            plan.SchemeInfo = scheme;
            plan.FNName = "方案1";
            plan.LotteryID = "TXFFC";
            plan.LotteryName = "腾讯分分彩";
            plan.PlayType = playType;
            plan.PlayName = playName;
            plan.BeginExpect = plan.EndExpect = "20240101-0001";
            plan.State = plan.WaitLottery;
            plan.Unit = 1;
            plan.Money = 2.0;
            plan.Mode = 19.5;
            // TimesDic lists the multipliers of each group, and the scheme's FNBTIndexDic picks
            // the round: index 1 of {1, 2, 4} is 2.
            plan.TimesDic = new Dictionary<string, List<double>> { { "0", times.ToList() } };
            plan.FBDic = new Dictionary<string, ConfigurationStatus.FBType> { { "0", ConfigurationStatus.FBType.BZFB } };
            scheme.BetsCodeDic = codes.ToDictionary(t => t.Key, t => new ConfigurationStatus.BetsCode { CodeList = t.Value });
            // Rounds preset by the test survive, and only groups without a round start at 0.
            ConfigurationStatus.FNBase.AddFNBTIndex(scheme.BetsCodeDic, scheme.FNBTIndexDic);
            scheme.BetsNumberDic = scheme.ConvertFNBetsCode(new ConfigurationStatus.AutoBets(), plan, scheme, scheme.BetsCodeDic);
            plan.NumberList = scheme.GetPTNumberList;
            // Number counts bets from the platform number list with the plan's play and chosen
            // positions.
            plan.Number = HelperUtils.GetBetsCodeCount(plan.GetPTNumberList(null), plan.Play, plan.RXWZ);
            return plan;
        }

        private static List<string> Draw(string code)
        {
            return code.Split(',').ToList();
        }

        [Fact]
        public void SettlingAPositionBetGivesWinOrLossAtTheRoundsMultiplier()
        {
            AddPlay("定位胆", "万位", 0);
            ConfigurationStatus.BetsScheme scheme = new ConfigurationStatus.BetsScheme();
            scheme.FNBTIndexDic["0"] = 1;
            Dictionary<string, List<string>> codes = new Dictionary<string, List<string>> { { "0", new List<string> { "1", "3" } } };

            ConfigurationStatus.SCPlan win = BuildPlan(scheme, "定位胆", "万位", codes, 1, 2, 4);
            // The platforms bet group "0" at round 2 (multiplier 2) with its two codes.
            Assert.Equal(new[] { "1", "3" }, win.PTNumberListDic["0"]["0"]);
            Assert.Equal(2.0, win.AutoTimes("0", true));
            Assert.Equal(2, win.FNNumber("0"));
            Assert.False(win.SkipBets("0", true));
            // 2 codes × multiplier 2 × money 2 = 8.
            Assert.Equal(8.0, win.FNAutoTotalMoney);
            HelperUtils.SettlePlan(scheme, win, Draw("3,4,5,6,7"));
            // 19.5 x 2 for the winning code, less 2 codes x 2 x 2 staked.
            Assert.Equal(31.0, win.Gain, 6);
            Assert.Equal("中", win.State);
            Assert.True(win.IsWin);
            Assert.True(scheme.BetsCodeDic["0"].IsWin);

            ConfigurationStatus.SCPlan loss = BuildPlan(scheme, "定位胆", "万位", codes, 1, 2, 4);
            HelperUtils.SettlePlan(scheme, loss, Draw("5,4,5,6,7"));
            // A miss loses the whole 8 staked.
            Assert.Equal(-8.0, loss.Gain, 6);
            Assert.Equal("挂", loss.State);
            Assert.False(loss.IsWin);

            // A simulated plan never reaches the platform; an incomplete draw cancels the bet.
            loss.IsMNBets = true;
            Assert.True(loss.SkipBets("0", true));
            // An empty draw marks the plan as cancelled with zero gain.
            HelperUtils.SettlePlan(scheme, loss, new List<string>());
            Assert.Equal("撤", loss.State);
            Assert.True(loss.IsCancel);
            Assert.Equal(0.0, loss.Gain);
        }

        [Fact]
        public void DragonTigerTakesTheOddsOfTheDrawnSideFromTheMixedPrize()
        {
            AddPlay("龙虎", "万千", 0, 1);
            ConfigurationStatus.BetsScheme scheme = new ConfigurationStatus.BetsScheme();
            Dictionary<string, List<string>> codes = new Dictionary<string, List<string>> { { "0", new List<string> { "龙", "和" } } };
            ConfigurationStatus.SCPlan tie = BuildPlan(scheme, "龙虎", "万千", codes, 1);
            // mixPrize gives three colon-separated odds, and the drawn side's odds are paid.
            tie.mixPrize = "1.95:1.95:9";
            HelperUtils.SettlePlan(scheme, tie, Draw("5,5,1,2,3"));
            // 和 pays 9; the two codes cost 2 each.
            Assert.Equal(5.0, tie.Gain, 6);

            ConfigurationStatus.SCPlan dragon = BuildPlan(scheme, "龙虎", "万千", codes, 1);
            dragon.mixPrize = "1.95:1.95:9";
            HelperUtils.SettlePlan(scheme, dragon, Draw("7,2,1,2,3"));
            // 龙 at 1.95 returns less than the 4 staked on both codes, so the gain is −2.05 while
            // the state still records a hit.
            Assert.Equal(-2.05, dragon.Gain, 6);
            Assert.Equal("中", dragon.State);
        }

        [Fact]
        public void ChosenPositionsCountEveryPairAndTheWinCountSettingDecidesTheWin()
        {
            AddPlay("任二", "直选单式", 0, 1, 2, 3, 4);
            ConfigurationStatus.BetsScheme scheme = new ConfigurationStatus.BetsScheme();
            Dictionary<string, List<string>> codes = new Dictionary<string, List<string>> { { "0", new List<string> { "12" } } };
            ConfigurationStatus.SCPlan plan = BuildPlan(scheme, "任二", "直选单式", codes, 1);
            // Three chosen positions make three pairs (万千, 万百, 千百), and one bet each at money 2
            // stakes 6.
            plan.RXWZ = new List<int> { 0, 1, 2 };
            plan.Mode = 97.0;
            // 万千 and 万百 read 1-2, 千百 reads 2-2: two of the three pairs win, three bets staked.
            HelperUtils.SettlePlan(scheme, plan, Draw("1,2,2,8,9"));
            Assert.Equal(97.0 * 2 - 6.0, plan.Gain, 6);
            // ViewPlay adds the chosen positions in brackets after the play name.
            Assert.Equal("任二直选单式[万千百]", plan.ViewPlay);

            plan.RXZJ = "1";
            // With RXZJ set to "1", the same draw that hits two pairs settles as a loss of the
            // full stake.
            HelperUtils.SettlePlan(scheme, plan, Draw("1,2,2,8,9"));
            Assert.Equal("挂", plan.State);
            Assert.Equal(-6.0, plan.Gain, 6);
        }

        [Fact]
        public void HistoryLineReadsBackTheWholePlanThroughTheFileEncryption()
        {
            AddPlay("定位胆", "万位", 0);
            ConfigurationStatus.BetsScheme scheme = new ConfigurationStatus.BetsScheme();
            // The suffixed group starts at round 2, whose multiplier is 4.
            scheme.FNBTIndexDic["0-20240101-0001"] = 2;
            Dictionary<string, List<string>> codes = new Dictionary<string, List<string>>
            {
                { "0", new List<string> { "1", "3" } },
                { "0-20240101-0001", new List<string> { "5" } }
            };
            ConfigurationStatus.SCPlan plan = BuildPlan(scheme, "定位胆", "万位", codes, 1, 2, 4);
            // The name holds '=', ';', '&', '|' and '%', which the history line must carry through
            // unchanged.
            plan.FNName = "方案=1;&|%";
            plan.RXWZ = new List<int> { 0, 3 };
            plan.IsMNBets = true;
            plan.UploadTime = new DateTime(2024, 1, 1, 12, 30, 5);
            HelperUtils.SettlePlan(scheme, plan, Draw("5,1,2,3,4"));
            plan.Code = "5,1,2,3,4";
            plan.FNMNGainDic[plan.FNName] = plan.Gain;
            plan.FNMNMoneyDic[plan.FNName] = 6.0;
            plan.FNGainDic["方案2"] = -3.5;

            string text = plan.LoadPlanListData;
            // A plan must fit on one line of the history file.
            Assert.DoesNotContain("\n", text);
            // Decrypting with the same key gives back the exact text.
            string line = HelperUtils.EncryptPlanLine(text, "key");
            ConfigurationStatus.SCPlan copy = new ConfigurationStatus.SCPlan();
            copy.LoadPlanListData = HelperUtils.DecryptPlanLine(line, "key");

            Assert.Equal(text, copy.LoadPlanListData);
            Assert.Equal("方案=1;&|%", copy.FNName);
            Assert.Equal("腾讯分分彩", copy.LotteryName);
            Assert.Equal(plan.Gain, copy.Gain);
            Assert.Equal("中", copy.State);
            Assert.True(copy.IsWin && copy.IsMNBets);
            Assert.Equal(4.0, copy.AutoTimes("0-20240101-0001"));
            // NumberList combines the groups: 1 and 3 from "0" and 5 from the suffixed group.
            Assert.Equal(new[] { "1", "3", "5" }, copy.NumberList);
            Assert.Equal(plan.GetSingleFNGain, copy.GetSingleFNGain);
            Assert.Equal(-3.5, copy.FNGainDic["方案2"]);
            Assert.Equal(plan.UploadTime, copy.UploadTime);
            Assert.Equal("20240101-0001", copy.CurrentExpect);

            // A line that is not a plan leaves LotteryName unset, so the loader skips it.
            ConfigurationStatus.SCPlan bad = new ConfigurationStatus.SCPlan();
            bad.LoadPlanListData = "不是计划";
            Assert.Null(bad.LotteryName);
        }

        [Fact]
        public void SharedPlanPassesTheUploadJoinsAndTheReplyXmlAndBetsTheSameMultipliers()
        {
            AddPlay("定位胆", "万位", 0);
            ConfigurationStatus.BetsScheme scheme = new ConfigurationStatus.BetsScheme();
            // Group "1" bets at round 1, whose multiplier is 3. Its codes contain '&', '#' and
            // '$', the separators of the upload text.
            scheme.FNBTIndexDic["1"] = 1;
            Dictionary<string, List<string>> codes = new Dictionary<string, List<string>>
            {
                { "0", new List<string> { "1", "3" } },
                { "1", new List<string> { "7&8", "#9$" } }
            };
            ConfigurationStatus.SCPlan plan = BuildPlan(scheme, "定位胆", "万位", codes, 1, 3);
            plan.FNCHType = "最近开出";
            plan.UnitType = ConfigurationStatus.SCUnitType.Jiao;
            plan.Unit = 2;
            plan.State = "中";

            // As FollowPlanHelper.UploadSharePlanList sends it and the share service hands it back.
            string sent = string.Format("FNCHType={0}&FNPlay={1}&Value={2}", plan.FNCHType, plan.Play, plan.SharePlanListData).Replace("&", "#");
            // The text is duplicated around '$', the second half is taken and then split on '#'.
            // Exactly three fields come back only if the shared value has turned every '#' and '$'
            // in the codes into something else.
            string[] fields = (sent + "$" + sent).Split('$')[1].Split('#');
            Assert.Equal(3, fields.Length);
            XmlDocument reply = new XmlDocument();
            reply.LoadXml("<Plan><Item><Value></Value></Item></Plan>");
            // Setting InnerText and reparsing the XML makes the value pass through XML escaping
            // both ways.
            reply.SelectSingleNode("Plan/Item/Value").InnerText = fields[2].Substring("Value=".Length);
            XmlDocument received = new XmlDocument();
            received.LoadXml(reply.OuterXml);

            ConfigurationStatus.SCPlan follow = new ConfigurationStatus.SCPlan();
            follow.SharePlanListData = received.SelectSingleNode("Plan/Item").SelectSingleNode("Value").InnerText;
            Assert.Equal("方案1", follow.FNName);
            Assert.Equal("定位胆万位", follow.Play);
            Assert.Equal("20240101-0001", follow.CurrentExpect);
            Assert.Equal(ConfigurationStatus.SCUnitType.Jiao, follow.UnitType);
            Assert.Equal(new[] { "7&8", "#9$" }, follow.PTNumberListDic["1"]["1"]);
            // Only what to bet is shared, not the sharer's result.
            Assert.Equal("", follow.State);

            // After the rebuild, the multipliers match the sharer's rounds: round 0 of group "0"
            // gives 1 and round 1 of group "1" gives 3.
            follow.ReplaceNumberListMode();
            follow.ReplaceTimesDic();
            Assert.Equal(1.0, follow.AutoTimes("0"));
            Assert.Equal(3.0, follow.AutoTimes("1"));
            Assert.Equal(1, follow.FNNumber("1"));
            Assert.Equal(plan.Number, follow.Number);
        }

        [Fact]
        public void AdvancedMultiplierSchemeFileValueReadsBack()
        {
            ConfigurationStatus.GJBTScheme scheme = new ConfigurationStatus.GJBTScheme();
            // YesAfter and NoAfter give the ID of the next row after a win or a loss. YLAfter and
            // KSAfter hold comma lists of IDs.
            scheme.TimesSchemeList.Add(new ConfigurationStatus.TimesScheme { ID = 1, Times = 1, YesAfter = 1, NoAfter = 2 });
            scheme.TimesSchemeList.Add(new ConfigurationStatus.TimesScheme { ID = 2, Times = 2.5, YesAfter = 1, NoAfter = 3, IsYLTZ = true, YLAfter = "1,3" });
            scheme.TimesSchemeList.Add(new ConfigurationStatus.TimesScheme { ID = 3, Times = 5, YesAfter = 1, NoAfter = 1, IsKSTZ = true, KSAfter = "1,2" });
            string value = scheme.GetFileValue();

            // The share service's XML turns line breaks into "\n".
            ConfigurationStatus.GJBTScheme copy = ConfigurationStatus.GJBTScheme.GetBTFNByFileValue(value.Replace("\r\n", "\n"));
            Assert.Equal(value, copy.GetFileValue());
            Assert.Equal(new[] { 1, 3 }, copy.TimesSchemeList[1].GetYLAfterList);
            Assert.True(copy.TimesSchemeList[2].IsKSTZ);
            Assert.Equal(2.5, copy.TimesSchemeList[1].Times);
            // Text of the wrong shape, and empty text, both give null.
            Assert.Null(ConfigurationStatus.GJBTScheme.GetBTFNByFileValue("1|2|3"));
            Assert.Null(ConfigurationStatus.GJBTScheme.GetBTFNByFileValue(""));
        }

        [Fact]
        public void ShareCodeDecodesToTheUserAndRejectsAnAlteredCode()
        {
            string code = ConfigurationStatus.ShareBets.GetEncodeShareCode("用户A01");
            Assert.Equal("用户A01", ConfigurationStatus.ShareBets.GetDecodeShareCode(code));
            string altered = (code[0] == '1' ? "2" : "1") + code.Substring(1);
            // Changing only the first character is enough for decoding to return an empty string,
            // and so is a code that was never encoded.
            Assert.Equal("", ConfigurationStatus.ShareBets.GetDecodeShareCode(altered));
            Assert.Equal("", ConfigurationStatus.ShareBets.GetDecodeShareCode("XYZ123"));
        }

        [Fact]
        public void LossesClimbTheMultiplierListAndALossAtItsEndIsABurstThatARestartClears()
        {
            AddPlay("定位胆", "万位", 0);
            ConfigurationStatus.AutoBets autoBets = new ConfigurationStatus.AutoBets("自动投注");
            ConfigurationStatus.BetsScheme scheme = new ConfigurationStatus.BetsScheme();
            autoBets.BetsSchemeDic["方案1"] = scheme;
            Dictionary<string, List<string>> codes = new Dictionary<string, List<string>> { { "0", new List<string> { "1" } } };
            List<double> stakes = new List<double>();
            ConfigurationStatus.SCPlan plan = null;
            for (int i = 0; i < 3; i++)
            {
                // Each round uses multipliers {1, 2, 4} with one code at money 2, so stakes climb
                // 2, 4, 8 as CountAutoTimes moves the round up after each loss.
                plan = BuildPlan(scheme, "定位胆", "万位", codes, 1, 2, 4);
                autoBets.PlanList.Add(plan);
                stakes.Add(plan.FNAutoTotalMoney);
                HelperUtils.SettlePlan(scheme, plan, Draw("9,9,9,9,9"));
                autoBets.CountAutoTimes(plan);
            }
            Assert.Equal(new[] { 2.0, 4.0, 8.0 }, stakes);
            // After three straight losses ViewFNLG shows 3 and TJBZCountString shows 1. The loss
            // at the end of the list sets IsBD and returns the round to 0.
            Assert.Equal("3", plan.ViewFNLG);
            Assert.Equal("1", plan.TJBZCountString);
            Assert.True(scheme.IsBD);
            Assert.Equal(0, scheme.FNBTIndexDic["0"]);

            scheme.FNBTIndexDic["0"] = 1;
            // RestartAllFN clears IsBD and resets the round set to 1 above, so the next plan
            // stakes 2 again.
            autoBets.RestartAllFN();
            Assert.False(scheme.IsBD);
            Assert.Equal(2.0, BuildPlan(scheme, "定位胆", "万位", codes, 1, 2, 4).FNAutoTotalMoney);
        }

        [Fact]
        public void ProfitJumpMovesTheSchemeToItsRoundOncePerProfitStep()
        {
            ConfigurationStatus.Scheme scheme = new ConfigurationStatus.Scheme(true, "方案1", "ZGCH", "", false, false, false, "定位胆", "万位", "");
            // The profit step is string_4, "10", and YLHTID 1 is the target round, stored as index
            // 0.
            scheme.FNInfo.bool_0 = true;
            scheme.FNInfo.string_4 = "10";
            scheme.FNInfo.YLHTID = 1;
            ConfigurationStatus.BetsScheme betsScheme = new ConfigurationStatus.BetsScheme { SchemeInfo = scheme };
            ConfigurationStatus.AutoBets autoBets = new ConfigurationStatus.AutoBets("自动投注");
            autoBets.BetsSchemeDic["方案1"] = betsScheme;
            ConfigurationStatus.SCPlan last = new ConfigurationStatus.SCPlan { FNName = "方案1" };
            autoBets.PlanList.Add(last);

            betsScheme.FNBTIndexDic["0"] = 2;
            last.FNGainDic["方案1"] = 8.0;
            // A gain of 8 is below the step of 10, so round 2 stays.
            autoBets.YLHTMain(betsScheme, "方案1");
            Assert.Equal(2, betsScheme.FNBTIndexDic["0"]);

            last.FNGainDic["方案1"] = 12.0;
            autoBets.YLHTMain(betsScheme, "方案1");
            // 12 reaches the step, so the round jumps to index 0.
            Assert.Equal(0, betsScheme.FNBTIndexDic["0"]);

            // The next jump needs another 10 over the gain of this one.
            betsScheme.FNBTIndexDic["0"] = 2;
            last.FNGainDic["方案1"] = 20.0;
            autoBets.YLHTMain(betsScheme, "方案1");
            // 20 is below 12 + 10 = 22, so round 2 stays.
            Assert.Equal(2, betsScheme.FNBTIndexDic["0"]);
            // Gain(false) reports 20, the gain stored on the only plan in PlanList.
            Assert.Equal(20.0, autoBets.Gain(false));
        }
    }
}

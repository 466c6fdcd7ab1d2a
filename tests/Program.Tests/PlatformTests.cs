/*
 * Tests the platform classes against an in-process PlatformService started once per class by
 * PlatformServerFixture. Each test first calls UseLottery, which replaces the global
 * AppState.Config and clears or refills the lottery-to-platform id mapping. It then either builds
 * a platform through Open, which makes it AppState.CurrentPT, or constructs platform classes
 * directly. LogIn adds a demo login on top of Open. Plan builds a one-draw SCPlan for BetsMain and
 * number formatting, reading the lottery UseLottery set. AppState and HttpHelper.BetsTokenValue
 * are static, so the class sits in the "AppState" xUnit collection and does not run in parallel
 * with the other tests of that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IntelligentPlanning;
using PlatformServer;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

namespace Program.Tests
{
    /// <summary> The platform stand-in, started once for the platform tests on free ports. </summary>
    public sealed class PlatformServerFixture : IDisposable
    {
        public PlatformServerFixture()
        {
            Random random = new Random();
            for (int i = 0; ; i++)
            {
                try
                {
                    Service = new PlatformService();
                    // Random.Next excludes its upper bound, so the port lies between 20000 and
                    // 59999.
                    Service.Start(random.Next(20000, 60000));
                    return;
                }
                catch when (i < 20)
                {
                }
            }
        }

        public PlatformService Service { get; }

        public void Dispose()
        {
            // xUnit disposes the class fixture once after every test of the class has run, so the
            // one server serves them all.
            Service.Stop();
        }
    }

    [Collection("AppState")]
    public class PlatformTests : IClassFixture<PlatformServerFixture>
    {
        /// <summary>
        /// The issue number used as both the first and last expect of every plan built by Plan.
        /// </summary>
        private const string Expect = "20240105-001";

        private readonly PlatformService server;

        public PlatformTests(PlatformServerFixture fixture)
        {
            server = fixture.Service;
        }

        [Fact]
        public void PrizeComesFromTheBaseRateForPlainAndMixedPlays()
        {
            UseLottery("CQSSC");
            PTBase pt = new PTBase { Prize = "1950" };
            // With a base of 1950, the three-place play keeps the base, the two-place play gets
            // 195 (a tenth) and the single-position play gets 19.5 (a hundredth).
            Assert.Equal("1950", pt.GetPrize(LotteryType.CQSSC, "前三直选复式"));
            Assert.Equal("195", pt.GetPrize(LotteryType.CQSSC, "前二直选复式"));
            Assert.Equal("19.5", pt.GetPrize(LotteryType.CQSSC, "定位胆万位"));
            // An empty base rate gives an empty prize rather than throwing.
            Assert.Equal("", new PTBase { Prize = "" }.GetPrize(LotteryType.CQSSC, "前三直选复式"));

            // The DD family turns the base rate into the odds of each side of a mixed play.
            PTBase dd = Open("BettingPlatform", PlatformFamily.DD);
            string hint = "";
            // The DD lookups below ask the server, so they need a logged-in session.
            Assert.True(dd.LoginMain(AccountBook.DemoUser, AccountBook.DemoPassword, ref hint), hint);
            // A lookup the platform refuses is not kept: the next one asks again.
            string token = HttpHelper.BetsTokenValue;
            HttpHelper.BetsTokenValue = "Bearer none";
            dd.GetPrize(LotteryType.CQSSC, "定位胆万位");
            HttpHelper.BetsTokenValue = token;
            Assert.Equal("19.5", dd.GetPrize(LotteryType.CQSSC, "定位胆万位"));
            // The dragon-tiger answer has three colon-separated odds: the first two are equal and
            // the third is larger than them.
            string[] dragonTiger = dd.GetPrize(LotteryType.CQSSC, "龙虎万千").Split(':');
            Assert.Equal(3, dragonTiger.Length);
            Assert.Equal(dragonTiger[0], dragonTiger[1]);
            Assert.True(decimal.Parse(dragonTiger[2]) > decimal.Parse(dragonTiger[0]));
            Assert.Equal(2, dd.GetPrize(LotteryType.CQSSC, "前三混合组选").Split(':').Length);
        }

        /// <summary>
        /// Takes mapping as key, value pairs. For ("CQSSC", "11", "TXFFC", "500") it stores
        /// CQSSC→11 and TXFFC→500. A trailing odd element is ignored because the loop needs i + 1
        /// &lt; Length.
        /// </summary>
        private static void UseLottery(string id, params string[] mapping)
        {
            AppState.Config = new ConfigurationStatus(new List<string> { id });
            Dictionary<string, string> dictionary = AppState.AccountData.Configuration.LotteryPlatformMapping;
            // Clearing first keeps one test's mapping from leaking into the next, since the
            // dictionary lives in shared static state.
            dictionary.Clear();
            for (int i = 0; i + 1 < mapping.Length; i += 2)
            {
                dictionary[mapping[i]] = mapping[i + 1];
            }
        }

        /// <summary> The platform of the line list entry, made current the way ApplyCurrentPt does. </summary>
        private PTBase Open(string id, PlatformFamily family)
        {
            PTLine line = new PTLine { ID = id, Name = family + "演示" };
            line.LineList.Add(server.GetLine(family));
            PTBase pt = PTBase.CreatePlatform(line);
            AppState.CurrentPT = pt;
            pt.PTID = line.ID;
            pt.PTName = line.Name;
            // The line list is filtered through the platform after PTID and PTName are set, in the
            // same order as the rest of this sequence.
            pt.LineList = PTBase.ExcludeSkipUrls(line.LineList, pt);
            return pt;
        }

        private PTBase LogIn(string id, PlatformFamily family)
        {
            PTBase pt = Open(id, family);
            string hint = "";
            Assert.True(pt.LoginMain(AccountBook.DemoUser, AccountBook.DemoPassword, ref hint), hint);
            return pt;
        }

        /// <summary> A one-draw plan as the window builds it from a scheme: one group "0", 1 yuan a bet, times 2. </summary>
        private static SCPlan Plan(string playType, string playName, params string[] numbers)
        {
            // Reads the lottery from AppState.Config, so UseLottery must run before any plan is
            // built.
            LotteryConfig lottery = AppState.Config.Lottery;
            SCPlan plan = new SCPlan
            {
                FNName = "方案一",
                LotteryName = lottery.Name,
                LotteryID = lottery.ID,
                PlayType = playType,
                PlayName = playName,
                Unit = 1,
                UnitType = SCUnitType.Feng,
                Money = 1.0,
                Cycle = 1,
                CurrentCycle = 1,
                TimesDic = new Dictionary<string, List<double>> { { "0", new List<double> { 2.0 } } }
            };
            // Begin and end are the same expect, so the plan covers a single draw.
            plan.BeginExpect = plan.EndExpect = Expect;
            plan.State = plan.WaitLottery;
            plan.NumberList = numbers.ToList();
            // The bet count is derived from the numbers as the platform sees them. For 万位 with "1"
            // and "2" it gives 2 bets, the count the USDT test relies on.
            plan.Number = HelperUtils.GetBetsCodeCount(plan.GetPTNumberList(null), plan.Play, plan.RXWZ);
            return plan;
        }

        [Theory]
        [InlineData("BettingPlatform", PlatformFamily.DD, "账号或者密码错误")]
        [InlineData("QIYI", PlatformFamily.QIYI, "账号或者密码错误")]
        [InlineData("KeyLookupPlatformBase", PlatformFamily.GD, "帐号密码输入错误")]
        [InlineData("LotteryBettingPlatform", PlatformFamily.Fd, "用户名或密码错误")]
        [InlineData("LotteryPlatform2", PlatformFamily.TMYL3, "登入失败 (账号或密码错误)")]
        [InlineData("LotteryV6Platform", PlatformFamily.V6, "账号或密码错误")]
        [InlineData("TimiylPlatform", PlatformFamily.TMYL, "账号或者密码错误")]
        [InlineData("SUND", PlatformFamily.SUND, "挂机令牌不正确！")]
        [InlineData("BankBalancePlatform", PlatformFamily.AccountBalance, "账号或密码错误")]
        [InlineData("FixedIdPlatform", PlatformFamily.AppKey, "账号或密码错误")]
        public void WrongPasswordIsRefusedWithTheFamilysHint(string id, PlatformFamily family, string expected)
        {
            UseLottery("CQSSC");
            PTBase pt = Open(id, family);
            string hint = "";
            // A password other than the demo password must be refused. The hint must carry the
            // family's exact wording, and the login status must stay false.
            Assert.False(pt.LoginMain(AccountBook.DemoUser, "654321", ref hint));
            Assert.False(pt.PTLoginStatus);
            Assert.Equal(expected, hint);
        }

        [Fact]
        public void LotteryIdComesFromTheMappingBeforeTheClassTable()
        {
            UseLottery("CQSSC");
            // Without a mapping, BettingPlatform and MappingLookupPlatform have no id of their
            // own, while the others fall back to their class tables (1 and 190).
            Assert.True(string.IsNullOrEmpty(new BettingPlatform().GetBetsLotteryID(LotteryType.CQSSC)));
            Assert.Equal("1", new SUND().GetBetsLotteryID(LotteryType.CQSSC));
            Assert.Equal("1", new KeyLookupPlatformBase().GetBetsLotteryID(LotteryType.CQSSC));
            Assert.Equal("190", new FixedIdPlatform().GetBetsLotteryID(LotteryType.TXFFC));
            Assert.True(string.IsNullOrEmpty(new MappingLookupPlatform().GetBetsLotteryID(LotteryType.TXFFC)));

            // With a mapping present, every class returns the mapped id, even where its class
            // table has another one.
            UseLottery("CQSSC", "CQSSC", "11", "TXFFC", "500");
            Assert.Equal("11", new BettingPlatform().GetBetsLotteryID(LotteryType.CQSSC));
            Assert.Equal("11", new SUND().GetBetsLotteryID(LotteryType.CQSSC));
            Assert.Equal("11", new KeyLookupPlatformBase().GetBetsLotteryID(LotteryType.CQSSC));
            Assert.Equal("500", new FixedIdPlatform().GetBetsLotteryID(LotteryType.TXFFC));
            Assert.Equal("500", new MappingLookupPlatform().GetBetsLotteryID(LotteryType.TXFFC));
        }

        [Fact]
        public void APasswordWithFormCharactersLogsInOnTheFormLogin()
        {
            UseLottery("CQSSC");
            // Gets an account from the GD book for a fresh eight-character name, so no other
            // test's account is reused.
            Account account = server.GetBook(PlatformFamily.GD).Login("form" + Guid.NewGuid().ToString("N").Substring(0, 8), AccountBook.DemoPassword);
            // The new password holds &, + and a space, which carry meaning in form encoding, so
            // the login succeeds only if the platform encodes them in the form body.
            account.Password = "1&2+3 4";
            string hint = "";
            Assert.True(Open("KeyLookupPlatformBase", PlatformFamily.GD).LoginMain(account.Name, account.Password, ref hint), hint);
        }

        [Fact]
        public void V6LotteryIdFallsBackToTheMappingAndARefusedRefreshKeepsTheSession()
        {
            UseLottery("V6TRXFFC", "TXFFC", "7");
            PTBase v6 = LogIn("LotteryV6Platform", PlatformFamily.V6);
            // The prize lookup reads the platform's games; a lottery that is not one of them takes the mapping's id.
            v6.GetPrize(LotteryType.V6TRXFFC, "定位胆万位");
            // V6TRXFFC takes its id (6) from the platform's game list read by the prize lookup
            // above. TXFFC, under the next configuration, takes the mapped 7.
            Assert.Equal("6", v6.GetBetsLotteryID(LotteryType.V6TRXFFC));
            UseLottery("TXFFC", "TXFFC", "7");
            Assert.Equal("7", v6.GetBetsLotteryID(LotteryType.TXFFC));

            string token = HttpHelper.BetsTokenValue;
            typeof(LotteryV6Platform).GetProperty("RefreshToken", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, "none");
            typeof(LotteryV6Platform).GetProperty("ExpireTime", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, DateTime.MinValue);
            v6.DoRefreshToken();
            // After the refused refresh, the bet token the session already had is still in place.
            Assert.Equal(token, HttpHelper.BetsTokenValue);
        }

        [Fact]
        public void SizeParityOfTwoPlacesIsBetOnItsPlaces()
        {
            UseLottery("TXFFC", "TXFFC", "1");
            PTBase pt = LogIn("LotteryPlatform2", PlatformFamily.TMYL3);
            string hint = "";
            foreach (string[] play in new[] { new[] { "前二", "q2" }, new[] { "后二", "h2" } })
            {
                Assert.True(pt.BetsMain(Plan("大小单双", play[0] + "大小单双", "大-单"), ref hint), hint);
                BetRecord bet = server.GetBook(PlatformFamily.TMYL3).Bets.Last();
                Assert.Equal("ssc_" + play[1] + "_daxiaodanshuang 大|单", bet.PlayId + " " + bet.Numbers);
            }
        }

        [Fact]
        public void AUsdtBetKeepsThePlansMoneyUnit()
        {
            UseLottery("TXFFC", "TXFFC", "1");
            PTBase pt = LogIn("SettlementBetPlatform", PlatformFamily.AccountBalance);
            string hint = "";
            // BalanceType "11" makes the bet go out in USDT. It is reset after the bet so later
            // tests bet in the plain unit.
            AppStatus.BalanceType = "11";
            SCPlan plan = Plan("定位胆", "万位", "1", "2");
            plan.Money = 0.1;
            Assert.True(pt.BetsMain(plan, ref hint), hint);
            AppStatus.BalanceType = "";
            // 2 bets at 2 times of 0.1 yuan, in USDT at 7.1 yuan.
            Assert.Equal(Math.Round(0.1m / 7.1m, 9) * 4, server.GetBook(PlatformFamily.AccountBalance).Bets.Last().Stake);
        }

        [Fact]
        public void BetNumbersTakeEachFamilysForm()
        {
            UseLottery("CQSSC");
            // Per class: 前三直选复式 12|34|5, 定位胆千位 1 2, 前三直选单式 123 456.
            Dictionary<PTBase, string[]> expected = new Dictionary<PTBase, string[]>
            {
                { new BettingPlatform(), new[] { "12,34,5", ",12,,,", "123,456" } },
                { new QIYI(), new[] { "12,34,5", ",12,,,", "123,456" } },
                { new KeyLookupPlatformBase(), new[] { "12,34,5", ",12,,,", "123,456" } },
                { new LotteryBettingPlatform(), new[] { "12,34,5", ",12,,,", "123,456" } },
                { new LotteryPlatform2(), new[] { "1&2|3&4|5", "1&2", "123,456" } },
                { new LotteryV6Platform(), new[] { "12,34,5", ",12,,,", "123,456" } },
                { new TimiylPlatform(), new[] { "12_34_5", "12", "1_2_3,4_5_6" } },
                { new BankBalancePlatform(), new[] { "12,34,5", "2|1,2", "123,456" } }
            };
            SCPlan[] plans = { Plan("前三", "直选复式", "12", "34", "5"), Plan("定位胆", "千位", "1", "2"), Plan("前三", "直选单式", "123", "456") };
            foreach (KeyValuePair<PTBase, string[]> item in expected)
            {
                for (int i = 0; i < plans.Length; i++)
                {
                    // Each class formats the same three plans: a three-place compound, a
                    // single-position pick and a three-place single. The expected strings are
                    // listed by class above.
                    Assert.Equal(item.Value[i], item.Key.GetNumberString(plans[i].GetPTNumberList(null), plans[i].Play, plans[i].RXWZ));
                }
            }
            SUND sund = new SUND();
            // SUND formats through GetNumberList with the plan's Type instead of GetNumberString.
            // It yields the comma form the DD-style classes use.
            Assert.Equal(new[] { "12,34,5", ",12,,,", "123,456" }, plans.Select(t => sund.GetNumberList(t.Type, t.GetPTNumberList(null), t.Play)).ToArray());
        }
    }
}

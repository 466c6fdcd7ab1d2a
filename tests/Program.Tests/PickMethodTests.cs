/*
 * Exercises the pick methods, FNBase subclasses that turn draw history into bet codes, along with
 * the HelperUtils rules for play names, combinations and bet counts and the Scheme text form. Each
 * test that needs plays calls UseLottery, which replaces AppState.Config and AppState.PlayDic, the
 * shared state those helpers read. That is why the class sits in the AppState collection, which
 * xUnit does not run in parallel with itself. Codes runs a method's CountNumber on the fixed
 * five-draw history Draws and returns group "0". Its index picks which draw counts as the latest:
 * 0 is -005 and 4 is -001.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

namespace Program.Tests
{
    [Collection("AppState")]
    public class PickMethodTests
    {
        // Newest first, as AppState.OpenDataList keeps the draws.
        private static readonly List<OpenData> Draws = new List<OpenData>
        {
            Draw("20240105-005", "1,2,3,4,5"),
            Draw("20240105-004", "1,7,3,0,9"),
            Draw("20240105-003", "6,2,8,4,5"),
            Draw("20240105-002", "6,1,1,0,2"),
            Draw("20240105-001", "9,0,3,4,7")
        };

        private static OpenData Draw(string expect, string code)
        {
            // CodeList holds the split digits so methods can read one position without parsing
            // Code again.
            return new OpenData { Expect = expect, Code = code, CodeList = code.Split(',').ToList() };
        }

        /// <summary> The lottery becomes current and its plays are loaded the way LoadPlayConfig does. </summary>
        private static void UseLottery(string id)
        {
            ConfigurationStatus status = new ConfigurationStatus(new List<string> { id });
            AppState.Config = status;
            // Clearing first keeps the play names of the previous lottery out of the lookup.
            AppState.PlayDic.Clear();
            foreach (XmlNode playNode in status.Lottery.XmlPlayNode)
            {
                string playType = playNode.Attributes["Name"].Value;
                // Each child of a play node becomes one PlayBase. Code sets CodeCount and the
                // comma list in Index sets the positions, for example "0,1,2" for 前三直选复式.
                AppState.PlayDic[playType] = playNode.ChildNodes.Cast<XmlNode>().Select(node => new PlayBase
                {
                    PlayType = playType,
                    PlayName = node.Attributes["Name"].Value,
                    CodeCount = Convert.ToInt32(node.Attributes["Code"].Value),
                    IndexList = node.Attributes["Index"].Value.Split(',').Select(t => Convert.ToInt32(t)).ToList()
                }).ToList();
            }
        }

        private static T FN<T>(string playType = "定位胆", string playName = "万位") where T : FNBase, new()
        {
            // The defaults select 定位胆万位, the single position whose history is listed above Draws.
            return new T { PlayType = playType, PlayName = playName };
        }

        /// <summary> The codes of group "0", or null when the method bets nothing. </summary>
        private static List<string> Codes(FNBase fn, int index, BetsScheme scheme = null)
        {
            // A fresh BetsScheme is used unless the caller passes one. Passing the same scheme
            // across calls lets a method carry its rotation state from one draw to the next.
            Dictionary<string, BetsCode> dic = fn.CountNumber(scheme ?? new BetsScheme(), Draws, index);
            return dic.ContainsKey("0") ? dic["0"].CodeList : null;
        }

        [Fact]
        public void PlayNameRulesFollowTheConfiguredPlays()
        {
            UseLottery("CQSSC");
            Assert.True(HelperUtils.IsCompoundPlay("前三直选复式"));
            Assert.True(HelperUtils.IsCompoundPlay("任选复式二中二"));
            // Group plays are sets of single codes in SSC but position strings in 11X5.
            Assert.False(HelperUtils.IsCompoundPlay("前二组选复式"));
            Assert.True(HelperUtils.IsGroupPlay("前二组选复式"));
            Assert.True(HelperUtils.IsSinglePlay("任二直选单式"));
            Assert.True(HelperUtils.IsSumPlay("任三直选和值"));
            Assert.True(HelperUtils.IsDragonTigerPlay("龙虎万千"));
            Assert.True(HelperUtils.IsRXPlayType("任三"));
            Assert.True(HelperUtils.NeedsRXWZ("任二直选单式"));
            Assert.False(HelperUtils.NeedsRXWZ("任二直选复式"));
            // GetRank reads the Chinese numeral in the name: 第三名 gives 3, 第十名 gives 10 and 二中二
            // gives 2.
            Assert.Equal(3, HelperUtils.GetRank("定位胆第三名"));
            Assert.Equal(10, HelperUtils.GetRank("定位胆第十名"));
            Assert.Equal(2, HelperUtils.GetRank("任选单式二中二"));
            Assert.Equal(CombinaType.Zu3, HelperUtils.GetCombinaType("前三组三复式"));
            Assert.Equal(CombinaType.ZuX, HelperUtils.GetCombinaType("前三组六单式"));
            Assert.Equal(CombinaType.ZX, HelperUtils.GetCombinaType("定位胆万位"));
            Assert.Equal(new List<string> { "万位", "千位", "百位", "十位", "个位" }, HelperUtils.GetPlayNames("定位胆").Skip(1));
            Assert.Equal(new List<int> { 2, 3, 4 }, HelperUtils.GetPlayBase("后三", "直选复式").IndexList);
            // A play name the lottery does not define gives null rather than throwing.
            Assert.Null(HelperUtils.GetPlayBase("后三", "没有"));
            Assert.Equal(new List<string> { "3", "4", "5" }, HelperUtils.ExpandRange("3-5"));
            // A compound play joins its positions with ',', while a single-position play joins its
            // codes with spaces.
            Assert.Equal("123,45,6", HelperUtils.GetBetsCodeText(new List<string> { "123", "45", "6" }, "前三直选复式"));
            Assert.Equal("1 6 9", HelperUtils.GetBetsCodeText(new List<string> { "1", "6", "9" }, "定位胆万位"));

            UseLottery("GD11X5");
            Assert.True(HelperUtils.IsCompoundPlay("前二组选复式"));
        }

        [Fact]
        public void CombinationsOfEachType()
        {
            UseLottery("CQSSC");
            // ZX with two digits gives 10 × 10 = 100, ZuX gives C(10,2) = 45, and Zu3 gives 10 × 9
            // = 90 (pair digit times the odd digit). ZuHH gives 120 + 90 = 210, the six-type and
            // three-type sets together.
            Assert.Equal(100, HelperUtils.GetCombinaCodes(CombinaType.ZX, 2, -1, -1).Count);
            Assert.Equal(45, HelperUtils.GetCombinaCodes(CombinaType.ZuX, 2, -1, -1).Count);
            Assert.Equal(90, HelperUtils.GetCombinaCodes(CombinaType.Zu3, 3, -1, -1).Count);
            Assert.Equal(210, HelperUtils.GetCombinaCodes(CombinaType.ZuHH, 3, -1, -1).Count);
            Assert.Equal(new List<string> { "0", "1", "2", "3" }, HelperUtils.GetCombinaCodes(CombinaType.HZ, 3, 0, 1));
            // Zu3 codes are written in ascending order, so a pair of zeros and a one appears as
            // "001".
            Assert.Contains("001", HelperUtils.GetCombinaCodes(CombinaType.Zu3, 3, -1, -1));

            UseLottery("PK10");
            // PK10 pairs are two-digit car numbers joined by a space, with no car repeated: 10 × 9
            // = 90.
            List<string> pairs = HelperUtils.GetCombinaCodes(CombinaType.ZX, 2, -1, -1);
            Assert.Equal(90, pairs.Count);
            Assert.Equal("01 02", pairs[0]);
            Assert.DoesNotContain("01 01", pairs);
        }

        [Fact]
        public void BetCountOfEachPlayKind()
        {
            UseLottery("CQSSC");
            Assert.Equal(0, HelperUtils.GetBetsCodeCount(new List<string>(), "定位胆万位", null));
            // An empty list counts zero bets, and a single-position play counts one bet per code.
            Assert.Equal(3, HelperUtils.GetBetsCodeCount(new List<string> { "1", "6", "9" }, "定位胆万位", null));
            // 3 × 2 × 1 = 6 for the three positions of 前三直选复式.
            Assert.Equal(6, HelperUtils.GetBetsCodeCount(new List<string> { "123", "45", "6" }, "前三直选复式", null));
            // 任二直选复式 over three filled positions: 2*1 + 2*3 + 1*3.
            Assert.Equal(11, HelperUtils.GetBetsCodeCount(new List<string> { "12", "*", "5", "678", "" }, "任二直选复式", null));
            // Zu3 over four digits gives 4 × 3 = 12 (pair digit times odd digit), Zu6 gives C(4,3)
            // = 4, and 不定位 two-code over five digits gives C(5,2) = 10.
            Assert.Equal(12, HelperUtils.GetBetsCodeCount(new List<string> { "1", "2", "3", "4" }, "前三组三复式", null));
            Assert.Equal(4, HelperUtils.GetBetsCodeCount(new List<string> { "1", "2", "3", "4" }, "前三组六复式", null));
            Assert.Equal(10, HelperUtils.GetBetsCodeCount(new List<string> { "1", "2", "3", "4", "5" }, "不定位五星二码", null));
            // Sums 0 and 1 of three digits: 000, and 001/010/100.
            Assert.Equal(4, HelperUtils.GetBetsCodeCount(new List<string> { "0", "1" }, "前三直选和值", null));
            // Two codes on three chosen positions of 任二: C(3,2) placements each.
            Assert.Equal(6, HelperUtils.GetBetsCodeCount(new List<string> { "12", "34" }, "任二直选单式", new List<int> { 2, 3, 4 }));

            UseLottery("GD11X5");
            // Four numbers for 二中二 give C(4,2) = 6, and five for 前三组选复式 give C(5,3) = 10.
            Assert.Equal(6, HelperUtils.GetBetsCodeCount(new List<string> { "01 02 03 04" }, "任选复式二中二", null));
            Assert.Equal(10, HelperUtils.GetBetsCodeCount(new List<string> { "01 02 03 04 05" }, "前三组选复式", null));
            UseLottery("PK10");
            // Positions may not repeat a car: 01 or 02 first, 02 second gives one pair.
            Assert.Equal(1, HelperUtils.GetBetsCodeCount(new List<string> { "01 02", "02" }, "猜前二复式", null));
        }

        [Fact]
        public void RepeatDetectionBetsLastDrawnOrFixedCodes()
        {
            UseLottery("CQSSC");
            // The two newest draws agree on two places (万 and 百).
            FNZGCH fn = FN<FNZGCH>();
            fn.ZGCount = "2";
            fn.ZJCount = "3";
            Assert.Equal(new List<string> { "1", "6", "9" }, Codes(fn, 0));
            // IsAntiSet replaces the pick with its complement over the ten digits, so {1,6,9}
            // leaves the other seven.
            fn.IsAntiSet = true;
            Assert.Equal(new List<string> { "0", "2", "3", "4", "5", "7", "8" }, Codes(fn, 0));
            // In the Fixed type the bet is the space-separated BetCode.
            fn.zgchType = ZGCHType.Fixed;
            fn.BetCode = "3 8";
            Assert.Equal(new List<string> { "3", "8" }, Codes(fn, 0));
            // With only counts 0 and 1 accepted, the two places where the newest draws agree no
            // longer qualify, and no group is returned.
            fn.ZGCount = "0,1";
            Assert.Null(Codes(fn, 0));
        }

        [Fact]
        public void FixedCodesRotateByTheChangeRule()
        {
            UseLottery("CQSSC");
            FNDMLH fn = FN<FNDMLH>();
            fn.DMList = new List<string> { "1 2", "3 4" };
            BetsScheme scheme = new BetsScheme();
            // In the default mode each newer draw moves to the next group: index 1 (-004) bets "1
            // 2" and index 0 (-005) bets "3 4".
            Assert.Equal(new List<string> { "1", "2" }, Codes(fn, 1, scheme));
            Assert.Equal(new List<string> { "3", "4" }, Codes(fn, 0, scheme));
            // Asking again for the same draw keeps the codes.
            Assert.Equal(new List<string> { "3", "4" }, Codes(fn, 0, scheme));

            // 中后换号: a miss keeps the group, a win moves on.
            fn.Mode = SchemeMode.AfterWin;
            scheme = new BetsScheme();
            Assert.Equal(new List<string> { "1", "2" }, Codes(fn, 3, scheme));
            fn.CountZuKeyList("0", scheme, false);
            Assert.Equal(new List<string> { "1", "2" }, Codes(fn, 2, scheme));
            // The win is reported under a key with an expect suffix, yet it still advances the
            // group read as "0".
            fn.CountZuKeyList("0-20240105-003", scheme, true);
            Assert.Equal(new List<string> { "3", "4" }, Codes(fn, 1, scheme));

            // 高级定码轮换 jumps to the group given for a win or a miss, else to the next one.
            FNGJDMLH gj = FN<FNGJDMLH>();
            // Each entry is written as codes|group after a win|group after a miss, numbered from
            // 1. "1 2|3|" jumps to group 3 on a win and gives no target for a miss.
            gj.GJDMList = new List<string> { "1 2|3|", "3 4", "5 6|1|1" };
            scheme = new BetsScheme();
            Assert.Equal(new List<string> { "1", "2" }, Codes(gj, 3, scheme));
            // With no result reported, a newer draw keeps the current group.
            Assert.Equal(new List<string> { "1", "2" }, Codes(gj, 2, scheme));
            gj.CountZuKeyList("0", scheme, true);
            Assert.Equal(new List<string> { "5", "6" }, Codes(gj, 1, scheme));
            gj.CountZuKeyList("0", scheme, false);
            // A miss on "5 6|1|1" goes back to group 1.
            Assert.Equal(new List<string> { "1", "2" }, Codes(gj, 0, scheme));
        }

        [Fact]
        public void KMTMFamilyBetsWhatTheLastDrawsTrigger()
        {
            UseLottery("CQSSC");
            FNKMTM km = FN<FNKMTM>();
            km.KMTMList = new List<string> { "1=5 6", "9=0", "01=7" };
            // The codes of every matching trigger are merged. At index 0 the last 万位 is 1, which
            // gives 5 6 and also 7 from "01". At index 4 it is 9, which gives 0. At index 2 it is
            // 6, which no entry names, so nothing is bet.
            Assert.Equal(new List<string> { "5", "6", "7" }, Codes(km, 0));
            Assert.Equal(new List<string> { "0" }, Codes(km, 4));
            Assert.Null(Codes(km, 2));

            FNGJKMTM gj = FN<FNGJKMTM>();
            gj.KMWZList = new List<int> { 0, 1 };
            // With positions 0 and 1 watched, a trigger gives one value per position and "*"
            // matches any. Draw -005 (1,2) fires "1,*", and draw -003 (6,2) fires "6,2".
            gj.KMTMList = new List<string> { "1,*=7", "6,2=8" };
            Assert.Equal(new List<string> { "7" }, Codes(gj, 0));
            Assert.Equal(new List<string> { "8" }, Codes(gj, 2));

            FNLHKMTM lh = FN<FNLHKMTM>();
            lh.KMTMList = new List<string> { "龙=1", "虎=2", "和=3" };
            Assert.Equal(new List<string> { "2" }, Codes(lh, 0));
            Assert.Equal(new List<string> { "1" }, Codes(lh, 2));
            // LHWZ1 and LHWZ2 choose the two compared positions. 百 3 against 万 1 in -005 gives 龙,
            // and 千 1 against 百 1 in -002 gives 和.
            lh.LHWZ1 = 2;
            lh.LHWZ2 = 0;
            Assert.Equal(new List<string> { "1" }, Codes(lh, 0));
            lh.LHWZ1 = 1;
            lh.LHWZ2 = 2;
            Assert.Equal(new List<string> { "3" }, Codes(lh, 3));

            // 超级开某投某: 万位 gave 6 and then 1.
            FNCJKMTM cj = FN<FNCJKMTM>();
            cj.KMTMList = new List<string> { "6,1=4" };
            Assert.Equal(new List<string> { "4" }, Codes(cj, 1));
            // At index 0 the last two 万位 digits are 1 then 1, so the trigger does not fire and no
            // group is returned.
            Assert.Null(Codes(cj, 0));
        }

        [Fact]
        public void HistoryAnalysisPicksHotColdMissedAndDrawnCodes()
        {
            UseLottery("CQSSC");
            // 万位 over the five draws: 1 twice, 6 twice, 9 once.
            FNLRWCH lrw = FN<FNLRWCH>();
            lrw.LRWCount = 2;
            Assert.Equal(new List<string> { "1", "6" }, Codes(lrw, 0));
            lrw.LRWType = 1;
            Assert.Equal(new List<string> { "2", "3" }, Codes(lrw, 0));
            lrw.LRWType = 2;
            Assert.Equal(new List<string> { "7", "8" }, Codes(lrw, 0));
            lrw.LRWType = 0;
            // LRWExpect shrinks the window to the newest draw, where only 1 appears on 万位.
            lrw.LRWExpect = 1;
            lrw.LRWCount = 1;
            Assert.Equal(new List<string> { "1" }, Codes(lrw, 0));

            FNYLCH yl = FN<FNYLCH>();
            yl.YLCount = 3;
            Assert.Equal(new List<string> { "0", "2", "3" }, Codes(yl, 0));
            yl.YLType = 1;
            // YLType 1 switches to the digits that did appear on 万位: 1, 6 and 9.
            Assert.Equal(new List<string> { "1", "6", "9" }, Codes(yl, 0));

            FNZJCH zj = FN<FNZJCH>();
            zj.ZJExpect = 3;
            // The three newest draws show 1, 1 and 6 on 万位, so each code appears once.
            Assert.Equal(new List<string> { "1", "6" }, Codes(zj, 0));
            // A compound play gets the codes on each of its positions.
            zj = FN<FNZJCH>("前三", "直选复式");
            Assert.Equal(new List<string> { "123", "123", "123" }, Codes(zj, 0));

            FNGDQM qm = FN<FNGDQM>();
            qm.QMExpect = 2;
            qm.QMWZList = new List<int> { 1, 3 };
            // The result 0 and 7 matches the 千 and 十 digits of -004.
            Assert.Equal(new List<string> { "0", "7" }, Codes(qm, 0));

            FNZJCH lh = FN<FNZJCH>("龙虎", "万个");
            // For a dragon-tiger play the result is the side of the newest draw: 1 against 5 on 万
            // and 个 is 虎.
            Assert.Equal(new List<string> { "虎" }, Codes(lh, 0));
        }

        [Fact]
        public void RandomAndExternalPlans()
        {
            UseLottery("CQSSC");
            FNSJCH sj = FN<FNSJCH>();
            sj.SJCount = 4;
            BetsScheme scheme = new BetsScheme();
            List<string> codes = Codes(sj, 0, scheme);
            // The four random codes are distinct digits, and asking again with the same scheme for
            // the same draw returns the same set.
            Assert.Equal(4, codes.Distinct().Count());
            Assert.All(codes, t => Assert.InRange(Convert.ToInt32(t), 0, 9));
            Assert.Equal(codes, Codes(sj, 0, scheme));

            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "3 5\r\n7");
                FNWJJH wj = FN<FNWJJH>();
                wj.FilePath = file;
                // The plan file's codes are split on spaces and line breaks alike.
                Assert.Equal(new List<string> { "3", "5", "7" }, Codes(wj, 0));
                // A missing plan gives an empty group, which is not turned into its complement.
                wj.FilePath = file + ".none";
                Assert.Empty(Codes(wj, 0));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void MonitorBetsOnlyAfterThePattern()
        {
            UseLottery("CQSSC");
            // Following the last draw on 万位 missed at -004 (6 then 1) and hit at -005 (1 then 1).
            FNZJCH fn = FN<FNZJCH>();
            fn.BetsJKSelect = true;
            // string_3 is the sequence of misses (0) and hits (1), oldest first, that the recent
            // results must end with before a bet is placed.
            fn.string_3 = "01";
            Assert.Equal(new List<string> { "1" }, Codes(fn, 0));
            fn.string_3 = "11";
            Assert.Null(Codes(fn, 0));
            fn.string_3 = "0000";
            // When the history does not end with the pattern, no group is returned.
            Assert.Null(Codes(fn, 1));
        }

        [Fact]
        public void CombinedSchemesListChildrenAndRotate()
        {
            FNZHFNCH ch = new FNZHFNCH { ZHFNList = new List<string> { "方案1", "方案2" } };
            BetsScheme parent = new BetsScheme();
            // By default every child is listed, with its one-based position.
            Assert.Equal(new List<string> { "方案1", "方案2" }, ch.GetZHFNNameList(parent));
            Assert.Equal(new List<int> { 1, 2 }, ch.GetZHFNZJList(parent));
            ch.ZHFNZJ = "2";
            Assert.Equal(new List<int> { 2 }, ch.GetZHFNZJList(parent));
            // The combined method's own CountNumber gives an empty dictionary.
            Assert.Empty(ch.CountNumber(parent, Draws, 0));

            // 挂后换号: the second draw missed, so the turn passes to 方案2.
            FNZHFNLT lt = new FNZHFNLT { ZHFNList = new List<string> { "方案1", "方案2" }, Mode = SchemeMode.AfterLose };
            Assert.Equal(new List<string> { "方案1" }, lt.GetZHFNNameList(parent));
            parent.ZHFNZJCountDic["20240105-001"] = 1;
            Assert.Equal(new List<string> { "方案1" }, lt.GetZHFNNameList(parent));
            parent.ZHFNZJCountDic["20240105-002"] = 0;
            Assert.Equal(new List<string> { "方案2" }, lt.GetZHFNNameList(parent));
            // The full name puts the group name first, then '-', then the scheme name.
            Assert.Equal("组合1-方案2", Scheme.GetZHFNCHFullFNName("方案2", "组合1"));
        }

        [Fact]
        public void CheckCountRefusesBadSettings()
        {
            UseLottery("CQSSC");
            BetsScheme scheme = new BetsScheme { SchemeInfo = new Scheme(false, "方案1", "定码轮换", "", false, false, false, "", "", "") };
            string error = "";
            FNDMLH fn = new FNDMLH { DMList = new List<string> { "1 2" } };
            // With no play type set, the check fails and names the scheme in brackets.
            Assert.False(fn.CheckCount(scheme, ref error));
            Assert.Equal("【方案1】请选择玩法！", error);
            fn = FN<FNDMLH>();
            Assert.False(fn.CheckCount(scheme, ref error));
            Assert.Contains("至少要输入一组号码", error);
            fn.DMList.Add("1 2");
            // The error is reset so the next assertion shows that a passing check adds no message.
            error = "";
            Assert.True(fn.CheckCount(scheme, ref error));
            Assert.Equal("", error);
            fn.ZSBetsSelect1 = true;
            // Money text that is not a number makes the check fail.
            fn.ZSBetsMoney1 = "abc";
            Assert.False(fn.CheckCount(scheme, ref error));
            fn = FN<FNDMLH>("任二", "直选单式");
            fn.DMList.Add("12");
            // A 任二 play needs at least two chosen positions; one is refused.
            fn.RXWZList = new List<int> { 4 };
            Assert.False(fn.CheckCount(scheme, ref error));
            Assert.Contains("至少要选择2个位置", error);

            FNKMTM km = FN<FNKMTM>();
            // A KMTM entry without '=' is refused, and so are a non-numeric ZGCount and a combined
            // scheme with no children.
            km.KMTMList = new List<string> { "1-2" };
            Assert.False(km.CheckCount(scheme, ref error));
            FNZGCH zg = FN<FNZGCH>();
            zg.ZGCount = "a";
            Assert.False(zg.CheckCount(scheme, ref error));
            FNZHFNCH zh = new FNZHFNCH();
            Assert.False(zh.CheckCount(scheme, ref error));
        }

        [Fact]
        public void SchemeFileValueRoundTripsEveryKind()
        {
            UseLottery("CQSSC");
            // Every SchemeCHType can be built from its name and must give back the same type.
            foreach (SchemeCHType type in Enum.GetValues(typeof(SchemeCHType)))
            {
                Scheme scheme = new Scheme(true, "方案", type.ToString(), "备注", false, true, true, "定位胆", "万位", "creator");
                Assert.Equal(type, scheme.FNCHType);
                FNBase fn = scheme.FNInfo;
                fn.Mode = SchemeMode.LoseN;
                fn.ModeExpect = 3;
                fn.IsBetsZJ = false;
                fn.list_0 = new List<string> { "1", "3", "9" };
                fn.RXWZList = new List<int> { 1, 2 };
                fn.BetsTimeType = TimeType.DJS;
                fn.DJSEndTime = "01:30";
                // Every setting the pick method adds gets a value other than its default.
                foreach (FieldInfo field in fn.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    Type t = field.FieldType;
                    // The values hold spaces, angle brackets, a line break, '=' and '|', which the
                    // file text must carry through unchanged. An enum field takes its last value.
                    object value = t == typeof(string) ? "x <1>\r\n2" : t == typeof(int) ? 7 : t == typeof(bool) ? (object)true
                        : t == typeof(List<string>) ? new List<string> { "1=2 3", "a|b" } : t == typeof(List<int>) ? (object)new List<int> { 4, 2 }
                        : Enum.GetValues(t).Cast<object>().Last();
                    field.SetValue(fn, value);
                }
                string text = scheme.GetFileValue(false, false);
                Scheme loaded = Scheme.GetSchemeByFileValue(text, "方案");
                Assert.Equal(fn.GetType(), loaded.FNInfo.GetType());
                // Comparing the regenerated text checks every field at once rather than one
                // assertion per setting.
                Assert.Equal(scheme.GetFileValue(true, false), loaded.GetFileValue(true, false));
                Assert.True(loaded.Selected);
                Assert.Equal("creator", loaded.SchemeCreator);
            }

            Scheme dmlh = new Scheme(true, "方案1", "定码轮换", "", false, false, false, "", "", "");
            Assert.Equal(SchemeCHType.DMLH, dmlh.FNCHType);
            Assert.IsType<FNDMLH>(dmlh.FNInfo);
            Assert.True(new Scheme(false, "组合", "组合方案轮投", "", false, false, false, "", "", "").IsZHFN);
            // The shared copy reaches followers hidden and unselected.
            Scheme shared = Scheme.GetSchemeByFileValue(dmlh.GetFileValue(false, true), "方案1");
            Assert.True(shared.IsViewFNEncrypt);
            Assert.False(shared.Selected);
            // A copy takes the new name and starts unselected.
            Scheme copy = dmlh.GetNewScheme("方案2", true);
            Assert.Equal("方案2", copy.Name);
            Assert.False(copy.Selected);
            // Text that is not a scheme gives null.
            Assert.Null(Scheme.GetSchemeByFileValue("not a scheme", "x"));
        }

        [Fact]
        public void NewGroupsStartAtTheFirstRound()
        {
            Dictionary<string, int> index = new Dictionary<string, int> { { "0", 2 } };
            // AddFNBTIndex gives each key with no round a start of 0 and leaves the round of an
            // existing key unchanged.
            FNBase.AddFNBTIndex(new Dictionary<string, BetsCode> { { "0", new BetsCode() }, { "0-20240105-006", new BetsCode() } }, index);
            Assert.Equal(2, index["0"]);
            Assert.Equal(0, index["0-20240105-006"]);
            // GetExpectZuKey returns the text after the group's first '-', or "" when there is
            // none.
            Assert.Equal("20240105-006", FNBase.GetExpectZuKey("0-20240105-006"));
            Assert.Equal("", FNBase.GetExpectZuKey("0"));
        }
    }
}

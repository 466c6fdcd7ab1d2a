/*
 * Checks the configuration model: AppConfiguration turning a key/value dictionary into typed
 * settings and saving them to a key=value file that loads back. It also covers ConfigurationStatus
 * timing the next draw and building its lottery dictionary and play XML from names or IDs, and
 * MNYZ stepping through AppState.OpenDataList. The save round trip reads the file through
 * ReadConfigFile, which builds the same kind of dictionary LoadAppConfiguration takes. The last
 * test swaps the shared AppState.OpenDataList and puts the old list back in a finally block, so
 * code run afterwards sees the list it had.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using IntelligentPlanning;
using Xunit;

namespace Program.Tests
{
    public class ModelConfigTests
    {
        /// <summary>
        /// Splits each line at its first '=', so a value may itself contain '=': "a=b=c" gives key
        /// "a" and value "b=c". Lines with no '=', or starting with one (index 0), are skipped, and
        /// a repeated key keeps its last value.
        /// </summary>
        private static Dictionary<string, string> ReadConfigFile(string file)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(file))
            {
                int index = line.IndexOf('=');
                if (index > 0)
                    dic[line.Substring(0, index)] = line.Substring(index + 1);
            }
            return dic;
        }

        [Fact]
        public void AppConfigurationLoadsSplitEntriesAndSavesCompanyBack()
        {
            ConfigurationStatus.AppConfiguration config = new ConfigurationStatus.AppConfiguration();
            config.LoadAppConfiguration(new Dictionary<string, string>
            {
                { "LotteryList", "腾讯分分彩,重庆时时彩" },
                { ConfigurationStatus.AppConfiguration.FNUsedString, "3" },
                { ConfigurationStatus.AppConfiguration.OnlyLoginString, "True" },
                { ConfigurationStatus.AppConfiguration.AppTagString, "演示" },
                { ConfigurationStatus.AppConfiguration.FNEncryptString, "k-1;2" },
                { ConfigurationStatus.AppConfiguration.LoginWebHintString, "登录-http://a-b" },
                { ConfigurationStatus.AppConfiguration.CompanyString, "公司-123" },
                { ConfigurationStatus.AppConfiguration.DownloadLinkString, "win-http://x/a.zip;mac-http://x/b.zip" },
                { ConfigurationStatus.AppConfiguration.MaxRebateDicString, "PT1-1960;PT2-1950" },
                { "LotteryPlatformMapping", "TXFFC:16,CQSSC:1" },
                { "LotteryMapping", "TXFFC:60,坏项,CQSSC:1" },
                { ConfigurationStatus.AppConfiguration.FNPHImageLinkString + "1", "fnph.png-http://x/1" },
                { ConfigurationStatus.AppConfiguration.ImageLinkString + "2", "logo.png-http://x/2" },
            });

            Assert.Equal(new[] { "腾讯分分彩", "重庆时时彩" }, config.LotteryList);
            Assert.Equal(3, config.FNUsed);
            Assert.True(config.OnlyLogin);
            Assert.Equal("k", config.FNEncryptKey);
            Assert.Equal(new[] { "1", "2" }, config.FNEncrypIDList);
            Assert.Equal("登录", config.LoginWebKey);
            Assert.Equal("http://a-b", config.LoginWebValue);
            Assert.Equal("公司", config.CompanyKey);
            Assert.Equal("123", config.CompanyValue);
            Assert.Equal("http://x/b.zip", config.DownloadLinkDic["mac"]);
            Assert.Equal("1950", config.MaxRebateDic["PT2"]);
            Assert.Equal("16", config.LotteryPlatformMapping["TXFFC"]);
            // An item without a colon ends the mapping; the pairs before it stay.
            Assert.Equal(new Dictionary<string, string> { { "TXFFC", "60" } }, config.LotteryMapping);
            // Keys made of a link prefix plus a number fill separate dictionaries, so the FNPH
            // image entry shows up in FNPHImageLinkDic and not in ImageLinkDic.
            Assert.Equal("http://x/1", config.FNPHImageLinkDic["fnph.png"]);
            Assert.False(config.ImageLinkDic.ContainsKey("fnph.png"));
            Assert.Equal("http://x/2", config.ImageLinkDic["logo.png"]);

            // A GUID in the temp file name keeps runs from sharing a file, and the finally block
            // deletes the file even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), "h1-appconfig-" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                config.SaveConfiguration(file);
                ConfigurationStatus.AppConfiguration loaded = new ConfigurationStatus.AppConfiguration();
                loaded.LoadAppConfiguration(ReadConfigFile(file));
                // Company, tag and OnlyLogin must survive SaveConfiguration followed by
                // ReadConfigFile and a fresh load.
                Assert.Equal("公司", loaded.CompanyKey);
                Assert.Equal("123", loaded.CompanyValue);
                Assert.Equal("演示", loaded.AppTag);
                Assert.True(loaded.OnlyLogin);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void CountNextOpenTimeGivesNextDrawAndWaitsForOpenHours()
        {
            ConfigurationStatus status = new ConfigurationStatus(new List<string> { "TXFFC" });
            int sec = 0;
            DateTime before = DateTime.Now;
            string text = status.CountNextOpenTime(ref sec, 10);
            // One draw a minute, each shown 10 seconds late: the next is hh:mm:10, at most a
            // minute away, and sec counts down to it.
            Assert.Matches(@"^\d\d:\d\d:10$", text);
            Assert.InRange(sec, 1, 61);
            // The returned text is only a time of day. It is anchored to today and moved to
            // tomorrow when it falls before the start, which happens when the next draw is after
            // midnight.
            DateTime next = before.Date + TimeSpan.Parse(text);
            if (next < before.AddSeconds(-1))
                next = next.AddDays(1);
            // The two-second slack covers the clock moving between DateTime.Now and the call.
            Assert.InRange((next - before).TotalSeconds - sec, -2, 2);

            // Outside the open hours the next draw is the first of the next opening.
            TimeSpan begin = TimeSpan.FromMinutes(Math.Floor((DateTime.Now.TimeOfDay.TotalMinutes + 120) % 1440));
            status.Lottery = new ConfigurationStatus.LotteryConfig
            {
                ID = "CQSSC",
                OpenInterval = 20,
                BeginTime = begin,
                EndTime = TimeSpan.FromMinutes((begin.TotalMinutes + 60) % 1440),
            };
            Assert.Equal(begin.ToString(@"hh\:mm\:ss"), status.CountNextOpenTime(ref sec, 0));
            // The wait is just under two hours because the floor drops the seconds of the current
            // minute; the lower bound leaves room for slow runs.
            Assert.InRange(sec, 110 * 60, 120 * 60);
        }

        [Fact]
        public void LotteryListPicksLotteriesWithTheirGroupPlays()
        {
            // The unknown name is dropped, "GD11X5;1" keeps only the part before ';', and the
            // Chinese name is mapped to its ID. The keys keep the input order.
            ConfigurationStatus status = new ConfigurationStatus(new List<string> { "重庆时时彩", "GD11X5;1", "未知彩种" });

            Assert.Equal(new[] { "CQSSC", "GD11X5" }, status.LotteryDic.Keys);
            // The first lottery in the list becomes the current one.
            Assert.Same(status.LotteryDic["CQSSC"], status.Lottery);
            Assert.Equal(ConfigurationStatus.LotteryType.CQSSC, status.Lottery.Type);
            Assert.Equal(ConfigurationStatus.LotteryGroup.SSC, status.Lottery.Group);
            Assert.Equal("CQSSC", AppState.LotteryIDDic["重庆时时彩"]);
            Assert.Equal(20, status.Lottery.GetInterval);

            // The XPath picks one item under a play; its Code attribute gives the code count and
            // its Index attribute the positions.
            XmlNode item = status.Lottery.XmlPlayNode.SelectSingleNode("Play[@Name='前三']/Item[@Name='直选复式']");
            Assert.Equal("3", item.Attributes["Code"].Value);
            Assert.Equal("0,1,2", item.Attributes["Index"].Value);
            // GD11X5's play node is named GP11X5 rather than after its own ID.
            Assert.Equal("GP11X5", status.LotteryDic["GD11X5"].XmlPlayNode.Attributes["Name"].Value);
        }

        [Fact]
        public void SimulationCursorWalksToNewerDraws()
        {
            List<ConfigurationStatus.OpenData> saved = AppState.OpenDataList;
            AppState.OpenDataList = new List<ConfigurationStatus.OpenData>
            {
                new ConfigurationStatus.OpenData { Expect = "20240101-003" },
                new ConfigurationStatus.OpenData { Expect = "20240101-002" },
                new ConfigurationStatus.OpenData { Expect = "20240101-001" },
            };
            try
            {
                // OpenDataList is newest first, so the start expect -001 sits at index 2, and each
                // CountNextExpect moves one index toward 0, a newer draw.
                ConfigurationStatus.MNYZ mnyz = new ConfigurationStatus.MNYZ("20240101-001", "20240101-003", 3);
                Assert.Equal(2, mnyz.CurrentIndex);
                mnyz.CountNextExpect();
                Assert.Equal("20240101-002", mnyz.CurrentExpect);
                mnyz.CountNextExpect();
                // The third step finds no newer draw, and the cursor stays at index 0 on
                // EndExpect.
                mnyz.CountNextExpect();
                Assert.Equal(0, mnyz.CurrentIndex);
                Assert.Equal(mnyz.EndExpect, mnyz.CurrentExpect);
            }
            finally
            {
                AppState.OpenDataList = saved;
            }
        }
    }
}

/*
 * Loads lottery definitions from an XML file, picks the enabled ones, and works out draw times.
 * The constructor reads the file through LoadLotteryConfig, keeps the lotteries named in the open
 * list, and registers their names in AppState. LoadLotteryConfig links each lottery to the Group
 * node that shares its group name. CountNextOpenTime asks the current lottery's GetNextOpenTime
 * for the next draw time and reports it. ToZH looks up a display name, first from the loaded
 * configuration and otherwise from the file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace IntelligentPlanning
{
    public partial class ConfigurationStatus
    {
        /// <summary> 当前彩种 </summary>
        public LotteryConfig Lottery { get; set; }

        /// <summary> 开放的彩种（键为彩种ID） </summary>
        public Dictionary<string, LotteryConfig> LotteryDic = new Dictionary<string, LotteryConfig>();

        public static string LotteryConfigFile
        {
            // Resolved against the application directory on every read.
            get { return HelperUtils.GetAppDirectory() + "\\Data\\LotteryConfig.xml"; }
        }

        /// <summary>
        /// Keeps the lotteries of openList in its order. An entry is a lottery name or ID and may
        /// carry extra fields after ',' or ';'. Entries the data file does not know are dropped.
        /// </summary>
        public ConfigurationStatus(List<string> openList)
        {
            Dictionary<string, LotteryConfig> lotteryConfig = LoadLotteryConfig(LotteryConfigFile);
            foreach (string item in openList)
            {
                // Only the text before the first ',' or ';' is used, so "ID;extra" matches "ID".
                string nameOrID = item.Split(new char[] { ',', ';' })[0];
                LotteryConfig lottery = lotteryConfig.Values.FirstOrDefault(t => t.ID == nameOrID || t.Name == nameOrID);
                if (lottery != null)
                {
                    // A lottery listed twice keeps one entry. The name-to-ID map in AppState is
                    // shared and keeps names registered earlier.
                    LotteryDic[lottery.ID] = lottery;
                    AppState.LotteryIDDic[lottery.Name] = lottery.ID;
                }
            }
            // Null when no entry of openList matched.
            Lottery = LotteryDic.Values.FirstOrDefault();
        }

        /// <summary> 读取彩种配置文件 </summary>
        public static Dictionary<string, LotteryConfig> LoadLotteryConfig(string pFile)
        {
            Dictionary<string, LotteryConfig> dictionary = new Dictionary<string, LotteryConfig>();
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(pFile);
            Dictionary<string, XmlNode> groupDic = new Dictionary<string, XmlNode>();
            foreach (XmlNode node in xmlDocument.DocumentElement.SelectNodes("Group"))
            {
                // Group elements are keyed by their Name attribute; a repeated name keeps the last
                // element.
                groupDic[HelperUtils.GetXmlAttribute(node, "Name", "")] = node;
            }
            foreach (XmlNode node in xmlDocument.DocumentElement.SelectNodes("Lottery"))
            {
                string id = HelperUtils.GetXmlAttribute(node, "ID", "");
                // The ID must be a LotteryType member name, compared case-sensitively; other
                // Lottery elements are skipped.
                if (!Enum.IsDefined(typeof(LotteryType), id))
                    continue;
                LotteryConfig lottery = new LotteryConfig();
                lottery.ID = id;
                lottery.Type = (LotteryType)Enum.Parse(typeof(LotteryType), id);
                lottery.Name = HelperUtils.GetXmlAttribute(node, "Name", id);
                // Group is required: a missing attribute gives "", which Enum.Parse rejects with
                // an exception.
                lottery.Group = (LotteryGroup)Enum.Parse(typeof(LotteryGroup), HelperUtils.GetXmlAttribute(node, "Group", ""));
                // Parsed with the invariant culture so "1.5" reads the same in every locale;
                // defaults to 1 minute.
                lottery.OpenInterval = Convert.ToDouble(HelperUtils.GetXmlAttribute(node, "Interval", "1"), CultureInfo.InvariantCulture);
                lottery.BeginTime = TimeSpan.Parse(HelperUtils.GetXmlAttribute(node, "Begin", "00:00"), CultureInfo.InvariantCulture);
                lottery.EndTime = TimeSpan.Parse(HelperUtils.GetXmlAttribute(node, "End", "00:00"), CultureInfo.InvariantCulture);
                XmlNode playNode;
                // Links the Group element whose Name equals the enum name; otherwise XmlPlayNode
                // stays null.
                if (groupDic.TryGetValue(lottery.GroupString, out playNode))
                    lottery.XmlPlayNode = playNode;
                dictionary[id] = lottery;
            }
            return dictionary;
        }

        /// <summary>
        /// Returns the next draw time of the current lottery as "HH:mm:ss" and its distance in
        /// seconds through pSec. pAutoSec delays every draw by that many seconds.
        /// </summary>
        public string CountNextOpenTime(ref int pSec, int pAutoSec)
        {
            DateTime now = DateTime.Now;
            // Shifts the clock back by pAutoSec, finds the next draw, and then adds the delay
            // again. With draws every 5 minutes, pAutoSec 30 and the time 10:00:20, the shifted
            // 09:59:50 gives 10:00:00, so the result is 10:00:30.
            DateTime openTime = Lottery.GetNextOpenTime(now.AddSeconds(-pAutoSec)).AddSeconds(pAutoSec);
            // Rounded up, so the example above reports 10 seconds.
            pSec = (int)Math.Ceiling((openTime - now).TotalSeconds);
            return openTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary> 彩种配置 </summary>
        public class LotteryConfig
        {
            public string ID = "";
            public string Name = "";
            public LotteryType Type;
            public LotteryGroup Group;
            /// <summary> 开奖间隔（分钟） </summary>
            public double OpenInterval;
            /// <summary> 每天第一期开奖时间 </summary>
            public TimeSpan BeginTime;
            /// <summary> 每天最后一期开奖时间，不晚于 BeginTime 时在次日 </summary>
            public TimeSpan EndTime;
            public bool IsLoadServerData;
            /// <summary> 所属分组的玩法节点 </summary>
            public XmlNode XmlPlayNode;

            public string GroupString
            {
                get { return Group.ToString(); }
            }

            public int GetInterval
            {
                // Rounds up, so an interval of 1.5 minutes gives 2.
                get { return (int)Math.Ceiling(OpenInterval); }
            }

            /// <summary> 指定时间之后的下一期开奖时间 </summary>
            public DateTime GetNextOpenTime(DateTime pTime)
            {
                double step = OpenInterval * 60.0;
                DateTime result = DateTime.MaxValue;
                // A day's draws may run past midnight, so yesterday's run is checked as well.
                for (int day = -1; day <= 1; day++)
                {
                    DateTime begin = pTime.Date.AddDays(day) + BeginTime;
                    DateTime end = pTime.Date.AddDays(day) + EndTime;
                    if (end <= begin)
                        end = end.AddDays(1.0);
                    DateTime time = begin;
                    if (pTime >= begin)
                        time = begin.AddSeconds((Math.Floor((pTime - begin).TotalSeconds / step) + 1.0) * step);
                    // Keeps the earliest time that lies within its day's run; DateTime.MaxValue
                    // remains when no run has a later draw.
                    if (time <= end && time < result)
                        result = time;
                }
                return result;
            }
        }

        /// <summary> 开奖数据 </summary>
        public class OpenData
        {
            public string Expect { get; set; } = "";
            public string Code { get; set; } = "";
            public List<string> CodeList { get; set; } = new List<string>();
            public DateTime Time { get; set; }
        }

        /// <summary> 玩法 </summary>
        public class PlayBase
        {
            public string PlayType = "";
            public string PlayName = "";
            /// <summary> 每注号码个数 </summary>
            public int CodeCount;
            /// <summary> 玩法所用位置（万千百十个 = 0..4） </summary>
            public List<int> IndexList = new List<int>();

            public string Play
            {
                // Concatenated with no separator.
                get { return PlayType + PlayName; }
            }
        }
    }

    public static class LotteryTypeExtensions
    {
        /// <summary> 彩种中文名 </summary>
        public static string ToZH(this ConfigurationStatus.LotteryType pType)
        {
            string id = pType.ToString();
            ConfigurationStatus.LotteryConfig lottery;
            if (AppState.Config != null && AppState.Config.LotteryDic.TryGetValue(id, out lottery))
                return lottery.Name;
            // Falls back to reading the XML file again on each call when the current configuration
            // lacks the type, and finally to the enum name.
            if (ConfigurationStatus.LoadLotteryConfig(ConfigurationStatus.LotteryConfigFile).TryGetValue(id, out lottery))
                return lottery.Name;
            return id;
        }
    }
}

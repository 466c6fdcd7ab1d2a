using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class TmylBalance
    {
        public TmylBalanceValue value { get; set; }
    }

    public class TmylBalanceValue
    {
        public string sumBalance { get; set; }
    }

    /// <summary>
    /// Series settings of the customer: one rebate value per game group type such as SSC_1.
    /// </summary>
    public class TmylGameInfo
    {
        public List<TmylGameInfoValue> value { get; set; }
    }

    public class TmylGameInfoValue
    {
        public string type { get; set; }
        public string rebateValue { get; set; }
    }

    public class TmylSeries
    {
        public string gameGroupCode { get; set; }
        public string maxBetSeries { get; set; }
    }

    /// <summary>
    /// Play menu of a game: groups, sub groups and plays, each play with one bonus per prize level.
    /// </summary>
    public class TmylBonusInfo
    {
        public List<TmylPlayMenuGroup> playMenuGroups { get; set; }
    }

    public class TmylPlayMenuGroup
    {
        public List<TmylPlaySubGroup> playSubGroups { get; set; }
    }

    public class TmylPlaySubGroup
    {
        public List<TmylPlayMenu> playMenus { get; set; }
    }

    public class TmylPlayMenu
    {
        public string playId { get; set; }
        public List<TmylPlayMenuInfo> playMenuInfos { get; set; }
    }

    public class TmylPlayMenuInfo
    {
        public string bonus { get; set; }
    }
}

using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Odds reply of a lottery: one entry per side (上涨, 下跌).
    /// </summary>
    public class CgPrize
    {
        public CgPrizeData data { get; set; }
    }

    public class CgPrizeData
    {
        public CgPrizeLotteryDetail lottery_detail { get; set; }
    }

    public class CgPrizeLotteryDetail
    {
        public IEnumerable<CgPlayOdds> lottery_game_play_odds { get; set; }
    }

    public class CgPlayOdds
    {
        public string name { get; set; }
        public decimal odds { get; set; }
    }
}

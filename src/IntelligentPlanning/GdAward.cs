/*
 * Property-only classes with no behavior. AllAward wraps GdAwardData, which lists award details
 * per category. Each category maps bet-type keys to a BetType, and each BetType maps keys to a
 * NewGdAward name and prize. CgLoginResponse is a separate pair of a state flag and a url.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    /// <summary>
    /// Award data of all lottery categories of the user.
    /// </summary>
    public class AllAward
    {
        public GdAwardData AwardData { get; set; }
    }

    public class GdAwardData
    {
        public List<GdLotteryAwardDetail> lotteryAwardDetail { get; set; }
    }

    public class GdLotteryAwardDetail
    {
        public int CategoryID { get; set; }
        public decimal ReturnPoint { get; set; }
        public decimal PrizeDiscount { get; set; }
        public int CategoryFloorOdds { get; set; }
        public Dictionary<string, BetType> BetTypes { get; set; }
    }

    public class BetType
    {
        public Dictionary<string, NewGdAward> Awards { get; set; }
    }

    public class NewGdAward
    {
        public string Name { get; set; }
        public decimal Prize { get; set; }
    }

    public class CgLoginResponse
    {
        public bool state { get; set; }
        public string url { get; set; }
    }
}

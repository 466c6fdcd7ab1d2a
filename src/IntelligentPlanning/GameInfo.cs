using System.Collections.Generic;

namespace IntelligentPlanning
{
    /// <summary>
    /// Odds plus per-play prize data for one game.
    /// </summary>
    public class GameInfo
    {   
        /// <summary>
        /// 定盘赔率
        /// </summary>
        public int FloorOdds { get; set; }
        /// <summary>
        /// key 值为玩法安州进入接口的玩法，比如 GYH_HZ 
        /// </summary>
        public Dictionary<string, Info> BetTypeInfos { get; set; }
    }

    public class Info
    {
        /// <summary>
        /// 接口玩法的开关状态
        /// </summary>
        public bool State { get; set; }
        /// <summary>
        /// Prize settings for this play, one Award per key.
        /// </summary>
        public Dictionary<string, Award> Awards { get; set; }
    }

    /// <summary>
    /// Amounts are doubles, so compare prizes with a tolerance rather than exact equality.
    /// </summary>
    public class Award
    {
        /// <summary>
        /// 固定奖金
        /// </summary>
        public double FixedPrize { get; set; }
        /// <summary>
        /// 奖金优惠
        /// </summary>
        public double PrizeDiscount { get; set; }
    }
}

/*
 * Nests the current cycle of a lottery as data.lottery_detail.now_cycle, whose cycle_id and
 * cycle_issue are both kept as strings.
 */
namespace Models
{
    public class CgLotteryCycle
    {
        public CgLotteryCycleData data { get; set; }
    }

    public class CgLotteryCycleData
    {
        public CgLotteryCycleLotteryDetail lottery_detail { get; set; }
    }

    public class CgLotteryCycleLotteryDetail
    {
        public CgLotteryCycleNowCycle now_cycle { get; set; }
    }

    public class CgLotteryCycleNowCycle
    {
        public string cycle_id { get; set; }
        public string cycle_issue { get; set; }
    }
}

/*
 * Shapes a lottery list: data holds lotteries, each with an id, code, name and tables, and each
 * table entry carries a table id and an update time kept as a string.
 */
using System.Collections.Generic;

namespace Models
{
    public class CgLottery
    {
        public CgLotteryData data { get; set; }
    }

    public class CgLotteryData
    {
        public IEnumerable<CgLotteryInfo> lotteries { get; set; }
    }

    public class CgLotteryInfo
    {
        public string id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public IEnumerable<CgLotteryTableInfo> tables { get; set; }
    }
}

namespace Models
{
    public class CgLotteryTableInfo
    {
        public string table_id { get; set; }
        public string updated_at { get; set; }
    }
}

/*
 * Holds a reply made of a list of error messages and a success flag reached through
 * data.addLotteryOrders; all parts are plain settable properties with no defaults.
 */
using System.Collections.Generic;

namespace Models
{
    public class CgBetResult
    {
        public IEnumerable<CgBetResultError> errors { get; set; }
        public CgBetResultData data { get; set; }
    }

    public class CgBetResultError
    {
        public string message { get; set; }
    }

    public class CgBetResultData
    {
        public CgBetResultAddOrder addLotteryOrders { get; set; }
    }

    public class CgBetResultAddOrder
    {
        public bool success { get; set; }
    }
}

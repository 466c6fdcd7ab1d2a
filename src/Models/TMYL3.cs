/*
 * Data shapes of one platform's JSON API. Tm3ResponseBase is the envelope of every reply, and its
 * data is typed as login, balance or prize data. Prize data nests method groups, sub groups and
 * methods, and each method has one prize per level. A bet input carries the issue, the totals and
 * one project per method, each with its code, count, mode, multiple, rebate and amounts.
 */
using System.Collections.Generic;

namespace Models.TMYL3
{
    /// <summary>
    /// Common reply: status 0 with code "200" is success, msg carries the text.
    /// </summary>
    public class Tm3ResponseBase<T>
    {
        public int status { get; set; }
        public string code { get; set; }
        public string msg { get; set; }
        /// <summary>
        /// The shape of data depends on T. Tm3LoginData has no members, so a login reply only gives
        /// status, code and msg.
        /// </summary>
        public T data { get; set; }
    }

    public class Tm3LoginData
    {
    }

    public class Tm3BalanceData
    {
        public decimal balance { get; set; }
    }

    public class Tm3PrizeData
    {
        public Tm3PrizeLevel top_user_prize_level { get; set; }
        public decimal rebate_up { get; set; }
        public Tm3Methods methods { get; set; }
    }

    public class Tm3PrizeLevel
    {
        /// <summary>
        /// The same key, bz, also names the method list in Tm3Methods, so the prize level and the
        /// methods are read under one key.
        /// </summary>
        public decimal bz { get; set; }
    }

    public class Tm3Methods
    {
        public List<Tm3MethodGroup> bz { get; set; }
    }

    public class Tm3MethodGroup
    {
        public List<Tm3MethodSubGroup> child { get; set; }
    }

    public class Tm3MethodSubGroup
    {
        public List<Tm3Method> child { get; set; }
    }

    public class Tm3Method
    {
        public string ident { get; set; }
        /// <summary>
        /// One prize per level, indexed from 0 in the reply's order, so a method with two levels
        /// gives a list such as [a, b].
        /// </summary>
        public List<decimal> prize_level { get; set; }
    }

    public class BetProject
    {
        public string method_ident { get; set; }
        public string code { get; set; }
        public int num_count { get; set; }
        public int mode { get; set; }
        public int multiple { get; set; }
        public decimal rebate { get; set; }
        /// <summary>
        /// total and project_fee are repeated for the whole bet in Tm3BetInput, which holds the
        /// list of projects.
        /// </summary>
        public decimal total { get; set; }
        public decimal project_fee { get; set; }
        /// <summary>
        /// The chosen positions for plays that need them, as strings.
        /// </summary>
        public List<string> position { get; set; }
    }

    public class Tm3BetInput
    {
        public string client_type { get; set; }
        public int guaji { get; set; }
        public string lottery_ident { get; set; }
        public string current_issue { get; set; }
        public decimal total { get; set; }
        public decimal project_fee { get; set; }
        public List<BetProject> projects { get; set; }
        public bool is_share { get; set; }
        public int share_rate { get; set; }
    }
}

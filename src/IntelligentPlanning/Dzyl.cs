using System.Collections.Generic;

namespace IntelligentPlanning
{
    /// <summary>
    /// Reply of the account-balance platforms: code 200 is success, 401 an expired login, msg the text.
    /// </summary>
    public class DzylResponse<T>
    {
        public int code { get; set; }
        public string msg { get; set; }
        public T data { get; set; }
    }

    /// <summary>
    /// Login and token refresh data: the token, its life in seconds, the prize group, the rebate,
    /// the prize mode and, on multi-currency platforms, the currencies with their rates.
    /// </summary>
    public class DzylLoginData
    {
        public string token { get; set; }
        public string refresh_token { get; set; }
        public int expires_in { get; set; }
        public string prize { get; set; }
        public string rebate { get; set; }
        public int mode { get; set; }
        public string settle_currency { get; set; }
        public List<DzylCurrency> currencies { get; set; }
    }

    public class DzylCurrency
    {
        public string id { get; set; }
        public string name { get; set; }
        public decimal rate { get; set; }
    }

    public class DzylMoney
    {
        public double money { get; set; }
    }

    public class DzylPrize
    {
        public string prize { get; set; }
    }

    /// <summary>
    /// One bet line: bet_number is "positions|numbers" for 任选 plays, else the numbers.
    /// </summary>
    public class DzylBetNumber
    {
        public int rule_id { get; set; }
        public string bet_no { get; set; }
        public string bet_number { get; set; }
        public decimal money_unit { get; set; }
        public int zhushu { get; set; }
        public int multiple { get; set; }
        public decimal money { get; set; }
    }

    public class DzylAddBet
    {
        public string bet_no { get; set; }
        public int game_id { get; set; }
        public List<DzylBetNumber> bet_numbers { get; set; }
        public int source { get; set; }
        public int token_id { get; set; }
    }
}

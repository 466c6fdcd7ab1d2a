/*
 * Request and reply shapes of one site's JSON API, named in snake_case to match its keys. A login
 * reply yields a token and a refresh token, and V6RefreshToken carries the refresh token back. The
 * lottery list gives a pump rate per game. The rules nest rooms, teams and rules, with one rule
 * per play. A bet input lists V6BetContent entries for one game. The websocket classes read the
 * draw broadcast: the last numbers of each game kind and the current and next period of each draw
 * log.
 */
using System.Collections.Generic;

namespace Models.V6YL
{
    /// <summary>
    /// Body sent when the site encrypts: x_data is the Fernet token of the JSON.
    /// </summary>
    public class V6EncodeInput
    {
        public string x_data { get; set; }
    }

    /// <summary>
    /// The reply carries x_data in the same single-string form as the input, so a reply body can be
    /// read back through the same field.
    /// </summary>
    public class V6EncodeResult
    {
        public string x_data { get; set; }
    }

    /// <summary>
    /// Same shape as V6EncodeResult: one x_data string.
    /// </summary>
    public class V6CheckResult
    {
        public string x_data { get; set; }
    }

    public class V6LoginInput
    {
        public string username { get; set; }
        public string password { get; set; }
        /// <summary>
        /// Kept as a string, so the leading zeros of a one-time code survive.
        /// </summary>
        public string google_code { get; set; }
    }

    /// <summary>
    /// Login and token refresh reply. code is empty on success, "40045" asks for a Google code.
    /// </summary>
    public class V6LoginResult
    {
        public bool success { get; set; }
        /// <summary>
        /// A string, so it is compared as text: "40045" matches, while the number 40045 would not.
        /// </summary>
        public string code { get; set; }
        public string message { get; set; }
        public V6LoginData data { get; set; }
    }

    public class V6LoginData
    {
        public string token_type { get; set; }
        public string token { get; set; }
        /// <summary>
        /// Stored apart from token. V6RefreshToken sends it back to get a new pair.
        /// </summary>
        public string refresh_token { get; set; }
    }

    public class V6RefreshToken
    {
        public string refresh_token { get; set; }
    }

    public class V6MemberInfo
    {
        public V6Account account { get; set; }
    }

    public class V6Account
    {
        /// <summary>
        /// balance_trx and balance_cny are separate decimal fields next to balance, one per
        /// currency column of the reply.
        /// </summary>
        public decimal balance { get; set; }
        public decimal balance_trx { get; set; }
        public decimal balance_cny { get; set; }
    }

    public class V6NewLottery
    {
        public List<V6Lottery> data { get; set; }
    }

    public class V6Lottery
    {
        public string id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Per-game decimal rate, given on each lottery of the list.
        /// </summary>
        public decimal pump_rate { get; set; }
    }

    public class V6RateResult
    {
        public V6Rate data { get; set; }
    }

    public class V6Rate
    {
        /// <summary>
        /// Single decimal odds value of the reply.
        /// </summary>
        public decimal lott_odds { get; set; }
    }

    public class V6Rules
    {
        public List<V6RuleRoom> data { get; set; }
    }

    public class V6RuleRoom
    {
        public List<V6RuleTeam> team { get; set; }
    }

    public class V6RuleTeam
    {
        public List<V6Rule> rule { get; set; }
    }

    /// <summary>
    /// One play. odds is "a" or "a|b|c" for plays with several prize levels.
    /// </summary>
    public class V6Rule
    {
        public string id { get; set; }
        /// <summary>
        /// An int here, while V6BetContent.solo is a bool.
        /// </summary>
        public int solo_bets { get; set; }
        /// <summary>
        /// Split on '|' to get one value per prize level: "1.9" gives one level, and "9.8|98|980"
        /// gives three, in the reply's order.
        /// </summary>
        public string odds { get; set; }
        public bool allow_extra_pump { get; set; }
        /// <summary>
        /// A per-rule rate, listed next to the allow_extra_pump flag and apart from
        /// V6Lottery.pump_rate.
        /// </summary>
        public decimal extra_pump_rate { get; set; }
    }

    public class V6BetContent
    {
        public string rule_id { get; set; }
        public string bet_content { get; set; }
        public decimal amount_unit { get; set; }
        public int bets_nums { get; set; }
        /// <summary>
        /// Sent as a string, while bets_nums is an int and bet_amount a decimal.
        /// </summary>
        public string multiple { get; set; }
        public decimal bet_amount { get; set; }
        public bool solo { get; set; }
        public decimal min_single_bet_bonus { get; set; }
    }

    /// <summary>
    /// Has no members, so each element serializes as {} and an empty list as [].
    /// </summary>
    public class V6BetMultiple
    {
    }

    public class V6BetInput
    {
        public string auto_type { get; set; }
        /// <summary>
        /// game_id and currency are ints, while V6BetContent.rule_id is a string.
        /// </summary>
        public int game_id { get; set; }
        public int currency { get; set; }
        public List<V6BetContent> bet_contents { get; set; }
        public List<V6BetMultiple> bet_multiple { get; set; }
    }

    /// <summary>
    /// Bet reply; message contains "下注成功" when the bet is taken.
    /// </summary>
    public class V6BetResult
    {
        /// <summary>
        /// Checked by substring, so any text around "下注成功" still counts as taken.
        /// </summary>
        public string message { get; set; }
    }

    /// <summary>
    /// Draw broadcast of the websocket: the last numbers of each game kind and the periods of each draw log.
    /// </summary>
    public class V6WebSocketMessage
    {
        public V6WebSocketContent message { get; set; }
    }

    public class V6WebSocketContent
    {
        /// <summary>
        /// Tells the kind of broadcast. The fields below are read from the same object.
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// Last drawn numbers per game kind, kept as strings as sent.
        /// </summary>
        public string last5_num { get; set; }
        public string last11_5_num { get; set; }
        public string last_k3_num { get; set; }
        public string last_pk10_num { get; set; }
        public string last10_6_num { get; set; }
        public string periods { get; set; }
        public string next_periods { get; set; }
        /// <summary>
        /// One property per draw log. A log missing from a broadcast is left null when
        /// deserialized, so check for null before reading periods.
        /// </summary>
        public V6WebSocketLog lottery_log05 { get; set; }
        public V6WebSocketLog lottery_log033 { get; set; }
        public V6WebSocketLog lottery_log103 { get; set; }
        public V6WebSocketLog lottery_log303 { get; set; }
        public V6WebSocketLog lottery_log503 { get; set; }
        public V6WebSocketLog eth_lottery_log { get; set; }
        public V6WebSocketLog eth_lottery_log01 { get; set; }
        public V6WebSocketLog eth_lottery_log03 { get; set; }
        public V6WebSocketLog eth_lottery_log05 { get; set; }
        public V6WebSocketLog bsc_lottery_log01 { get; set; }
        public V6WebSocketLog bsc_lottery_log03 { get; set; }
        public V6WebSocketLog bsc_lottery_log05 { get; set; }
    }

    public class V6WebSocketLog
    {
        /// <summary>
        /// periods is the issue just drawn, and next_periods the one open for bets.
        /// </summary>
        public string periods { get; set; }
        public string next_periods { get; set; }
    }
}

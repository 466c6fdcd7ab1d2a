using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class TalledexWallet
    {
        public string code { get; set; }
        public double balance { get; set; }
    }

    public class TalledexLoginStatus
    {
        public bool isEnableLoginGoogleTOTPValidation { get; set; }
    }

    public class LoginError
    {
        public string message { get; set; }
    }

    public class TalledexCommission
    {
        public string value { get; set; }
    }

    /// <summary>
    /// Login reply; the first commission is the user's rebate added to the platform's bonus.
    /// </summary>
    public class TalledexLoginResult
    {
        public List<TalledexCommission> commissions { get; set; }
    }

    public class FdUser
    {
        public List<TalledexCommission> commissions { get; set; }
    }

    public class TalledexBonusRange
    {
        public decimal max { get; set; }
    }

    public class TalledexBonus
    {
        public TalledexBonusRange bonus { get; set; }
    }

    public class PlatformResponse
    {
        public TalledexBonusRange bonus { get; set; }
    }

    /// <summary>
    /// One play with its prize levels; a level wins with probability numerator / denominator.
    /// </summary>
    public class TalledexOdds
    {
        public string id { get; set; }
        public Dictionary<string, TalledexAward> awards { get; set; }
    }

    public class TalledexAward
    {
        public string deltaBonus { get; set; }
        public string denominator { get; set; }
        public string numerator { get; set; }
    }

    public class FdCgLoginResponse
    {
        public string url { get; set; }
    }

    public class TalledexPrint
    {
        public string id { get; set; }
    }

    /// <summary>
    /// Bet reply: print.id is the ticket of a taken bet; type, code and message tell a refusal.
    /// </summary>
    public class TalledexBetResult
    {
        public string type { get; set; }
        public string code { get; set; }
        public string message { get; set; }
        public TalledexPrint print { get; set; }
    }
}

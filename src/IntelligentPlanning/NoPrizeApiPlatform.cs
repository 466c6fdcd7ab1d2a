/*
 * Turns IsPrizeFromApi off for the balance-platform base. It looks up game IDs only in the
 * configured mapping and yields null when a lottery type has no entry.
 */
namespace IntelligentPlanning
{
    public class NoPrizeApiPlatform : AccountBalancePlatformBase
    {
        protected override bool IsPrizeFromApi
        {
            get { return false; }
        }

        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string text;
            AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out text);
            return text;
        }
    }
}

/*
 * Provides AppKeyPlatformBase with a constant app key and looks up game IDs purely in
 * LotteryPlatformMapping by enum name, returning null for unmapped lottery types.
 */
namespace IntelligentPlanning
{
    public class MappingLookupPlatformB : AppKeyPlatformBase
    {
        protected override string App_Key
        {
            get
            {
                return "YOUR_MAPPING_B_APP_KEY";
            }
        }

        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string result;
            AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out result);
            return result;
        }
    }
}

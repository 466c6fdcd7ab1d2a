/*
 * Reads the account balance for one platform and resolves its game IDs from configuration.
 * GetAccountsMem posts to the balance URL supplied by the base class and deserializes the reply in
 * the shared Dzyl response shape. It then writes data.money into the shared
 * AppState.AccountData.BankBalance. GetBetsLotteryID consults only the configured mapping.
 */
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    public class BankBalancePlatform : AccountBalancePlatformBase
    {
        protected override bool IsPrizeFromApi
        {
            get { return true; }
        }

        protected override bool IsDoRefreshToken
        {
            get { return false; }
        }

        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                string line = this.GetAccountsMemLine(pType);
                string referer = this.GetIndexLine();
                string responseText = "";
                // The POST has an empty body and uses the index page as referer. Any failure here,
                // in deserialization or from a reply without data is swallowed below, so
                // BankBalance keeps its previous value.
                HttpHelper.GetJsonResponse(ref responseText, line, "POST", "", referer, AppState.DefaultTimeout, "UTF-8", true, "", false);
                XbylMoneyResponse xbylMoneyResponse = JsonConvert.DeserializeObject<XbylMoneyResponse>(responseText);
                AppState.AccountData.BankBalance = xbylMoneyResponse.data.money;
            }
            catch 
            {
            }
        }

        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string result;
            // The mapping is keyed by the enum name, and an unmapped type returns null.
            AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out result);
            return result;
        }
    }
    public class XbylMoneyResponse : DzylResponse<DzylMoney>
    {
    }
}

/*
 * Resolves the platform's lottery ID for a lottery type, preferring an entry from the account
 * configuration and falling back to a built-in table, and supplies a fixed app key to
 * AppKeyPlatformBase. The configured mapping is consulted on every call, so editing it changes IDs
 * without touching this table.
 */
namespace IntelligentPlanning
{
    public class MappedLotteryPlatform : AppKeyPlatformBase
    {
        /// <summary>
        /// Fixed key returned to the base class; SecondMappedLotteryPlatform differs from this
        /// class only in this value.
        /// </summary>
        protected override string App_Key
        {
            get { return "YOUR_APP_KEY"; }
        }

        /// <summary>
        /// Returns the ID as a string; for example TXFFC yields "190" unless the configuration maps
        /// "TXFFC" to another ID, which then wins.
        /// </summary>
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string LotteryID;
            // The lookup key is the enum member name from ToString, so configuration keys must
            // match that spelling exactly; a hit returns at once and skips the switch.
            if (AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out LotteryID)) return LotteryID;
            // IDs are not in enum order, e.g. VR1FC is 288 but VR5FC is 287, so each case must be
            // read on its own.
            switch (pType)
            {
                case ConfigurationStatus.LotteryType.TXFFC: LotteryID = "190"; break;
                case ConfigurationStatus.LotteryType.TX5FC: LotteryID = "191"; break;
                case ConfigurationStatus.LotteryType.TXTFC: LotteryID = "192"; break;
                case ConfigurationStatus.LotteryType.LFDJSSC: LotteryID = "227"; break;
                case ConfigurationStatus.LotteryType.MD2FC: LotteryID = "228"; break;
                case ConfigurationStatus.LotteryType.TWSSC: LotteryID = "235"; break;
                case ConfigurationStatus.LotteryType.QQFFC: LotteryID = "218"; break;
                case ConfigurationStatus.LotteryType.HN5FC: LotteryID = "271"; break;
                case ConfigurationStatus.LotteryType.SUNDGGFFC: LotteryID = "251"; break;
                case ConfigurationStatus.LotteryType.SUNDSGFFC: LotteryID = "250"; break;
                case ConfigurationStatus.LotteryType.XYFTPK10: LotteryID = "169"; break;
                case ConfigurationStatus.LotteryType.SUND5FPK10: LotteryID = "232"; break;
                case ConfigurationStatus.LotteryType.SUNDCA5: LotteryID = "312"; break;
                case ConfigurationStatus.LotteryType.SUNDMLT5: LotteryID = "314"; break;
                case ConfigurationStatus.LotteryType.SUNDUS4: LotteryID = "306"; break;
                case ConfigurationStatus.LotteryType.SUNDSL5: LotteryID = "307"; break;
                case ConfigurationStatus.LotteryType.SUNDGR5: LotteryID = "308"; break;
                case ConfigurationStatus.LotteryType.SUNDMXG: LotteryID = "309"; break;
                case ConfigurationStatus.LotteryType.SUNDKT4: LotteryID = "310"; break;
                case ConfigurationStatus.LotteryType.BALFC: LotteryID = "343"; break;
                case ConfigurationStatus.LotteryType.HBLFC: LotteryID = "345"; break;
                case ConfigurationStatus.LotteryType.BA5FC: LotteryID = "344"; break;
                case ConfigurationStatus.LotteryType.HB5FC: LotteryID = "346"; break;
                case ConfigurationStatus.LotteryType.BAETHLFC: LotteryID = "347"; break;
                case ConfigurationStatus.LotteryType.BABTCLFC: LotteryID = "349"; break;
                case ConfigurationStatus.LotteryType.BAETH5FC: LotteryID = "348"; break;
                case ConfigurationStatus.LotteryType.BABTC5FC: LotteryID = "350"; break;
                case ConfigurationStatus.LotteryType.VR1FC: LotteryID = "288"; break;
                case ConfigurationStatus.LotteryType.VR5FC: LotteryID = "287"; break;
                case ConfigurationStatus.LotteryType.VR1F3D: LotteryID = "289"; break;
                case ConfigurationStatus.LotteryType.VR5F3D: LotteryID = "293"; break;
                case ConfigurationStatus.LotteryType.VR1F11X5: LotteryID = "291"; break;
                case ConfigurationStatus.LotteryType.VR5F11X5: LotteryID = "295"; break;
                case ConfigurationStatus.LotteryType.VR1FPK10: LotteryID = "292"; break;
                case ConfigurationStatus.LotteryType.VR5FPK10: LotteryID = "296"; break;
            }
            // A type with no configured entry and no case here returns whatever TryGetValue left
            // in LotteryID on a miss, null for a standard Dictionary.
            return LotteryID;
        }
    } 
}

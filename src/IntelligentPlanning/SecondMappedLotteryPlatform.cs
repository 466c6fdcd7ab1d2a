/*
 * Maps lottery types to platform lottery IDs, letting the account configuration's mapping override
 * a built-in table, and gives AppKeyPlatformBase its own fixed app key. Apart from that key it
 * repeats MappedLotteryPlatform entry for entry, so a change to one table does not reach the
 * other.
 */
namespace IntelligentPlanning
{
    public class SecondMappedLotteryPlatform : AppKeyPlatformBase
    {
        /// <summary>
        /// The one value that differs from MappedLotteryPlatform; everything else is the same.
        /// </summary>
        protected override string App_Key
        {
            get { return "YOUR_SECOND_APP_KEY"; }
        }

        /// <summary>
        /// Looks in configuration first, then the switch; e.g. BALFC gives "343" with no configured
        /// override, or the configured string if one exists under "BALFC".
        /// </summary>
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string LotteryID;
            // Keys are enum names as ToString prints them, so a config entry spelled differently
            // is ignored and the switch decides.
            if (AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out LotteryID)) return LotteryID;
            // Numbers are assigned per case, not in sequence: HBLFC is 345 while BA5FC is 344, so
            // adding a type means adding its own case.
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
            // Unlisted, unconfigured types reach this return with the value TryGetValue set on the
            // miss, which is null for a standard Dictionary; no exception is raised here.
            return LotteryID;
        }
    } 
}

/*
 * Maps lottery types to this app-key platform's game IDs. The configured LotteryPlatformMapping,
 * keyed by enum name, takes precedence. The built-in table of fixed IDs is used only when the
 * mapping has no entry, and a type found in neither yields null. The app key handed to the base
 * class is a constant.
 */
namespace IntelligentPlanning
{
    public class FixedIdPlatform : AppKeyPlatformBase
    {
        /// <summary>
        /// Every instance hands the same constant key to AppKeyPlatformBase.
        /// </summary>
        protected override string App_Key
        {
            get
            {
                return "YOUR_FIXEDID_APP_KEY";
            }
        }

        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string text;
            // A configured entry overrides the table below, so an ID can change without editing
            // code. For example, mapping TXFFC in configuration returns that value and the switch
            // is never reached.
            if (AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out text))
            {
                return text;
            }
            // This is the fallback table. TryGetValue has already set text to null on a miss, and
            // there is no default case, so an unlisted type returns null and callers that parse
            // the ID must handle that.
            switch (pType)
            {
                // IDs are returned as strings exactly as listed. For example, TXFFC with no
                // configured entry returns "190".
                case ConfigurationStatus.LotteryType.TXFFC:
                    text = "190";
                    break;
                case ConfigurationStatus.LotteryType.TX5FC:
                    text = "191";
                    break;
                case ConfigurationStatus.LotteryType.TXTFC:
                    text = "192";
                    break;
                case ConfigurationStatus.LotteryType.LFDJSSC:
                    text = "227";
                    break;
                case ConfigurationStatus.LotteryType.MD2FC:
                    text = "228";
                    break;
                case ConfigurationStatus.LotteryType.TWSSC:
                    text = "235";
                    break;
                case ConfigurationStatus.LotteryType.QQFFC:
                    text = "218";
                    break;
                case ConfigurationStatus.LotteryType.HN5FC:
                    text = "271";
                    break;
                case ConfigurationStatus.LotteryType.SUNDGGFFC:
                    text = "251";
                    break;
                case ConfigurationStatus.LotteryType.SUNDSGFFC:
                    text = "250";
                    break;
                case ConfigurationStatus.LotteryType.XYFTPK10:
                    text = "169";
                    break;
                case ConfigurationStatus.LotteryType.SUND5FPK10:
                    text = "232";
                    break;
                case ConfigurationStatus.LotteryType.SUNDCA5:
                    text = "312";
                    break;
                case ConfigurationStatus.LotteryType.SUNDMLT5:
                    text = "314";
                    break;
                case ConfigurationStatus.LotteryType.SUNDUS4:
                    text = "306";
                    break;
                case ConfigurationStatus.LotteryType.SUNDSL5:
                    text = "307";
                    break;
                case ConfigurationStatus.LotteryType.SUNDGR5:
                    text = "308";
                    break;
                case ConfigurationStatus.LotteryType.SUNDMXG:
                    text = "309";
                    break;
                case ConfigurationStatus.LotteryType.SUNDKT4:
                    text = "310";
                    break;
                // IDs in this block do not follow case order (HBLFC is 345 while BA5FC is 344), so
                // each pairing must be checked on its own when editing.
                case ConfigurationStatus.LotteryType.BALFC:
                    text = "343";
                    break;
                case ConfigurationStatus.LotteryType.HBLFC:
                    text = "345";
                    break;
                case ConfigurationStatus.LotteryType.BA5FC:
                    text = "344";
                    break;
                case ConfigurationStatus.LotteryType.HB5FC:
                    text = "346";
                    break;
                case ConfigurationStatus.LotteryType.BAETHLFC:
                    text = "347";
                    break;
                case ConfigurationStatus.LotteryType.BABTCLFC:
                    text = "349";
                    break;
                case ConfigurationStatus.LotteryType.BAETH5FC:
                    text = "348";
                    break;
                case ConfigurationStatus.LotteryType.BABTC5FC:
                    text = "350";
                    break;
                // Neighbouring VR types are not consecutive either: VR1F3D is 289 while VR5F3D is
                // 293.
                case ConfigurationStatus.LotteryType.VR1FC:
                    text = "288";
                    break;
                case ConfigurationStatus.LotteryType.VR5FC:
                    text = "287";
                    break;
                case ConfigurationStatus.LotteryType.VR1F3D:
                    text = "289";
                    break;
                case ConfigurationStatus.LotteryType.VR5F3D:
                    text = "293";
                    break;
                case ConfigurationStatus.LotteryType.VR1F11X5:
                    text = "291";
                    break;
                case ConfigurationStatus.LotteryType.VR5F11X5:
                    text = "295";
                    break;
                case ConfigurationStatus.LotteryType.VR1FPK10:
                    text = "292";
                    break;
                case ConfigurationStatus.LotteryType.VR5FPK10:
                    text = "296";
                    break;
                // The last group uses much lower IDs, and any type after it in the enum falls
                // through to null.
                case ConfigurationStatus.LotteryType.SHYLFFC:
                    text = "20";
                    break;
                case ConfigurationStatus.LotteryType.SHYL3FC:
                    text = "22";
                    break;
                case ConfigurationStatus.LotteryType.SHYL3FPK10:
                    text = "149";
                    break;
                case ConfigurationStatus.LotteryType.SHYLFF11X5:
                    text = "25";
                    break;
                case ConfigurationStatus.LotteryType.SHYL5F11X5:
                    text = "28";
                    break;
            }
            return text;
        }
    }
}

/*
 * Declares the enumerations that the nested settings classes of ConfigurationStatus store and
 * compare: lottery, app and group identifiers, number-picking methods, change rules, units and
 * time modes. FNBase saves enum fields by member name through Convert.ToString and reads them back
 * with Enum.Parse, so stored settings survive a reordering but not a renamed or removed member.
 * Values run from 0 in declaration order.
 */
namespace IntelligentPlanning
{
    public partial class ConfigurationStatus
    {
        /// <summary> 彩种（名称即数据：与服务器彩种ID、平台映射键相同） </summary>
        public enum LotteryType
        {
            /// <summary>
            /// Inserting a member shifts the numeric value of every later member, while the names
            /// themselves stay fixed as the text they are matched by.
            /// </summary>
            A65FC, BA11X5, BA5FC, BA5FPK10, BABTC5FC, BABTCLFC, BABTLINE1FC, BABTLINE5FC,
            BAETH5FC, BAETHLFC, BAETHLINE1FC, BAETHLINE5FC, BAL1F3D, BAL1FC, BAL3F11X5, BAL3F3D,
            BAL5F11X5, BAL5F3D, BALFC, BAPK10, BJSSC, CQSSC, ETHL11X5, ETHL1FC,
            ETHL3F11X5, ETHL3F3D, ETHL3FC, ETHL5F11X5, ETHL5F3D, ETHL5FC, ETHLFF3D, ETHLHFC, ETHLHFPK10,
            GD11X5, GDYL3F11X5, GDYL3FC, GDYLFF11X5, GDYLFFC, GDYLPK10, GDYLZSFFC, HB5FC,
            HBLFC, HEB11X5, HLJ11X5, HN5FC, JNDSSC, JS11X5, JX11X5, LFDJSSC,
            LFHGSSC, LN11X5, Lottery145, MD2FC, NEWETHLFFC, PK10, QQFFC, SD11X5,
            SH11X5, SHYL3FC, SHYL3FPK10, SHYL5F11X5, SHYLFF11X5, SHYLFFC, SUND5FPK10, SUNDAZ3,
            SUNDCA5, SUNDGGFFC, SUNDGR5, SUNDHN5FC, SUNDKT4, SUNDMLT5, SUNDMXG, SUNDSGFFC,
            SUNDSL5, SUNDUS4, TJSSC, TRX11X5, TRX1F3D, TRX3F11X5, TRX3F3D, TRX5F11X5,
            TRX5F3D, TRXHF3D, TRXPK10, TWSSC, TX5FC, TXFFC, TXTFC, V6HASH3FC,
            V6HASH5FC, V6HASHFFC, V6HASHHFC, V6TRX3FC, V6TRX5FC, V6TRXFFC, V6TRXHFC, V8BAL3FC,
            V8BAL5FC, V8ETHL5FPK10, VR1F11X5, VR1F3D, VR1FC, VR1FPK10, VR3FC, VR5F11X5,
            VR5F3D, VR5FC, VR5FPK10, VRPK10, VRSSC, VRSXFFC, XJ11X5, XJSSC,
            XYFTPK10, YNSSC
        }

        /// <summary>
        /// Each member name stands as it is; like LotteryType, values follow declaration order.
        /// </summary>
        public enum AppType
        {
            ALGJGJ, BHGJ, BHYLGJ, BKCGJ, BLGJ, BLMGJ, BMGJ, BMYXGJ,
            BNGJ, BWTGJ, BYYLGJ, CAIHGJ, CAITTGJ, CBLGJ, CHYLGJ, CLYLGJ,
            CSCGJ, CTXGJ, CXCPGJ, CXGGJ, CYYLGJ, DAZGJ, DF2GJ, DPCGJ,
            DQGJ, DYGJ, EHZGJ, FCGJ, FEICGJ, FHYLGJ, FLCGJ, FNYXGJ,
            FXYLGJ, GJUEGJ, GJYLGJ, GNYLGJ, HANYGJ, HCAIGJ, HCYLGJ, HCZXGJ,
            HDYLGJ, HENDGJ, HENRGJ, HHYLGJ, HKCGJ, HMEIGJ, HMIGJ, HONDGJ,
            HRCP, HTXGJ, HUIY2GJ, HYUNGJ, HZGJ, JBPGJ, JCLM3, JCXGJ,
            JCZXGJ, JDGJ, JDYLGJ, JINDGJ, JLGJ, JXINGJ, KXYLGJ, KYYLGJ,
            LDYLGJ, LHLM, LINDGJ, LMHGJ, LYSGJ, LYYLGJ, MCGJ, MDLM,
            MJYLGJ, MSYLGJ, MTYLGJ, MZCGJ, NBGJ, NHMEIGJ, NRLM, OEGJ,
            OpenData, QFGJ, QFZXGJ, QJCGJ, QQGJ, QQTGJ, RDYLGJ, SIJIGJ,
            SLTHGJ, SSHCGJ, SYAOGJ, SYYLGJ, TAGJ, TAIYGJ, TIYUGJ, TTYGJ,
            TYGJ, UT8GJ, VBYLGJ, WCGJ, WFYLGJ, WHCGJ, XDBGJ, XGANGJ,
            XGLLGJ, XHHCGJ, XINCGJ, XQYLGJ, XTYLGJ, XWYLGJ, YBGJ, YDGJ,
            YFENG, YGYLGJ, YHGJ, YHSGGJ, YRYLGJ, YSENGJ, ZBEIGJ, ZBYLGJ,
            ZDZXGJ, ZLJGJ, ZXGJ, ZYLGJ, ZZJT
        }

        public enum LotteryGroup
        {
            /// <summary>
            /// SSC is 0 and TailSingleDouble is 12; nothing in FNBase reads this enum.
            /// </summary>
            SSC,
            FC3D,
            GP3D,
            GP11X5,
            GPPK10,
            PK6,
            UpDown,
            Lucky28,
            LuckyHash,
            LuckyDragonTiger,
            SumSingleDouble,
            TailBigSmall,
            TailSingleDouble
        }

        /// <summary> 出号方式（顺序同方案类型下拉框） </summary>
        public enum SchemeCHType
        {
            /// <summary>
            /// FNBase.CreateFN chooses the settings class for each member; a member without a case
            /// there gets a plain FNBase.
            /// </summary>
            DMLH,
            GJDMLH,
            GJKMTM,
            LRWCH,
            WJJH,
            SJCH,
            YLCH,
            ZJCH,
            ZGCH,
            KMTM,
            GDQM,
            LHKMTM,
            CJKMTM,
            ZHFNCH,
            ZHFNLT,
            NZJH
        }

        public enum BetsType
        {
            /// <summary>
            /// const_3 and const_4 carry no other meaning in the code shown here.
            /// </summary>
            FNBets,
            SendBets,
            FollowBets,
            const_3,
            const_4
        }

        public enum BDWStates
        {
            /// <summary>
            /// Member names are the Chinese words themselves, so saved settings hold those
            /// characters.
            /// </summary>
            顺投,
            反投,
            停投
        }

        public enum SCTimesType
        {
            /// <summary>
            /// FNBase.BTType holds one of these values.
            /// </summary>
            Plan,
            FN
        }

        /// <summary> 单位（顺序同单位下拉框：圆、角、分、厘） </summary>
        public enum SCUnitType
        {
            /// <summary>
            /// The first member is 0 and Li is 3, matching the list positions given in the summary.
            /// </summary>
            Feng,
            Jiao,
            Fen,
            Li
        }

        /// <summary> 追号类型（最近开出、固定号码） </summary>
        public enum ZGCHType
        {
            /// <summary>
            /// Plain two-way choice with values 0 and 1.
            /// </summary>
            Last,
            Fixed
        }

        /// <summary> 翻倍方式（挂翻倍、中翻倍） </summary>
        public enum FBType
        {
            /// <summary>
            /// FNBase.FBInfo stores this value.
            /// </summary>
            BZFB,
            ZFB
        }

        /// <summary> 换号规则（顺序同换号规则下拉框） </summary>
        public enum SchemeMode
        {
            /// <summary>
            /// FNBase.IsChange has a case for each of AfterLose through Never. EveryTime, QQG and
            /// any later addition fall to its default, which changes codes every new period. The N
            /// rules use ModeExpect as N.
            /// </summary>
            EveryTime,
            AfterLose,
            AfterWin,
            LoseN,
            WinN,
            TotalLoseN,
            TotalWinN,
            WinOrLoseN,
            LoseOrWinN,
            Never,
            QQG
        }

        /// <summary> 监控方式（一直监控、仅开始监控） </summary>
        public enum JKMode
        {
            /// <summary>
            /// In FNBase.CheckJK, OnlyStart skips the pattern test while the group's Started flag
            /// is set. Always tests the pattern every period.
            /// </summary>
            Always,
            OnlyStart
        }

        /// <summary> 停止方式（立即停止投注、本轮结束后停止） </summary>
        public enum StopBetsType
        {
            /// <summary>
            /// FNBase exposes the chosen value through GetEndType.
            /// </summary>
            StopBets,
            AddFN
        }

        /// <summary> 投注时间类型（不限、固定范围、倒计时） </summary>
        public enum TimeType
        {
            /// <summary>
            /// GDBJ enables FWBeginTime and FWEndTime, DJS enables DJSEndTime, and None makes all
            /// three getters return empty strings.
            /// </summary>
            None,
            GDBJ,
            DJS
        }

        public enum BetsYKZS
        {
            /// <summary>
            /// Single member, so its value is always 0.
            /// </summary>
            AppGain
        }

        public enum CombinaType
        {
            /// <summary>
            /// FNBase passes ZX with count 1 to HelperUtils.GetCombinaCodes for single codes, and
            /// HZ for sum plays.
            /// </summary>
            ZX,
            ZuX,
            Zu3,
            ZuHH,
            HZ
        }
    }
}

/*
 * Plain data holders for one account's settings and for entries in a list of extra applications.
 * Each SCAccountData carries its own AppConfiguration and dictionaries, created with the object.
 * MoreAppEntry wraps one MoreAppData and compares entries by name only.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public partial class ConfigurationStatus
    {
        /// <summary> 账号信息 </summary>
        public class SCAccountData
        {
            public string ID = "";
            public string PW = "";
            public string PTID = "";
            public string AppName = "";
            public string SendUserID = "";
            public bool IsDL;
            public double BankBalance;
            public AppConfiguration Configuration = new AppConfiguration();
            public Dictionary<string, Scheme> SchemeDic = new Dictionary<string, Scheme>();
            public Dictionary<string, string> Dictionary_0 = new Dictionary<string, string>();
            public Dictionary<string, string> CJEncryptFollowDic = new Dictionary<string, string>();
        }

        /// <summary> 更多软件 </summary>
        public class MoreAppData
        {
            public string Name = "";
            public string File = "";
            public string Remark = "";
        }

        public class MoreAppEntry
        {
            public MoreAppData moreAppData;

            public bool HasSameName(MoreAppData d)
            {
                // Matches on Name alone with an ordinal, case-sensitive comparison, so "App" and
                // "app" differ. It throws NullReferenceException if d or moreAppData is null.
                return d.Name == moreAppData.Name;
            }
        }
    }
}

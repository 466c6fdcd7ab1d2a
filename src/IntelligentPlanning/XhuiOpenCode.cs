/*
 * Groups a server time string, the current issue and a list of past issues.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class XhuiOpenCode
    {
        public string DateTimeNow { get; set; }

        public CurrentIssue CurrentIssue { get; set; }

        public List<OldIssue> OldIssues { get; set; }
    }
}

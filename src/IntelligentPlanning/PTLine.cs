/*
 * Plain record of a platform line: an ID, a name and a list of strings.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    /// <summary> 平台线路 </summary>
    public class PTLine
    {
        public string ID = "";

        public string Name = "";

        public List<string> LineList = new List<string>();
    }
}

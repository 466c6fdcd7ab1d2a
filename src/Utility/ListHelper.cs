/*
 * Builds the decimal strings from start to end inclusive: 3 and 5 give "3", "4", "5", and a start
 * above end gives an empty list.
 */
using System.Collections.Generic;

namespace Utility
{
    public class ListHelper
    {
        public static List<string> GenSequenceList(int start, int end)
        {
            List<string> results= new List<string>();
            for (int i = start; i <= end; i++)
            {
                results.Add(i.ToString());
            }

            return results;
        }
    }
}

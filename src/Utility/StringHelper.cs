/*
 * Returns the input's characters reordered by culture-aware string comparison, one character at a
 * time; for example "cab" becomes "abc".
 */
using System.Collections.Generic;
using System.Linq;

namespace Utility
{
    public class StringHelper
    {
        public static string SortString(string input)
        {
            List<char> chars = input.ToList();
            var orderedList = chars.Select(t => t.ToString()).OrderBy(t => t);
            return string.Join("", orderedList.ToArray());
        }
    }
}

/*
 * Swaps in a fixed key whenever the URL contains "demo", matching case-sensitively.
 */
namespace IntelligentPlanning
{
    public class ReplaceDemoKeyProvider : BettingPlatform
    {
        public override string GetKey(string pUrl, string key)
        {
            if (pUrl.Contains("demo")) key = "YOUR_DEMO_KEY";
            return key;
        }
    } 
}

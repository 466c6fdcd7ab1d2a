/*
 * Returns a fixed key for URLs containing "demo"; otherwise passes the given key through.
 */
namespace IntelligentPlanning
{
    public class ReturnDemoKeyProvider : BettingPlatform
    {
        public override string GetKey(string pUrl, string key)
        {
            if (pUrl.Contains("demo")) return "YOUR_DEMO_KEY";
            return key;
        }
    } 
}

/*
 * Returns a key chosen from the URL: a case-sensitive match on "yxtest1" selects the test key, and
 * any other URL gets the normal key. pUrl must not be null.
 */
namespace IntelligentPlanning
{
    public class TestAwareKeyPlatform : KeyLookupPlatformBase
    {
        public override string GetKey(string pUrl)
        {
            string text = "YOUR_PLATFORM_KEY";
            if (pUrl.Contains("yxtest1"))
            {
                text = "YOUR_TEST_PLATFORM_KEY";
            }
            return text;
        }
    }
}

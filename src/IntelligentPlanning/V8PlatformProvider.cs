/*
 * Inherits LotteryV6Platform unchanged apart from reporting "v8gj" as its AutoType.
 */
namespace IntelligentPlanning
{
    public class V8PlatformProvider : LotteryV6Platform
    {
        public override string AutoType
        {
            get { return "v8gj"; }
        }
    }
}

/*
 * Supplies a constant key to BettingPlatform; all other behaviour is inherited.
 */
namespace IntelligentPlanning
{
    public class HuiPlatform : BettingPlatform
    {
        protected override string Key
        {
            get
            {
                return "YOUR_HUI_PLATFORM_KEY";
            }
        }
    }
}

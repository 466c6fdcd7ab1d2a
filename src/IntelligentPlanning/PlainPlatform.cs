/*
 * Uses LotteryBettingPlatform unchanged, adding no members or overrides.
 */
namespace IntelligentPlanning
{
    public class PlainPlatform : LotteryBettingPlatform
    {
    }
}

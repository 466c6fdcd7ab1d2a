using IntelligentPlanning;

namespace IntelligentPlanning
{
    public class PlainPlatform : LotteryBettingPlatform
    {
    }
}

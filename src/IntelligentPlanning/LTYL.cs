namespace IntelligentPlanning
{
    public class LTYL : LotteryPlatform2
    {
    }
}

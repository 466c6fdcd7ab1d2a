/*
 * Subclass of SettlementBetPlatform that adds nothing, so it behaves as its base.
 */
namespace IntelligentPlanning
{
    public class DefaultSettlementBetPlatform : SettlementBetPlatform
    {

    }
}

/*
 * Reward kinds, numbered implicitly from Gold as 0 to Gp as 5.
 */
namespace rot.sea.pvp
{
    public enum RewardType
    {
        Gold,
        Clover,
        RandomCoupon,
        Gems,
        RaidTicket,
        Gp
    }
}

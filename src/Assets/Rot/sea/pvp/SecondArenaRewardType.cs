/*
 * Arena reward kinds: SEASONAL is 0 and INITIAL is 1.
 */
namespace rot.sea.pvp
{


    public enum SecondArenaRewardType
    {
        SEASONAL,
        INITIAL
    }
}

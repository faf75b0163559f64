/*
 * Holds level-up gift ids received and claimed, with no logic.
 */
namespace rot.net
{
    public class LevelUpGiftData
    {
        public int[] receivedGifts;
        public int[] claimedGifts;

        public LevelUpGiftData()
        {
        }
    }
}

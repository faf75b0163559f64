/*
 * Plain data holder for an opponent's id, avatar, name, diamond amount and coin amount.
 */
namespace rot.net.model
{
    public class OpponentRewardInitial
    {
        public string id;
        public string avatar;
        public string name;
        public int diamond;
        public int coin;

        public OpponentRewardInitial()
        {
        }
    }
}

using System.Collections.Generic;

namespace rot.net
{
    // An arena opponent as the server sends it (find opponents, leaderboards): who, where it ranks, and its team.
    public class OpponentData
    {
        public string id;
        public string fullName;
        public string avatar;
        public int level;
        public int rank;
        public int winCount;
        public int secondArenaPoint;
        public Formation formation;
        public List<OpponentHero> heroes = new List<OpponentHero>();
    }

    public class OpponentHero
    {
        public int configId;
        public int level;
        public int upgradeLevel;
        public int posInTeam;
        public OpponentEquiment[] equipments;
    }

    public class OpponentEquiment
    {
        public EquipmentConfigId configId;
        public int enhanceLevel;
    }
}

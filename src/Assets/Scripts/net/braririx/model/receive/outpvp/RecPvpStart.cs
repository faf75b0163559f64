/*
 * Data holder for a PvP battle-start reply: battle id, currentKey value and random seed.
 */
namespace rot.net.model.receive
{
    public class RecPvpStart
    {
        public string battleId;
        public int currentKey;
        public int seed;
    }
}

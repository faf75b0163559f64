/*
 * Data holder for a tower battle-start reply: battle id, current key data and random seed.
 */
using rot.net;

public class RecTowerStart : BaseRecModel
{
    public string battleId;
    public KeyData currentKey;
    public int seed;
}

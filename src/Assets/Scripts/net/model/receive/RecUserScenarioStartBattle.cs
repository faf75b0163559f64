/*
 * Data holder for a scenario battle-start reply: items to be dropped, battle id, gold buff time
 * left as text, seed and mystic chest rewards.
 */
using System.Collections.Generic;

public class RecUserScenarioStartBattle : BaseRecModel
{
    public List<string> toBeDroppedItems;
    public string battleId;
    public string buffGoldEventTimeLeft;
    public int seed;
    public rot.net.model.ItemInfo[] scenarioMysticChestRewards;
}

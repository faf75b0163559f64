/*
 * Defines filter predicates over collection items. Each class implements IGetCollectDataRule with
 * IsSuitableConditions, which says whether one ICollectData item fits, using any criteria fixed in
 * its constructor. Equipment, scroll and hero rules read the item's concrete type and player state
 * such as team membership from UserTeam. Rules that cast with as and dereference at once need the
 * matching item type, while the gem, shard, scroll-quantity and hero rules return false for any
 * other type.
 */
using System.Collections.Generic;
using LitJson2;
using drataTo.Utils.Core;
using rot.config;

public class DailyBossGetHeroRule : IGetCollectDataRule
{
    public DailyBossGetHeroRule()
    {

    }
    /// <summary>
    /// Accepts every item; the default rule below does the same.
    /// </summary>
    public bool IsSuitableConditions(ICollectData collectData)
    {
        return true;
    }
}
public class DefaultGetCollectDataRule : IGetCollectDataRule
{
    public DefaultGetCollectDataRule()
    {
        
    }
    public bool IsSuitableConditions(ICollectData collectData)
    {
        return true;
    }
}
public class GetAllEquipmentWithOutUse : IGetCollectDataRule
{
    public GetAllEquipmentWithOutUse() { }

    public bool IsSuitableConditions(ICollectData collectData)
    {
        // Needs an EquipmentCollectData and passes items whose GetCurrentHeroUse returns -1.
        return (collectData as EquipmentCollectData).GetCurrentHeroUse() == -1;
    }
}
public class GetCombineScrollWithStarRule : DefaultGetScrollCollectDataRule
{
    public int star;
    public GetCombineScrollWithStarRule(int star)
    {
        this.star = star;
    }
    /// <summary>
    /// Needs a CombineScrollCollectData, since GetScrollInfo is read first. The type test, a
    /// non-empty result list for star and a quantity above 0 must then all hold.
    /// </summary>
    public override bool IsSuitableConditions(ICollectData collectData)
    {
        CombineScrollInfo info = (collectData as CombineScrollCollectData).GetScrollInfo();
        return base.IsSuitableConditions(collectData) && info.GetResultId(star).Count > 0 && (collectData as CombineScrollCollectData).quantity > 0;
    }
}
public class GetEquipmentCollectDataRule : IGetCollectDataRule
{
    private EquipmentType type;

    public GetEquipmentCollectDataRule(EquipmentType type)
    {
        this.type = type;
    }

    /// <summary>
    /// Passes an item only when GetCurrentHeroUse returns -1 and EquipmentTools.IsSameType accepts
    /// its config type against the one given.
    /// </summary>
    public bool IsSuitableConditions(ICollectData collectData)
    {
        EquipmentData eData = (collectData as EquipmentCollectData).GetEquipmentData();
        bool dress = (collectData as EquipmentCollectData).GetCurrentHeroUse() == -1;
        bool sameType = EquipmentTools.IsSameType(eData.GetConfigId().type, type);
        return dress && sameType;
    }
}

public class GetEquipmentEnhanceRule : IGetCollectDataRule
{
    private EquipmentType type;
    private int excepId;

    public GetEquipmentEnhanceRule(EquipmentType type, int exceptID)
    {
        this.type = type;
        excepId = exceptID;
    }
    /// <summary>
    /// Unlike the rule above, compares equipment type by plain equality, and also rejects the one
    /// item whose collectID equals exceptID.
    /// </summary>
    public bool IsSuitableConditions(ICollectData collectData)
    {
        EquipmentData eData = (collectData as EquipmentCollectData).GetEquipmentData();
        bool dress = (collectData as EquipmentCollectData).GetCurrentHeroUse() == -1;
        return dress && eData.GetEquipmentType() == type && collectData.collectID != excepId;
    }
}
public class GetEquipmentMaterialRule : IGetCollectDataRule
{
    public GetEquipmentMaterialRule() { }

    /// <summary>
    /// Grade must be below 6, so grade 5 passes and 6 fails, and GetCurrentHeroUse must return -1.
    /// </summary>
    public bool IsSuitableConditions(ICollectData collectData)
    {
        return (collectData as EquipmentCollectData).GetEquipmentData().GetGrade() < 6 && (collectData as EquipmentCollectData).GetCurrentHeroUse() == -1;
    }
}

// The combine scrolls of the inventory.
public class DefaultGetScrollCollectDataRule : IGetCollectDataRule
{
    public DefaultGetScrollCollectDataRule() { }

    public virtual bool IsSuitableConditions(ICollectData collectData)
    {
        return collectData is CombineScrollCollectData;
    }
}

// The scrolls the player holds some of.
public class GetScrollHasQuantityCollectDataRule : IGetCollectDataRule
{
    public GetScrollHasQuantityCollectDataRule() { }

    public bool IsSuitableConditions(ICollectData collectData)
    {
        CombineScrollCollectData scroll = collectData as CombineScrollCollectData;
        return scroll != null && scroll.quantity > 0;
    }
}

// The socket gems not set in an equipment, of one gem type when given.
public class GetGemCollectDataRule : IGetCollectDataRule
{
    /// <summary>
    /// -1, the value kept by the parameterless constructor, and any negative type accept gems of
    /// every type.
    /// </summary>
    private int gemType = -1;

    public GetGemCollectDataRule() { }

    public GetGemCollectDataRule(int gemType)
    {
        this.gemType = gemType;
    }

    public bool IsSuitableConditions(ICollectData collectData)
    {
        GemCollectData gem = collectData as GemCollectData;
        if (gem == null || gem.IsAddedToEquipment())
        {
            return false;
        }
        GemData data = gem.GetData();
        // With a type set, a gem with missing data or stats is rejected rather than matched.
        return gemType < 0 || (data != null && data.stats != null && (int)data.stats.type == gemType);
    }
}

// The shards of one tower of devils.
public class GetShardCollectRule : IGetCollectDataRule
{
    private int towerId;

    public GetShardCollectRule(int towerId)
    {
        this.towerId = towerId;
    }

    /// <summary>
    /// Non-shards and shards without shard info are rejected; the rest must match towerId exactly.
    /// </summary>
    public bool IsSuitableConditions(ICollectData collectData)
    {
        ShardCollectData shard = collectData as ShardCollectData;
        ShardInfo info = shard != null ? shard.GetShardInfo() : null;
        return info != null && info.towerId == towerId;
    }
}

// The heroes that stand in no team.
public class GetHeroWithOutTeam : IGetCollectDataRule
{
    public GetHeroWithOutTeam() { }

    public bool IsSuitableConditions(ICollectData collectData)
    {
        // Non-heroes fail; a hero passes when UserTeam.InTeam, given only its collect id, returns
        // false.
        return collectData is HeroCollectData && !Service.Get<UserTeam>().InTeam(collectData.collectID);
    }
}

// The heroes a cave team may take: with checkOtherCaves, none that guards another mine already.
public class GetHeroInCaveRule : IGetCollectDataRule
{
    /// <summary>
    /// The four mining teams, checked against one another.
    /// </summary>
    private static readonly Purpose[] caveTeams = { Purpose.MINING_1, Purpose.MINING_2, Purpose.MINING_3, Purpose.MINING_4 };
    private Purpose teamId;
    private bool checkOtherCaves;

    public GetHeroInCaveRule(Purpose teamId, bool checkOtherCaves)
    {
        this.teamId = teamId;
        this.checkOtherCaves = checkOtherCaves;
    }

    /// <summary>
    /// Without checkOtherCaves every hero passes. With it, a hero in any mining team other than
    /// teamId fails, while one already in teamId passes and so stays selectable.
    /// </summary>
    public bool IsSuitableConditions(ICollectData collectData)
    {
        if (!(collectData is HeroCollectData))
        {
            return false;
        }
        if (!checkOtherCaves)
        {
            return true;
        }
        UserTeam userTeam = Service.Get<UserTeam>();
        for (int i = 0; i < caveTeams.Length; i++)
        {
            if (caveTeams[i] != teamId && userTeam.InTeam(caveTeams[i], collectData.collectID))
            {
                return false;
            }
        }
        return true;
    }
}

// The heroes that may feed a hero's upgrade: not the hero itself, not locked, in no team.
public class GetHeroCollectWithUpgradeRule : IGetCollectDataRule
{
    private int collectId;

    public GetHeroCollectWithUpgradeRule(int collectId)
    {
        this.collectId = collectId;
    }

    public bool IsSuitableConditions(ICollectData collectData)
    {
        HeroCollectData hero = collectData as HeroCollectData;
        // Rejects the hero with the excluded collect id, locked heroes, and heroes for which
        // UserTeam.InTeam with the collect id returns true.
        return hero != null && hero.collectID != collectId && !hero.IsLocked && !Service.Get<UserTeam>().InTeam(hero.collectID);
    }
}

// The heroes that may join a combine: none already chosen, not locked.
public class GetHeroCollectWithCombineRule : IGetCollectDataRule
{
    /// <summary>
    /// Kept by reference, so later changes the caller makes to the list change what passes; null
    /// excludes nothing.
    /// </summary>
    private List<int> chosen;

    public GetHeroCollectWithCombineRule(List<int> chosen)
    {
        this.chosen = chosen;
    }

    public bool IsSuitableConditions(ICollectData collectData)
    {
        HeroCollectData hero = collectData as HeroCollectData;
        return hero != null && !hero.IsLocked && (chosen == null || !chosen.Contains(hero.collectID));
    }
}

// The heroes that may be spent on a hero's transcend: another hero of the grade asked, not locked, in no team.
public class GetHeroWithTranscendRule : IGetCollectDataRule
{
    private int collectId;
    private int grade;

    public GetHeroWithTranscendRule(int collectId, int grade)
    {
        this.collectId = collectId;
        this.grade = grade;
    }

    public bool IsSuitableConditions(ICollectData collectData)
    {
        HeroCollectData hero = collectData as HeroCollectData;
        // Compares the grade from Utils.GetHeroGrade exactly, so heroes above or below it fail.
        return hero != null && hero.collectID != collectId && !hero.IsLocked && Utils.GetHeroGrade(hero) == grade
            && !Service.Get<UserTeam>().InTeam(hero.collectID);
    }
}

using drataTo.Utils.Core;
using UnityEngine;

public class HeroCollectData : ICollectData
{
    /// <summary>
    /// Six equipment slots; an unequipped slot holds 0 by default.
    /// </summary>
    public int[] equipmentIDs = new int[6];

    public int ID { get; set; }

    public CollectType collectType { get { return CollectType.HERO; } set { } }

    public int collectID { get; set; }

    /// <summary>
    /// enchancment exp
    /// </summary>
    public int enchantExp { get; set; }

    /// <summary>
    /// enchancment level
    /// </summary>
    public int enchantLv { get; set; }

    public int exp { get; set; }

    /// <summary>
    /// level skill active in the Hero config
    /// </summary>
    public int activeSkillLevel { get; set; }

    /// <summary>
    /// level skill primary in the Hero config
    /// </summary>
    public int primarySkillLevel { get; set; }

    /// <summary>
    /// level skill passive in the Hero config
    /// </summary>
    public int passiveSkillLevel { get; set; }

    public int lv { get; set; }

    public bool IsLocked { get; set; }

    /// <summary>
    /// Resets level, exp and enchant values, but leaves skill levels, equipment and IsLocked as
    /// they were.
    /// </summary>
    public void NewData( int Id, int grade, int collectID, int lv = 1 ) 
    {
        this.collectID = collectID;
        ID = Id;
        this.enchantExp = 0;
        this.enchantLv = 0;
        this.lv = lv;
        this.exp = 0;
    }

    public HeroData GetHeroData() {

        HeroData data = new HeroData( ID, lv, collectID );
        data.collectID = collectID;
        data.enchantExp = enchantExp;
        data.enchantLv = enchantLv;
        data.exp = exp;
        data.SetEquipments( equipmentIDs );
        // Skill levels are copied as stored, so a hero that was never given any passes on 0.
        data.ActiveSkillLevel = activeSkillLevel;
        data.PassiveSkillLevel = passiveSkillLevel;
        data.PrimarySkillLevel = primarySkillLevel;

        return data;
    }

    private int ValidateSkillLevel( int level )
    {
        if( level < 1 ) {
            level = 1;
        }
        return level;
    }
}

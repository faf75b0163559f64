/*
 * Carries what an entity template needs to build a hero or monster: position, hero data,
 * abilities, prefab and health bar type, which defaults to a small bar. MemberTemplateArgs adds a
 * team slot, default 0, which the member template reads.
 */
using UnityEngine;

public class BaseHeroTemplateArgs {

    public  Vector3 pos;
    public HeroData heroData;
    public EntityAbilities abilities;
    public rot.utils.HpBarType healthBarType;
    public GameObject prefab;

    public BaseHeroTemplateArgs(HeroData heroData,  EntityAbilities abilities,  Vector3 pos, GameObject prefab,  rot.utils.HpBarType healthBarType = rot.utils.HpBarType.SMALL)
    {
        this.pos = pos;
        this.heroData = heroData;
        this.abilities = abilities;
        this.healthBarType = healthBarType;
        this.prefab = prefab;
    }

}

public class MemberTemplateArgs : BaseHeroTemplateArgs
{
    public int teamSlot;
    public MemberTemplateArgs (HeroData heroData, EntityAbilities abilities, Vector3 pos, GameObject prefab, rot.utils.HpBarType healthBarType = rot.utils.HpBarType.SMALL, int teamSlot = 0)
    : base(heroData, abilities, pos, prefab, healthBarType)
    {
        // Only this field is set here; every other value is stored by the base constructor.
        this.teamSlot = teamSlot;
    }
}

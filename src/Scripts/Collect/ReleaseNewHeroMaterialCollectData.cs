/*
 * Holds one release-new-hero material entry for the collect system. The config and collect ids
 * come from the constructor and quantity is set later. The collect type is fixed, because its
 * setter discards any assignment.
 */
using rot.main.skill;
using rot.main.components;
using UnityEngine;
using rot.effectEditor;
using rot.data.skilldata;
using rot.main.skill.timingEvent;

public class ReleaseNewHeroMaterialCollectData : ICollectData
{
    public ReleaseNewHeroMaterialCollectData(int configId, int collectId)
    {
        this.ID = configId;
        this.collectID = collectId;
    }

    public int collectID { get; set; }

    public CollectType collectType
    {
        get
        {
            return CollectType.RELEASE_HERO_MATERIAL;
        }
        set
        {
        }
    }

    public int ID { get; set; }

    public int quantity { get; set; }
}

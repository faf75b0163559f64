/*
 * Designer-tuned values with inspector defaults, which HackToolsForEffector.Instantiate copies
 * from the GameDesignerData prefab.
 */
using UnityEngine;

public class GameDesignerData : MonoBehaviour
{
    public float NoEnemyBoostSpeed = 1.6f;
    public float DelayBetweenPlayingBehitSound = 1.0f;
    public float PlayBehitSoundChance = 0.3f;
    public float NormalSkillPlayVFXChance = 0.3f;
    public bool showAutoTargetRange = false;
    public bool setDefaultRangerShootOneProjOnThird = false;
}

/*
 * Creates a trap skill from the injected TrapData, with a lifetime taken from the latest
 * action-block start frame in its effect prefab.
 */
using UnityEngine;
using strange.extensions.command.impl;
using rot.utils;
using rot.effectEditor;
using rot.main.thenewskill;
using System.Collections.Generic;
/// <summary>
/// Trap cmd.
/// </summary>
public class TrapCmd : Command
{
    [Inject]
    public TrapData trapData {
        set;
        get;
    }

    private float duration = 1.0f;
    public override void Execute()
    {
        // caculate duration
        GameObject prefab = ObjectPool.SpawnEffect(trapData.trapDataPrefabName);
        // The pooled prefab is spawned only to read its SkillEffectData3 and is recycled at once;
        // the component's data is read after that.
        SkillEffectData3 tablar = prefab.GetComponent<SkillEffectData3>();
        ObjectPool.Recycle(prefab);
        
        List<ActionBlock> blockData = tablar.actionBlocks;
        for (int i = 0; i < blockData.Count; i++)
        {
            int last = blockData[i].startFrame;
            if (duration < last)
            {
                duration = last;
            }
        }
        // duration starts at 1, is raised to the largest startFrame, divided by 30 and given 0.1
        // more: start frames of 10 and 45 give 45 / 30 + 0.1 = 1.6.
        duration = duration / 30f + 0.1f;
        new TrapSkill(trapData.absolutePosCenter, trapData.radius, trapData.damageValue, blockData, tablar.GetEventCallbackInSecond(), null ,this.duration);
        
    }

}

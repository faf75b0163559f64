/*
 * Preview helper that spawns two copies of a pooled effect on two bones of the skinned mesh. They
 * are recycled after a fixed 2.3 second countdown, or on exit.
 */
using UnityEngine;
using rot.effectEditor;
using rot.utils;

public class AttackoftheWarGodExt : PreviewExtension
{
    GameObject effectL;
    GameObject effectR;
    float countdown = 0f;
    float delay = 2.3f;

    public AttackoftheWarGodExt()
        : base()
    {

    }

    public override void Init(SkillEffectData3 data)
    {
        base.Init(data);
        string effectPath = this.SetEffect(0, data);
        // effectPath is overwritten here, so both spawned effects use the path from SetEffect(1,
        // data).
        effectPath = this.SetEffect(1, data);
        SkinnedMeshRenderer renderer = data.transform.FindSkinnedMeshInAllChild();
        effectL = ObjectPool.SpawnEffect(effectPath);

        // Bone indices come from the first two action blocks. Each effect is snapped to its bone's
        // position and rotation, and as a child it then moves with the bone.
        effectL.transform.parent = renderer.bones[data.actionBlocks[0].index];
        effectL.transform.position = effectL.transform.parent.position;
        effectL.transform.rotation = effectL.transform.parent.rotation;
        effectR = ObjectPool.SpawnEffect(effectPath);

        effectR.transform.parent = renderer.bones[data.actionBlocks[1].index];
        effectR.transform.position = effectR.transform.parent.position;
        effectR.transform.rotation = effectR.transform.parent.rotation;
        countdown = delay;
    }
    public override void OnUpdate(float dt)
    {
        base.OnUpdate(dt);
        if (countdown > 0)
        {
            countdown -= dt;
            if (countdown <= 0)
            {
                ObjectPool.Recycle(effectL);
                ObjectPool.Recycle(effectR);
            }
        }
    }
    public override void OnExit()
    {
        if (effectL != null)
        {
            ObjectPool.Recycle(effectL);
            ObjectPool.Recycle(effectR);
        }
        base.OnExit();
    }
}

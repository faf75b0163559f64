/*
 * Preview of a bombardment. Each frame-event callback after the first becomes one shell, timed in
 * seconds. When a shell's timer runs out, its explosion is spawned at the shell's own random slot
 * on a circle ahead of the caster.
 */
using UnityEngine;
using rot.effectEditor;
using System.Collections.Generic;
using rot.utils;

public class BombardmentPreviewExt : PreviewExtension
{
    public string explosionPath;
    float bigRadius = 2.3f;
    int numOfBullet;
    float[] callbackMoments;
    Vector3[] fallingPos;

    public BombardmentPreviewExt()
        : base()
    {
    }
    public override void Init(SkillEffectData3 data)
    {
        explosionPath = this.SetEffect(1, data);
        numOfBullet = data.frameEventCallback.Count - 1;
        callbackMoments = new float[numOfBullet];
        for (int i = 0; i < numOfBullet; i++)
        {
            // Frame numbers are divided by 30, so frame 45 fires after 1.5 s.
            callbackMoments[i] = data.frameEventCallback[i + 1] / 30f;
        }
        List<int> randomPool = new List<int>();
        for (int i = 0; i < numOfBullet; i++)
        {
            randomPool.Add(i);
        }
        float angle = 360f / numOfBullet;
        var centerPos = data.transform.position + (data.transform.forward * 3.5f);
        fallingPos = new Vector3[numOfBullet];
        for (int i = 0; i < numOfBullet; i++)
        {
            // Drawing and removing from randomPool gives each shell a distinct slot. With 4
            // shells, angle is 90 and the slots use k*angle for k from 0 to 3, 2.3 units out from
            // a point 3.5 units ahead.
            int j = UnityEngine.Random.Range(0, randomPool.Count);
            int k = randomPool[j];
            randomPool.RemoveAt(j);
            fallingPos[i] = new Vector3(centerPos.x + bigRadius * Tools.Cos(k * angle), 0, centerPos.z + bigRadius * Tools.Sin(k * angle));
        }
    }
    public override void OnUpdate(float dt)
    {
        for (int i = 0; i < callbackMoments.Length; i++)
        {
            if (callbackMoments[i] > 0)
            {
                callbackMoments[i] -= dt;
                // A timer stays at or below zero after firing and is skipped from then on, so each
                // explosion spawns once.
                if (callbackMoments[i] <= 0)
                {
                    ObjectPool.SpawnEffect(explosionPath, fallingPos[i]);
                }
            }
        }
    }
}

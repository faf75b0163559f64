/*
 * Detects an entity that stays put while heading for the same target. IsStuck keeps a baseline
 * position and target. Update adds frame time only while the last IsStuck call matched that
 * baseline, and IsStuck returns true once the added time reaches timeStuck.
 */
using UnityEngine;


public class CheckEntityStuck
{
    private readonly float timeStuck;
    private bool isSamePoint;
    private Vector3 pos;
    private Vector3 targetPos;
    private float time;

    public CheckEntityStuck(float timeStuck)
    {
        this.timeStuck = timeStuck;
    }

    public void Update(float delta)
    {
        if (isSamePoint)
            time += delta;
    }

    /// <summary>
    /// Is stuck
    /// </summary>
    /// <param name="position">next position set</param>
    /// <param name="targetPosition">next end target position set</param>
    /// <returns></returns>
    public bool IsStuck(Vector3 position, Vector3 targetPosition)
    {
        bool result1 = Utils.IsSamePoint(pos, position, 1f);
        bool result2 = Utils.IsSamePoint(targetPos, targetPosition, 0.2f);

        // The baseline does not move while matches continue, so slow drift is measured against the
        // first stored point.
        if (result1 && result2)
            isSamePoint = true;
        else
        {
            pos = position;
            targetPos = targetPosition;
            isSamePoint = false;
            time = 0;
        }

        return time >= timeStuck;
    }
}

/*
 * Describes one movement order for an entity: either head along a queue of goal points or run in a
 * preferred direction, at a speed that changes by a constant acceleration on each update. Update
 * advances the speed, the countdown timer and the waypoint queue. The request counts as expired
 * once the speed drops to zero or below or the timer runs out, and callers poll Expire for that.
 * Instances are recycled through MovingRequestPool, so SetDefaultValue resets most fields between
 * uses.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Artemis;
using rot.utils;
using rot.main.components;
using UnityEngine.Assertions;

public class MovingRequest
{
    /// <summary>
    /// Bit flags, so AccessTypeBothMovingAndAtk is 0x01 | 0x02 = 0x03.
    /// </summary>
    public static int AccessTypeMoving = 0x01;
    public static int AccessTypeAtk = 0x02;
    public static int AccessTypeBothMovingAndAtk = AccessTypeMoving | AccessTypeAtk;
    /// <summary>
    /// Compared against a squared distance: 0.08 * 0.08 * 9 = 0.0576, so a goal within 0.24 units
    /// counts as reached.
    /// </summary>
    private static float reachGoalDistance = 0.08f * 0.08f * 9;
   
    public int accessType = AccessTypeMoving;
    public Entity entity;
    public AccessLevel accessLevel;
    
    public bool HasGoal;
    
    public Vector2 Goal;
    public Vector2 PreferDir;
    
    public float preferVelo;
    public float acceleration;
    
    public bool rotateTowardRunDir;
    public bool requireMoveState;
    

    public float timer;
    public bool expired;

    public Queue<Vector2> goalList;

    public int lockMobilityKey;

    public MovingRequest()
    {
        goalList = new Queue<Vector2>();
    }

    public void SetDefaultValue()
    {
        accessLevel = AccessLevel.AIAccess;
        HasGoal = false;
        Goal = Vector2.zero;
        PreferDir = Vector2.right;
        preferVelo = 0;
        acceleration = 0;
        rotateTowardRunDir = false;
        requireMoveState = false;
        // -1 means no timer, because Update only counts down while the timer is positive.
        timer = -1;
        expired = false;
        lockMobilityKey = 0;
    }

    public void Update(float deltaTime)
    {
        // Speed integrates acceleration: a start of 10 with acceleration -5 per second reaches
        // zero after 2 seconds, and the request then expires.
        preferVelo += deltaTime * acceleration;
        if (preferVelo <= 0)
        {
            expired = true;
        }

        if (timer > 0)
        {
            timer -= deltaTime;
            if (timer <= 0)
            {
                // When the timer runs out, the speed is also forced negative alongside the expired
                // flag.
                preferVelo = -1;
                expired = true;
            }
        }

        // The entity's transform is read only when HasGoal is set. The next waypoint is taken only
        // once the current one is within reach, and after the queue empties, the last point stays
        // as Goal.
        if (HasGoal && goalList.Count > 0 && Goal.SquareDistance(entity.GetComponent<TransformComponent>().absolutePos) <= reachGoalDistance)
        {
            Goal = goalList.Dequeue();
        }
    }

    public bool Expire()
    {
        return expired;
    }
}

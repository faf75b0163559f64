/*
 * Single shared pool that hands out MovingRequest objects set up for three kinds of movement:
 * following a cell path, running in a direction for a short window, and a decelerating push. Each
 * getter pops a recycled request or makes a new one, resets it with SetDefaultValue, and then
 * fills the fields for its kind. DeleteRequest pushes a request back for reuse. Bad input does not
 * throw: an empty path or a zero-length direction returns a request already marked expired with
 * InvalidAccess, so callers should check Expire.
 */
using System.Collections.Generic;
using UnityEngine;
using rot.utils;

public class MovingRequestPool
{
    Stack<MovingRequest> pool;

    private MovingRequestPool()
    {
        pool = new Stack<MovingRequest>();
    }

    /// <summary>
    /// Pops a request or constructs one, then resets it. The null check only logs, and
    /// SetDefaultValue runs on the result either way.
    /// </summary>
    private MovingRequest GetRequestFromPool()
    {
        MovingRequest result;
        if (pool.Count > 0)
        {
            result = pool.Pop();
        }
        else
        {
            result = new MovingRequest();
        }

        if (result == null)
        {
            DLog.LogError("request from pool is null !!!!!!!!");
        }

        result.SetDefaultValue();
        return result; 
    }

    /// <summary>
    /// Created eagerly. The constructor is private, so Instance is the only pool.
    /// </summary>
    private static MovingRequestPool _instance = new MovingRequestPool();

    public static MovingRequestPool Instance
    {
        get { return _instance; }
    }

    public MovingRequest GetMovingTowardGoalRequest(AccessLevel accessLevel, int accessType, Artemis.Entity e, List<CellPos> path,
        float preferVelocity , float acceleration = 0 , bool rotateTowardGoal = true, bool requireMoveState = true, int lockMobilityKey = 0)
    {
        MovingRequest request = GetRequestFromPool();
        request.entity = e;
        request.accessLevel = accessLevel;
        request.HasGoal = true;
        request.PreferDir = Vector2.zero;
        request.preferVelo = preferVelocity;  
        request.acceleration = acceleration; 
        request.rotateTowardRunDir = rotateTowardGoal;
        request.requireMoveState = requireMoveState;
        request.lockMobilityKey = lockMobilityKey;
        request.accessType = accessType;

        // The queue has to be cleared here because SetDefaultValue does not empty it, and a
        // recycled request may still hold waypoints from an earlier use.
        request.goalList.Clear();
        for (int i = 0; i < path.Count; i++)
        {
            request.goalList.Enqueue(path[i].ToVector2());   
        }

        // The first path cell becomes the current Goal and the rest wait in the queue, where
        // MovingRequest.Update dequeues each one as the previous is reached. For example, a
        // three-cell path leaves cell 0 as Goal with two cells queued.
        if (request.goalList.Count > 0)
            request.Goal = request.goalList.Dequeue();
        else
        {
            // path empty
            request.accessLevel = AccessLevel.InvalidAccess;
            request.expired = true;
        }

        return request;
    }

    public MovingRequest GetMovingTowardDirectionRequest(AccessLevel accessLevel, int accessType, Vector2 preferDir,
        float preferVelocity, float acceleration = 0 , bool rotateTowardDirection = true, bool requireMoveState = true, int lockMobilityKey = 0)
    {
        MovingRequest request = GetRequestFromPool();

        // A direction with near-zero length cannot be followed, so the request comes back expired
        // straight after the reset, with no speed or direction filled in.
        if (preferDir.sqrMagnitude < float.Epsilon)
        {
            // error
            request.accessLevel = AccessLevel.InvalidAccess;
            request.expired = true;
            return request;
        }

        request.accessLevel = accessLevel;
        request.HasGoal = false;
        request.PreferDir = preferDir;
        request.preferVelo = preferVelocity;
        request.acceleration = acceleration;
        request.rotateTowardRunDir = rotateTowardDirection;
        request.requireMoveState = requireMoveState;
        request.lockMobilityKey = lockMobilityKey;
        request.accessType = accessType;
        // MovingRequest.Update counts this 0.06 s timer down and then expires the request, so a
        // direction request only drives movement while it keeps being issued again.
        request.timer = 0.06f;
        return request;
    }

    public MovingRequest GetPushRequest(AccessLevel accessLevel, int accessType, Vector2 preferDir, float pushDistance, float pushDuration , int lockMobilityKey = 0)
    {
        MovingRequest request = GetRequestFromPool();
        request.accessLevel = accessLevel;
        request.HasGoal = false;
        // A negative distance flips the direction, which keeps the distance and the speed
        // positive.
        if (pushDistance < 0) // backwardPush
        {
            preferDir = -preferDir;
            pushDistance = -pushDistance;
        }
        request.PreferDir = preferDir.normalized;
        // These values come from uniform deceleration to rest. To cover distance d in time T with
        // speed falling linearly to zero, the start speed is 2d/T and the acceleration is
        // -(2d/T)/T. For d = 1 and T = 0.5 this gives speed 4 and acceleration -8, which reaches
        // zero at 0.5 s, when Update marks the request expired.
        request.preferVelo = 2 * pushDistance / pushDuration;
        request.acceleration = -request.preferVelo/pushDuration;
        request.lockMobilityKey = lockMobilityKey;
        request.accessType = accessType;
        request.requireMoveState = false;
        return request;
    }

    /// <summary>
    /// The request is reset on the next get, not here, and it may be handed out again, so the
    /// caller should stop using it after returning it.
    /// </summary>
    public void DeleteRequest(MovingRequest request)
    {
        pool.Push(request);
    }
}

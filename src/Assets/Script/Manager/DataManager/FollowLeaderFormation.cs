/*
 * Computes world-space slot positions in a V shape behind the main character for a set of follower
 * entity ids. It also picks the slot nearest to a given point. The leader's transform is captured
 * once at construction, and CreateFormation reads it each call. Members are kept as a
 * duplicate-free list of entity ids, and the member count decides how many slots are produced.
 */
using UnityEngine;
using System.Collections.Generic;

using Artemis.System;

using rot.main.components;

public class FollowLeaderFormation {
    #region variable
    private Vector3 absolute;
    private float distance;
    private List<int> listMember = new List<int>();                      
    /// <summary>
    /// Last heading used for the formation. It starts as the zero vector and changes only on large
    /// turns.
    /// </summary>
    private Vector3 forward;
    private Artemis.Entity leader;
    private TransformComponent trans;
    #endregion

    /// <summary>
    /// Needs a "MainCharacter" entity already on the blackboard with a TransformComponent. Both are
    /// read once here, and the formation follows that entity for its whole lifetime.
    /// </summary>
    public FollowLeaderFormation(float distance = 2.0f) {
		this.distance = distance;
        leader = EntitySystem.BlackBoard.GetEntry<Artemis.Entity>("MainCharacter");
        trans  = leader.GetComponent<TransformComponent>();
	}

    #region public mehtod
    public void OnProcess(float delta) {
    }

    public void AddMember(int entityID) {
        if(!listMember.Contains(entityID)) {
            listMember.Add(entityID);
        }
    }

    public bool ContainsMember(int entityID) {
        return listMember.Contains(entityID);
    }

    public void RemoveMember(int entityID) {
        if(listMember.Contains(entityID)) {
            listMember.Remove(entityID);
        }
    }

    public int MemberCount() {
        return listMember.Count;
    }

    public bool EnableMove() {
        return MemberCount() > 0;
    }

    /// <summary>
    /// Index follows insertion order; removing a member shifts the indices of later members.
    /// </summary>
    public int GetMemberEntityID(int index) {
        return listMember[index];
    }

    public List<Vector3> CreateFormation() {
        // Adopts the leader's heading only after a turn of 90 degrees or more, so small turns
        // don't swing the whole formation.
        if(Vector3.Angle(forward, trans.forward) >= 90) {
            forward = trans.forward;
        }
        absolute = trans.absolutePos;
        // Converts the heading into a signed yaw around Y, negative when facing toward negative x,
        // so the rotation matrix faces the stored heading.
        float sign = Mathf.Sign(forward.x);
        float angle = Vector3.Angle(new Vector3(0, 0, 1), forward) * sign;
        Vector3 r = new Vector3(0, angle, 0);
        List<Vector3> result = new List<Vector3>();

        Matrix4x4 matrix;
		matrix = new Matrix4x4();
		matrix.SetTRS(absolute, Quaternion.Euler(r.x, r.y ,r.z), new Vector3(1f, 1f, 1f));
        if(MemberCount() > 0) {
            // Under four members, one extra slot is produced. For example, two members give three
            // slots, so each member has a choice in FindNearestFormationPosition.
            var length = MemberCount() < 4 ? MemberCount() + 1: MemberCount();
            
            for (int i = 0; i < length; i++){
				// Alternates sides and steps outward every two slots. With distance 2, slots are
				// (2,0,-2), (-2,0,-2), (4,0,-4) and so on in leader space, each pushed back as far
				// as it is to the side.
				int  h = i % 2 == 0 ? 1: -1;
				int index = i/2 + 1;

				float x = distance * h * index;
				float y = - 1.0f * Mathf.Abs(x) ;

				var v = new Vector3(x, 0, y);
				var t =  matrix.MultiplyPoint(v);
                result.Add(t);
			}
        }
		
        return result;
    }

    /// <summary>
    /// Uses squared distances. With &lt;=, a tie goes to the later slot. If every slot is farther
    /// than about 3162 units (the square root of 10000000), formation[0] is returned. The list must
    /// not be empty.
    /// </summary>
    public Vector3 FindNearestFormationPosition(Vector3 curPos, List<Vector3> formation) {
        Vector3 taget = formation[0];
        float distance = 10000000f;
        for (int i = 0; i < formation.Count; i ++) {
            float d = (curPos - formation[i]).sqrMagnitude;
            if(d <= distance) {
                distance = d;
                taget = formation[i];
            }
        }
        return taget;
    }
    #endregion
}

/*
 * Translates player input actions into calls on a shared input callback. Each call carries the
 * main character's entity id, captured at construction, and most also carry the UserAccess level.
 * Joystick directions are rotated by the camera root's yaw so that movement follows the view
 * instead of the world axes. The auto-control and auto-skill actions toggle flags in
 * GameStaticData directly instead of forwarding.
 */
using Artemis.System;
using rot.utils;
using UnityEngine;
using rot.main.datamanager;
using Artemis;
using rot.main.ai;

namespace rot.main.systems
{
	public class ManualInputSystem : EntitySystem, ICallback{

		int entityID;
		Transform camTrans;

		ICallback universalInputSystem;

		public ManualInputSystem(ICallback universalInputSystem){
			entityID = Artemis.System.EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter").Id;
			this.universalInputSystem = universalInputSystem;
			camTrans = Tools.GetObjRoot( Camera.main.transform );
		}

		public override void Process (){
		}

		public void Callback(ActionType action, params object[] cookie){
			switch( action ){
			case ActionType.CELL_CLICKED :
				universalInputSystem.Callback(action, entityID, cookie[0], AccessLevel.UserAccess);
				break;
			case ActionType.JOYSTICK_MOVE_START :
				universalInputSystem.Callback(action, entityID);
				break;
			case ActionType.JOYSTICK_MOVE :
				Vector3 moveDirection = (Vector3)cookie[0];
				// For example, with the camera root turned 90 degrees about Y, an input of (0,0,1)
				// becomes about (1,0,0).
				Vector3 rotatedMoveDir = Quaternion.AngleAxis(camTrans.localRotation.eulerAngles.y, Vector3.up) * moveDirection;
				universalInputSystem.Callback(action, entityID, rotatedMoveDir, AccessLevel.UserAccess);
				break;
			case ActionType.JOYSTICK_MOVE_END :
				universalInputSystem.Callback(action, entityID);
				break;
			case ActionType.CLICK_AUTO :
				// The leader AI is flipped only when the main character has that component, but
				// the controller flag is flipped either way.
				Entity mainChar = Artemis.System.EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter");
				LeaderAIComponent leaderAI = mainChar.GetComponent<LeaderAIComponent>();
				if(leaderAI != null){
					leaderAI.IsEnable = !leaderAI.IsEnable;
				}
				drataTo.Utils.Core.Service.Get<GameStaticData>().IsAutoController = !drataTo.Utils.Core.Service.Get<GameStaticData>().IsAutoController;
				break;
			case ActionType.AUTO_SKILL :
				drataTo.Utils.Core.Service.Get<GameStaticData>().IsAutoSkill = !drataTo.Utils.Core.Service.Get<GameStaticData>().IsAutoSkill;
				break;
			case ActionType.INPUT_SKILL :
				universalInputSystem.Callback(action, entityID, "a", 0, AccessLevel.UserAccess);
				break;
			case ActionType.INPUT_MEMBER_1 :
			case ActionType.INPUT_MEMBER_2 :
			case ActionType.INPUT_MEMBER_3 :
			case ActionType.INPUT_MEMBER_4 :
			case ActionType.REVIVE:
			case ActionType.INPUT_MEMBER_HIRED:
			case ActionType.INPUT_ATTACK:
				// These actions pass nothing besides the entity id and the access level.
				universalInputSystem.Callback(action, entityID, AccessLevel.UserAccess);
				break;
			}
		}

		public override void UnloadContent ()
		{
			base.UnloadContent ();
			camTrans = null;
		}
	}
}

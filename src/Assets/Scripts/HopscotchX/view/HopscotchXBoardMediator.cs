/*
 * Wires roll results to the board view's avatar movement and rejected moves to its reject effect.
 * Both listeners are removed on removal and on destruction.
 */
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using rot.main.datamanager;
using Logger.Scripts;

namespace rot.main.hopscotchX
{
	public class HopscotchXBoardMediator : Mediator {
		[Inject] public HopscotchXBoardView view {get;set;}
		[Inject] public MoveAvatarSignal moveAvatarSignal { get; set; }
		[Inject] public ResumeMoveAvatarSignal resumeMoveAvatarSignal { get; set; }
		[Inject] public HopscotchXRejectMoveSignal hopscotchXCantMoveSignal { get; set; }

		public override void OnRegister ()
		{
			moveAvatarSignal.AddListener(view.MoveAvatarToPos);
			hopscotchXCantMoveSignal.AddListener(view.RejectMoveEffect);
		}
		
		public override void OnRemove ()
		{
			moveAvatarSignal.RemoveListener(view.MoveAvatarToPos);
			hopscotchXCantMoveSignal.RemoveListener(view.RejectMoveEffect);
		}
		
		/// <summary>
		/// Detaches on destruction as well, so the view's methods are not called after the object
		/// is gone.
		/// </summary>
		void OnDestroy()
		{
			OnRemove();
		}
	}
}

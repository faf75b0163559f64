/*
 * Draws the HopscotchX board, instantiating one cell per data-manager space, an avatar and a
 * target marker on Awake. A roll queues the next cells up to the last one, blocks input, and shows
 * the marker on the final queued cell. The avatar then moves one cell per callback. On each
 * arrival a cell may grant a reward through a mail popup whose close continues the walk; when the
 * queue empties, the marker hides and input is unblocked. Enabling the view, or a board reset from
 * the data manager, places the avatar on the current space and marks the reached cells.
 */
using UnityEngine;
using System.Collections;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using rot.main.datamanager;
using Logger.Scripts;

namespace rot.main.hopscotchX
{
	public class HopscotchXBoardView : View, Observer<HopscotchXDataManager> {
		public GameObject cellContainer;
		private HopsoctchXAvatarView avatarView;
		private HopscotchXTargetEffect targetEffect;
		private List<HopscotchXCellView> cellViews = new List<HopscotchXCellView>();
		/// <summary>
		/// Cells still to visit, in order; StartMove removes one per step.
		/// </summary>
		private Queue<int> movePath;
		private int curCell;
		
		protected override void Awake()
		{
			base.Awake();
			InitAvatar();
			InitTargetEffect();
			InitBoard();
			Service.Get<HopscotchXDataManager>().AddObserver(this, (int)HopsoctchXNotifyType.RESET_BOARD);
		}
		
		void InitAvatar()
		{
			var prefab = Resources.Load<GameObject>("GUIPrefabs/HopscotchX/HopscotchXAvatarView");
			var obj = NGUITools.AddChild(gameObject, prefab);
			avatarView = obj.GetComponent<HopsoctchXAvatarView>();
		}
		
		void InitTargetEffect()
		{
			var prefab = Resources.Load<GameObject>("GUIPrefabs/HopscotchX/HopscotchXTargetEffect");
			var obj = NGUITools.AddChild(gameObject, prefab);
			targetEffect = obj.GetComponent<HopscotchXTargetEffect>();
			targetEffect.Hide();
		}
		
		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			Service.Get<HopscotchXDataManager>().RemoveObserver(this);
		}

		void OnEnable()
		{
			InitAvatarPos(Service.Get<HopscotchXDataManager>().GetCurrentSpaceId());
		}

		void InitBoard()
		{
			List<HopscotchXSpaceData> boardData = GetBoardData();
			var prefab = Resources.Load<GameObject>("GUIPrefabs/HopscotchX/HopscotchXCellView");

			for(int i = 0; i < boardData.Count; i++)
			{
				var obj = NGUITools.AddChild(cellContainer, prefab);
				var cell = obj.GetComponent<HopscotchXCellView>();
				cell.Init(boardData[i]);
				cellViews.Add(cell);
			}
			
			Utils.CheckAndLoadAllAtlasInObject(this.gameObject);
		}

		List<HopscotchXSpaceData> GetBoardData()
		{
			return Service.Get<HopscotchXDataManager>().GetBoardData();
		}

		public void InitAvatarPos(int cellId)
		{
			avatarView.InitPos(GetCellPos(cellId));
			SetCurrentCell(cellId);
			
			// Cells up to and including the current one are marked reached, the rest not.
			for(int i = 0; i < cellViews.Count; i++)
			{
				if(i <= cellId)
				{
					cellViews[i].UpdateStatus(true);
				}else
				{
					cellViews[i].UpdateStatus(false);
				}
			}
		}
		
		public void MoveAvatarToPos(HopscotchXRollData rollData)
		{
			Snapshot(rollData);
			DLog.Log("Start move with roll data- roll value: " + rollData.rollingValue + " finishPos: " + rollData.currentSpaceId);
			movePath = new Queue<int>();
			
			// Steps past the last cell are dropped. Example: curCell 35 and roll 4 queue 36 and
			// 37, while 38 and 39 are skipped because GetMaxCellId is 37.
			for(int i = 1; i <= rollData.rollingValue; i++)
			{
				var cell = curCell + i;
				if(cell <= GetMaxCellId())
				{
					movePath.Enqueue(cell);
				}
			}

			// A roll that moves nowhere dispatches nothing, so input is not blocked for it.
			if(movePath.Count > 0)
			{
				Service.Get<rot.main.datamanager.SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
				// The marker goes on the last queued cell, and the walk starts only from the
				// marker's callback.
				var targetPos = GetCellPos(movePath.ToArray()[movePath.Count -1]);
				EventDelegate callback = new EventDelegate(()=>
				{
					StartMove();
				});
				targetEffect.Show(targetPos, callback);
			}
		}
		
		void Snapshot(HopscotchXRollData rollData)
		{
			
		}
		
		void StartMove()
		{
			int cellTarget = movePath.Dequeue();
			Vector3 cellPos = GetCellPos(cellTarget);
			// Captured before the move so the arrival callback knows whether this was the final
			// step.
			var isEndMove = movePath.Count == 0;
			EventDelegate callback = new EventDelegate(()=>
			{
				SetCurrentCell(cellTarget);
				
				// Checked before OnAvatarArrive, passing whether more cells remain in the queue.
				var canReceiveReward = cellViews[cellTarget].CanReceiveReward(movePath.Count > 0);
				cellViews[cellTarget].OnAvatarArrive(isEndMove);
				CheckConinueMoveOrShowReward(cellTarget, canReceiveReward);
			});
			avatarView.Move(cellPos, callback);
		}
		
		void CompleteMove()
		{
			targetEffect.Hide();
			Service.Get<rot.main.datamanager.SignalManager>().hideBlockInputPopupSignal.Dispatch();
		}
		
		public void RejectMoveEffect()
		{
			SoundManager.Get().PlaySfx(UISfx.HSX_REJECT_MOVE);
			avatarView.OnRejectMove();
		}
		
		public void ResumeMove()
		{
			if(movePath.Count > 0)
			{
			 	StartMove();
			}else
			{
				CompleteMove();
			}
		}

		Vector3 GetCellPos(int cellId)
		{
			// An ID outside the cell list falls back to avatarView.GetLocalPos().
			if(cellId >= 0 && cellId < cellViews.Count)
			{
				return cellViews[cellId].transform.localPosition;
			}
			return avatarView.GetLocalPos();
		}

		void SetCurrentCell(int cellId)
		{
			curCell = cellId;
			if(cellId >= 0 && cellId < cellViews.Count)
				cellViews[cellId].UpdateStatus(true);
		}
		
		public int GetMaxCellId()
		{
			return 37;
		}
		
		/// <summary>
		/// Registered only for RESET_BOARD in Awake, but it re-places the avatar whatever type
		/// arrives.
		/// </summary>
		public void UpdateObserver (HopscotchXDataManager subcriber, int type)
		{
			InitAvatarPos(subcriber.GetCurrentSpaceId());
		}
		
		void CheckConinueMoveOrShowReward(int cell, bool canReceiveReward)
		{
			EventDelegate con_delegate = new EventDelegate(()=>
			{
				ResumeMove();
			});
			
			// Input is unblocked while the reward popup shows, and ResumeMove runs from the
			// popup's delegate to continue or complete the walk.
			if(canReceiveReward)
			{
				var giftInfo = cellViews[cell].GetReward();
				Service.Get<rot.main.datamanager.SignalManager>().hideBlockInputPopupSignal.Dispatch();
				List<GiftInfo> gifts = new List<GiftInfo>();
				gifts.Add(giftInfo);
				Service.Get<rot.main.datamanager.SignalManager>().showRewardSendToMailPopupSignal.Dispatch(new RewardSendToMailParameter(gifts, con_delegate, UISfx.NONE));
			}else
			{
				// Without a reward the walk continues immediately.
				con_delegate.Execute();
			}
		}
	}
}

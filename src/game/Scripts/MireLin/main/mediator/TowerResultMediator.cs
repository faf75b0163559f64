/*
 * Mediator for the tower battle result screen, which starts hidden. A finish-battle signal sets
 * win or loss, shard and reward signals fill in the view, and the result popup signal shows it and
 * dispatches exitBattleSceneSignal. Both buttons load the main scene. The tower button first keeps
 * this object across the load and sets isBackToTower. When the completion signal then arrives, it
 * dispatches showTowerOfDevilUISignal and destroys this object.
 */
using rot.main.view;
using UnityEngine;
using rot.main.signals;
using rot.main.datamanager;
using drataTo.Utils.Core;

namespace rot.main.mediator
{
    public class TowerResultMediator : strange.extensions.mediation.impl.Mediator
    {
        /// <summary>
        /// Set only by GoToTower; read when the completion signal arrives to decide whether to
        /// reopen the tower UI.
        /// </summary>
        private bool isBackToTower = false;

        #region inject object
        [Inject]
        public TowerResultView view { set; get; }

        [Inject]
        public PopupResultSignal popupSignal { set; get; }

        [Inject]
        public FinishBattleSignal finishSignal { set; get; }

        [Inject]
        public LoginRequirementCompleteSignal loadCompleted { get; set; }

        [Inject]
		public TowerReceiveShardSignal receiveShardSignal{ get; set; }

		[Inject]
		public TowerReceiveRewardSignal receiveRewardSignal{ get; set; }
        #endregion

        public override void OnRegister()
        {
            view.mainBtn.clickSignal.AddListener(GoToMain);
            view.towerBtn.clickSignal.AddListener(GoToTower);

            popupSignal.AddListener(Show);
            finishSignal.AddListener(SetResult);
            loadCompleted.AddListener(CompleteLoadMainScene);
            receiveShardSignal.AddListener (ReceiveShard);
			receiveRewardSignal.AddListener (ReceiveReward);

            DLog.LogError("sdasdasd asdasdsadsa");

            view.Init();
            view.Hide();
        }

        public override void OnRemove()
        {
            view.mainBtn.clickSignal.RemoveListener(GoToMain);
            view.towerBtn.clickSignal.RemoveListener(GoToTower);

            popupSignal.RemoveListener(Show);
            finishSignal.RemoveListener(SetResult);
            loadCompleted.RemoveListener(CompleteLoadMainScene);
			receiveShardSignal.RemoveListener (ReceiveShard);
			receiveRewardSignal.RemoveListener (ReceiveReward);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        void Show()
        {


            view.Show();

            Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
        }

        void SetResult(int value, float duration)
        {
            // Any positive value counts as a win and zero or below as a loss; duration is ignored.
            view.SetResult(value > 0 ? true : false);
        }

        void GoToMain()
        {
            Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
        }

        void GoToTower()
        {
            // This object has to outlive the main-scene load so CompleteLoadMainScene can still
            // react to the completion signal.
            DontDestroyOnLoad(gameObject);
            view.Hide();
            transform.parent = null;
            isBackToTower = true;
            Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
        }

        void CompleteLoadMainScene()
        {
            DLog.LogError("sdasdasd");
            if (IsFinalFloor())
            {
            }

            // Without a prior GoToTower, the completion signal leaves this object in place and
            // dispatches nothing.
            if (isBackToTower)
            {
                Service.Get<SignalManager>().showTowerOfDevilUISignal.Dispatch();
                Destroy(gameObject);
            }
        }

        bool IsFinalFloor()
        {
            DungeonInfo info = Service.Get<DungeonData>().CurrentDungeon;
            // Integer division and a subtraction: mapID 3000 and id 3005 give b = 3 and f = 5,
            // which the TowerOfDevilsManager then checks.
            int b = info.mapID / 1000;
            int f = info.id - info.mapID;
            return Service.Get<TowerOfDevilsManager>().IsFinalFloor(b, f);
        }

		void ReceiveShard(int id){
			view.SetShard (id);
		}

		void ReceiveReward(TowerFirstClearReward reward){
			view.SetReward (reward);
		}
    }
}

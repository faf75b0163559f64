using System.Collections;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.view
{
	// The "versus" screen before an arena battle: the player and the opponent with their ranks; it closes by itself
	// after its duration and then says so (finishSignal).
	public class PvpPreBattleView : View
	{
		public UILabel lb_myName;
		public UILabel lb_myRank;
		public UILabel lb_opponentName;
		public UILabel lb_opponentRank;
		public float duration = 2f;

		public Signal finishSignal = new Signal();

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
			UserData user = Service.Get<UserData>();
			lb_myName.text = user.name;
			lb_myRank.text = user.pvpData != null ? user.pvpData.currentRank.ToString() : string.Empty;
			SecondArenaOpponentData opponent = Service.Get<ArenaCacheData>().GetSecondArenaOpponentData();
			lb_opponentName.text = opponent != null ? opponent.name : string.Empty;
			lb_opponentRank.text = opponent != null ? opponent.rank.ToString() : string.Empty;
			StartCoroutine(CloseLater());
		}

		private IEnumerator CloseLater()
		{
			yield return new WaitForSeconds(duration);
			NGUITools.SetActive(gameObject, false);
			finishSignal.Dispatch();
		}
	}
}

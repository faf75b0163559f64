using System.Collections;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The arena battle's screen: the two players' names and the battle speed, which comes back after a pause.
	public class PvpInterfaceView : View
	{
		public UILabel lb_myName;
		public UILabel lb_opponentName;
		public UILabel lb_speed;
		public float gameSpeed = 1f;

		public void Init()
		{
			NGUITools.SetActive(gameObject, true);
			lb_myName.text = Service.Get<UserData>().name;
			SecondArenaOpponentData opponent = Service.Get<ArenaCacheData>().GetSecondArenaOpponentData();
			lb_opponentName.text = opponent != null ? opponent.name : string.Empty;
			lb_speed.text = "x" + gameSpeed;
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		// After a pause the battle runs again at its speed (one frame later, when the pause has let go of time).
		public IEnumerator RefreshGameSpeed()
		{
			yield return null;
			Time.timeScale = gameSpeed;
			lb_speed.text = "x" + gameSpeed;
		}
	}
}

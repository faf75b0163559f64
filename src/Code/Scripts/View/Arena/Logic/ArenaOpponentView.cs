using rot.main.datamanager;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.view
{
	// One opponent of the arena popup: name, level, rank and team power; the fight button chooses it (its id).
	public class ArenaOpponentView : View
	{
		public UILabel lb_name;
		public UILabel lb_level;
		public UILabel lb_rank;
		public UILabel lb_winCount;
		public UITexture sp_avatar;
		public GameObject btn_fight;

		public Signal<string> slectOpponent = new Signal<string>();

		private ArenaOpponentData data;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(btn_fight).onClick += Fight;
		}

		public void Show(ArenaOpponentData data)
		{
			this.data = data;
			NGUITools.SetActive(gameObject, true);
			lb_name.text = data.name;
			lb_level.text = data.level.ToString();
			lb_rank.text = data.rank.ToString();
			lb_winCount.text = data.winCount.ToString();
		}

		public void Hide()
		{
			data = null;
			NGUITools.SetActive(gameObject, false);
		}

		void Fight(GameObject o)
		{
			if (data != null)
			{
				slectOpponent.Dispatch(data.id);
			}
		}
	}
}

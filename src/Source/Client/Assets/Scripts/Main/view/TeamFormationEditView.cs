using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.view
{
	// The formation of an arena team: the formation's name and its cells, each showing the hero that stands there.
	// The arrows step through the player's formations (changeFormationSignal says which one was chosen).
	public class TeamFormationEditView : View
	{
		public UILabel lb_formationName;
		public FormationCard[] cells;
		public GameObject btn_next;
		public GameObject btn_previous;

		public Signal<int> changeFormationSignal = new Signal<int>();

		private Purpose purpose;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(btn_next).onClick += Next;
			UIEventListener.Get(btn_previous).onClick += Previous;
		}

		public Purpose GetPurpose()
		{
			return purpose;
		}

		public void Show(Purpose purpose)
		{
			this.purpose = purpose;
			NGUITools.SetActive(gameObject, true);
			Refresh();
		}

		public void Refresh()
		{
			TeamData team = Service.Get<UserTeam>().GetTeamData(purpose);
			if (team == null)
			{
				return;
			}
			lb_formationName.text = Utils.GetFormationName(team.formationID);
			UserCollectData collect = Service.Get<UserCollectData>();
			for (int i = 0; i < cells.Length; i++)
			{
				int collectId = team.GetHeroCollectId(i);
				HeroCollectData hero = collectId != TeamData.EMPTY ? collect.GetHeroCollectData(collectId) : null;
				NGUITools.SetActive(cells[i].gameObject, hero != null);
				if (hero != null)
				{
					cells[i].Show(hero);
				}
			}
		}

		void Next(GameObject o)
		{
			Step(1);
		}

		void Previous(GameObject o)
		{
			Step(-1);
		}

		private void Step(int direction)
		{
			List<int> ids = new List<int>();
			UserData user = Service.Get<UserData>();
			for (int i = 0; user.formationData != null && user.formationData.formations != null && i < user.formationData.formations.Length; i++)
			{
				ids.Add(user.formationData.formations[i].configId);
			}
			if (ids.Count == 0)
			{
				return;
			}
			int current = ids.IndexOf(Service.Get<UserTeam>().GetTeamData(purpose).formationID);
			int next = ((current < 0 ? 0 : current) + direction + ids.Count) % ids.Count;
			changeFormationSignal.Dispatch(ids[next]);
		}
	}
}

/*
 * Manages all member info slots under the table, including inactive ones, and registers itself in
 * GameStaticData on Awake. It then fills each slot from the dungeon team data, or hides it when
 * the slot has no member. Summons go to the view with the matching slot, while unsummons go to
 * every view and each one checks the id.
 */
using UnityEngine;
using drataTo.Utils;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
    public class MembersCurrentInfoView : View
    {
		public UIWidget container;
		public UITable table;

		private MemberInfoView[] views;

		void Awake()
		{
			views = table.GetComponentsInChildren<MemberInfoView>(true);
			Core.Service.Get<GameStaticData>().membersCurrentInfoView = this;

			Init();
		}

        public void Init()
        {
			InitMembers();
        }

		void InitMembers()
		{
			var dtm = Core.Service.Get<GameStaticData>().dungeonTeamDataManager;

			for (int i = 0; i < views.Length; i++)
			{
				HeroData member = dtm.GetMemberData(views[i].slot);

				if (member != null)
				{
					views[i].SetMember(member);
				}
				else
				{
					views[i].Hide();
				}
			}
		}

		public void OnSummon(float eID, int slot)
		{
			for (int i = 0; i < views.Length; i++)
			{
				if (views[i].slot == slot)
				{
					views[i].Show((int)eID);
				}
			}
		}
		public void OnUnsummon(int eID)
		{
			for (int i = 0; i < views.Length; i++)
			{
				views[i].OnUnsummon(eID);
			}
		}

		public void DisableAllMember()
		{
			for (int i = 0; i < views.Length; i++)
			{
				NGUITools.SetActive(views[i].gameObject, false);
			}
		}
		public void EnableAllMember()
		{
			var listMember = Core.Service.Get<GameStaticData>().dungeonTeamDataManager.GetListMemberData();

			for (int i = 0; i < views.Length; i++)
			{
				// Only views with an index below Count - 1 are re-enabled; with 3 entries, that is
				// views 0 and 1.
				if (i < listMember.Count - 1)
				{
					NGUITools.SetActive(views[i].gameObject, true);
				}
			}
		}
	}
}

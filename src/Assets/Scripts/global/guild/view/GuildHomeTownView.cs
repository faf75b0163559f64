/*
 * A two-tab panel showing the joined guild's notice or slogan, with tab sprites and text switched
 * on click. Awake wires the tab and edit handlers and opens the notice tab. The edit button shows
 * only for the guild master on the notice tab and dispatches the edit-notice popup signal.
 * Notice-change signals update the text only while the notice tab is active.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.guild
{
	public class GuildHomeTownNoticeView : View
	{
		enum TabType
		{
			NOTICE,
			SLOGAN
		}

		public UISprite[] sp_tabs;
		public UILabel[] lb_tabs;

		public UILabel lb_text;
		public GameObject btn_edit;

		TabType type;

		protected override void Awake()
		{
			base.Awake();

			UIEventListener.Get(sp_tabs[0].gameObject).onClick += ChooseNotice;
			UIEventListener.Get(sp_tabs[1].gameObject).onClick += ChooseSlogan;
			UIEventListener.Get(btn_edit).onClick += Edit;
			
			Show();
		}

		public void Show()
		{
			ShowTab(TabType.NOTICE);
		}

		public void OnChangeGuildNotice()
		{
			// Ignored on the slogan tab; the new notice still appears when the notice tab is next
			// chosen, because ShowTab reads it fresh.
			if(type == TabType.NOTICE)
			{
				lb_text.text = Service.Get<UserData>().userGuildData.joinedGuild.notice;
			}
		}

		void ShowTab(TabType type)
		{
			this.type = type;
			Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;
			
			sp_tabs[0].spriteName = type == TabType.NOTICE ? "bg_15" : "bg_11";
			sp_tabs[1].spriteName = type == TabType.NOTICE ? "bg_11" : "bg_15";
			
			// Read from the guild on every tab change, so text edited elsewhere shows on the next
			// switch.
			string content = type == TabType.NOTICE ? guild.notice : guild.slogan;
			lb_text.text = content;
			
			bool isGuildMaster = GuildUtils.IsGuildMaster(Service.Get<UserData>().userId, guild);
			// The second call decides the final state: the button stays active only for the guild
			// master on the notice tab.
			NGUITools.SetActiveSelf(btn_edit, isGuildMaster);
			NGUITools.SetActive(btn_edit, type == TabType.NOTICE && isGuildMaster);
		}

		void ChooseNotice(GameObject o)
		{
			ShowTab(TabType.NOTICE);
		}

		void ChooseSlogan(GameObject o)
		{
			ShowTab(TabType.SLOGAN);
		}

		void Edit(GameObject o)
		{
			Service.Get<SignalManager>().showGuildEditNoticePopupSignal.Dispatch();
		}
	}
}

/*
 * Displays the joined guild's name, level, coin total and flag together with the user's name.
 * Awake spawns a flag prefab into its container and keeps the first GuildFlagView found under it;
 * Show activates the panel and fills it from UserData, while UpdateData can also be called on its
 * own and does nothing while the panel is hidden.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.guild;
using strange.extensions.mediation.impl;
using UnityEngine;
using Assets.Scripts.net.model.commons;
using Assets.Scripts.net.model.cache;

namespace rot.main.guild
{
	public class GuildDataView : View
    {
        public GameObject bg;
        public UILabel lb_guildName;
		public UILabel lb_userName;
        public UILabel lb_guildLevel;
        public UILabel lb_guildcoin;
        public GameObject container_flag;

        public GuildFlagView flagView;

        protected override void Awake()
        {
            base.Awake();

            // Takes the first GuildFlagView under the spawned flag at a fixed 0.97 scale; an empty
            // result would throw here.
            flagView = GuildUtils.SpawnFlag(container_flag, new Vector3(0.97f, 0.97f, 0.97f)).GetComponentsInChildren<GuildFlagView>()[0];
        }

        public void Hide()
        {
            NGUITools.SetActiveSelf(gameObject, false);
        }

        public void Show()
        {
            NGUITools.SetActiveSelf(gameObject, true);
            UpdateData();
        }

        public void UpdateData()
        {
            // Skips the refresh if the component is destroyed or the panel is inactive, so updates
            // arriving while hidden are picked up by the next Show.
            if (this && NGUITools.GetActive(gameObject))
            {
                UserGuildData g = Service.Get<UserData>().userGuildData;
                Guild guild = g.joinedGuild;
                lb_guildName.text = guild.name;
                lb_guildLevel.text = g.joinedGuild.level.ToString();
				lb_userName.text = Service.Get<UserData>().name;
                // The guild coin total is cast to int before formatting.
                lb_guildcoin.text = Utils.NumberFormat((int)guild.gc);

                flagView.Show(GuildUtils.GetGuildFlagInfo(guild.icon), (GuildFlagColorType)guild.iconColor);
            }
        }
    }
}

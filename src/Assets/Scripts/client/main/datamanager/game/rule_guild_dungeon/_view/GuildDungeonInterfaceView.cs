/*
 * Shows the guild-dungeon HUD: a damage label, a countdown label refreshed every frame from the
 * rule system's duration, and a container of member-damage rows. Init, called by the mediator on
 * registration, fills every row with a default parameter, lays the table out and resets the damage
 * label to zero.
 */
using System;
using Assets.Scripts.net.model.gamemodedata;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.battle.data.manager.rules;
using rot.main.guild;
using rot.main.view;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	public class GuildDungeonInterfaceView : View
    {
        public UILabel lbDamage;
        public UILabel lbDuration;
        public GameObject guildMemContainer;

        public void Init()
        {
            InitGuildMemberDamage();
            UpdateDamage(0);
        }

        public void UpdateDamage(int damage)
        {
            lbDamage.text = damage.ToString();
        }

        void Update()
        {
            UpdateTimer();
        }

        void UpdateTimer()
        {
			int milliSeconds = (int)Service.Get<GameModeData>().RuleSystem.GetDuration();
            // The value is passed to FromSeconds, so it is treated as seconds despite its name;
            // 125 gives 02:05.
            TimeSpan t = TimeSpan.FromSeconds(milliSeconds);
            // Only the minutes and seconds components are printed, so a duration of an hour or
            // more drops the hour part.
            lbDuration.text = t.Minutes.ToString("00") + ":" + t.Seconds.ToString("00");
        }

        void InitGuildMemberDamage()
        {
            GuildMemberDamageInfoView[] guildMemberDamageInfoViews = guildMemContainer.GetComponentsInChildren<GuildMemberDamageInfoView>(true);

            for(int i = 0; i < guildMemberDamageInfoViews.Length; i++)
            {
                guildMemberDamageInfoViews[i].Show(new GuildMemberDamageInfoParameter());
            }

            // Reposition runs after every row is shown so the UITable lays them out; the container
            // needs a UITable component.
            guildMemContainer.GetComponent<UITable>().Reposition();
        }
    }
}

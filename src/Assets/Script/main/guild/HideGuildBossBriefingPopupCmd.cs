// Hides the guild boss briefing if it has been made (the team view opens the hero popup over it).
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.main.guild
{
	public class HideGuildBossBriefingPopupCmd : Command
	{
		public override void Execute()
		{
			GameObject popup = Service.Get<GameStaticData>().GetCachePopup(typeof(GuildBossBriefingPopup));
			if (popup)
			{
				popup.GetComponent<GuildBossBriefingPopup>().Hide();
			}
		}
	}
}

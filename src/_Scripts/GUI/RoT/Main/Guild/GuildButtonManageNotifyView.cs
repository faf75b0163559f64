/*
 * The button shows its notification marker exactly when GuildUtils reports a new guild joining
 * request.
 */
using UnityEngine;
using rot.main.guild;
using rot.main.view;

public class GuildButtonManageNotifyView : ButtonNotify
{
	protected override bool IsNotify ()
	{
		return GuildUtils.HasNewGuildJoiningRequest ();
	}
}

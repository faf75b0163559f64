using System.Collections;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;

// Sets the player's gold to the total the server sent; the views watching GOLD update (after the delay, if any).
public class UserSyncGoldCmd : Command
{
	[Inject]
	public UserSyncGoldParameter parameter { get; set; }

	public override void Execute()
	{
		UserData userData = Service.Get<UserData>();
		userData.gold = parameter.currentGold;
		if (parameter.delay > 0f)
		{
			RotCoroutiner.StartCoroutine(Notify(userData, parameter.delay));
		}
		else
		{
			userData.NotifyObservers(UpdateType.GOLD.GetHashCode());
		}
	}

	private static IEnumerator Notify(UserData userData, float delay)
	{
		yield return new WaitForSeconds(delay);
		userData.NotifyObservers(UpdateType.GOLD.GetHashCode());
	}
}

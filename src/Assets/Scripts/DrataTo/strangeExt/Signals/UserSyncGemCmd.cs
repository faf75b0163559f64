using System.Collections;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;

// Sets the player's gems to the total the server sent; the views watching GEM update (after the delay, if any).
public class UserSyncGemCmd : Command
{
	[Inject]
	public UserSyncGemParameter parameter { get; set; }

	public override void Execute()
	{
		UserData userData = Service.Get<UserData>();
		userData.gem = parameter.currentGem;
		if (parameter.delay > 0f)
		{
			RotCoroutiner.StartCoroutine(Notify(userData, parameter.delay));
		}
		else
		{
			userData.NotifyObservers(UpdateType.GEM.GetHashCode());
		}
	}

	private static IEnumerator Notify(UserData userData, float delay)
	{
		yield return new WaitForSeconds(delay);
		userData.NotifyObservers(UpdateType.GEM.GetHashCode());
	}
}

using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// Sets the player's exp to the total the server sent; the views watching EXP update, and a higher level than before
// is a level-up (UserLevelUpSignal).
public class UserSetExpCmd : Command
{
	[Inject]
	public int exp { get; set; }

	public override void Execute()
	{
		UserData userData = Service.Get<UserData>();
		int before = userData.GetLevel();
		userData.exp = exp;
		userData.NotifyObservers(UpdateType.EXP.GetHashCode());
		int after = userData.GetLevel();
		if (after > before)
		{
			Service.Get<SignalManager>().userLevelUpSignal.Dispatch(after);
		}
	}
}

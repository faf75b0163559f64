using drataTo.Utils.Core;
using strange.extensions.command.impl;

// The switch mate (a hired hero) chosen for the next battle; the mate rows listen to the same signal to show it.
public class SelectMateCmd : Command
{
	[Inject]
	public string mateId { get; set; }

	public override void Execute()
	{
		Service.Get<SwitchMateDataManager>().SetCurrentSelectMate(mateId);
	}
}

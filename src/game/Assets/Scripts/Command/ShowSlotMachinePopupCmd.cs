using strange.extensions.command.impl;

// The slot machine.
public class ShowSlotMachinePopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		SlotMachinePopup popup = GetInstance<SlotMachinePopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/SlotMachine/SlotMachinePopup";
	}

	protected override string GetInjectName()
	{
		return "SlotMachinePopup";
	}
}

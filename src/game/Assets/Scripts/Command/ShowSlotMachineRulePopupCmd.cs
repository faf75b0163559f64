using strange.extensions.command.impl;

// The slot machine's rules.
public class ShowSlotMachineRulePopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		SlotMachineRulePopup popup = GetInstance<SlotMachineRulePopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/SlotMachine/SlotMachineRulePopup";
	}

	protected override string GetInjectName()
	{
		return "SlotMachineRulePopup";
	}
}

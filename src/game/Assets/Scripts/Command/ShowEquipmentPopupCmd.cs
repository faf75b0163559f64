/*
 * Opens the equipment popup for one hero, whose collect ID goes out on SignalManager's
 * equipment-select signal before the popup is shown. The inject name here differs from the prefab
 * name.
 */
using rot.command.dispatchsignal;
using drataTo.Utils.Core;
using UnityEngine;

public class ShowEquipmentPopupCmd : BaseShowPopupCmd
{

    [Inject]
    public int heroCollectID { get; set;}

	public override void Execute()
    {
		// An ID of -1 is replaced by the collect ID at slot 0 of the user's dungeon team.
		if (heroCollectID == -1) {
			UserTeam userTeam = Service.Get<UserTeam> ();
			UserData userData = Service.Get<UserData> ();
			TeamData teamData = userTeam.GetTeamData (userData.dungeonTeamID);
			heroCollectID = teamData.GetHeroCollectId (0);
		}

        Service.Get<rot.main.datamanager.SignalManager>().sendChangeEquipmentSelectHeroSignal.Dispatch(heroCollectID);

		var popup = GetInstance<EquipmentPopup>();
		popup.Show();
    }

    protected override string GetAssetPath()
    {
		return "GUIPrefabs/Popup/EquipmentPopup";
    }

    protected override string GetInjectName()
    {
        return "EquipEquipmentPopup";
    }
}

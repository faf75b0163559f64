/*
 * Target-hero picker for the inn, built on the equipment target picker. Select registers the
 * chosen hero for hire and closes the popup.
 */
using nFury.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

public class GuildInnSelectTargetHeroPopup : EquipmentSelectTargetHeroPopup
{
    public GameObject btnSelect;

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btnSelect).onClick += Select;
    }

    public override void Show()
    {
        // When no target hero is set (-1), this preselects the first hero of the dungeon team by
        // dispatching the change signal before the base Show runs.
        if (Service.Get<EquipmentDataManager>().GetTargetHero() == -1)
        {
            UserTeam model = Service.Get<UserTeam>();
            UserData userData = Service.Get<UserData>();
            TeamData teamData = model.GetTeamData(userData.dungeonTeamID);
            int tobeTargetCollectId = teamData.GetHeroCollectId(0);
            Service.Get<SignalManager>().sendChangeEquipmentSelectHeroSignal.Dispatch(tobeTargetCollectId);
        }
        base.Show();
    }

    private void Select(GameObject o)
    {
        EquipmentDataManager equipmentDataManager = Service.Get<EquipmentDataManager>();
        // The hero that is currently targeted is looked up by id, and its collectID is sent with
        // the hire-registration signal.
        HeroCollectData tobeTarget = Service.Get<UserCollectData>().GetHeroCollectData(equipmentDataManager.GetTargetHero());
        Service.Get<SignalManager>().sendRegisterHeroForHireSignal.Dispatch(tobeTarget.collectID);
        Hide();
    }
}

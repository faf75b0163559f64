/*
 * Shows a label with the total team power. It is recomputed on every enable, and it is also
 * recomputed through the notify queue when team data or hero upgrades change while the object is
 * active.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;

public class PowerMeasurementView : MonoBehaviour, Observer<UserCollectData>, Observer<UserTeam>
{
    private List<HeroData> heroDataList;

    public UILabel powerMeasurementLabel;

    private void Start()
    {
        // Subscribed in Start and removed together in OnDestroy.
        Service.Get<UserTeam>().AddObserver(this, UpdateType.TEAM_DATA.GetHashCode());
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.UPGRADE_HERO.GetHashCode());
    }

    private void OnEnable()
    {
        UpdatePowerMeasurement();
    }

    private void OnDestroy()
    {
        Service.Get<UserTeam>().RemoveObserver(this);
        Service.Get<UserCollectData>().RemoveObserver(this);
    }
    
    public void UpdatePowerMeasurement()
    {
        // Adds up each member's value from CalculateMemberAPvalue, comparing full abilities with
        // the enchanted abilities, then rounds up. For example, 1234.2 shows as 1235.
        heroDataList = Service.Get<DungeonTeamDataManager>().GetListMemberData();
        float power = 0;
        for (int i = 0; i < heroDataList.Count; i++)
        {
            EntityAbilities fullEntityAbilities = Service.Get<DungeonTeamDataManager>().GetMemberFullAbilities(i);
            var userEntityAbilities =
                Service.Get<DungeonTeamDataManager>().GetMemberData(i).GetAbilitiesWithEnchant();
            var averagePower = Tools.CalculateMemberAPvalue(fullEntityAbilities, userEntityAbilities);
            power += averagePower;
        }
		powerMeasurementLabel.text = Mathf.CeilToInt(power).ToString();
    }

    public void UpdateObserver(UserTeam subcriber, int type)
    {
        // Notifications are ignored while the object is inactive. OnEnable recomputes anyway, so
        // anything missed while hidden is picked up when it is shown again.
        if (NGUITools.GetActive(this.gameObject))
        {
            Service.Get<NotifyObserverQueue>().AddQueue(type, () =>
                {
                    UpdatePowerMeasurement();
                }
            );
        }
    }

    public void UpdateObserver(UserCollectData subcriber, int type)
    {
        if (NGUITools.GetActive(this.gameObject))
        {
            Service.Get<NotifyObserverQueue>().AddQueue(type, () =>
                {
                    UpdatePowerMeasurement();
                }
            );
        }
    }
}

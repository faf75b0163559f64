/*
 * Builds the list of hireable guild heroes. Init converts the joined guild's hero papers, except
 * those owned by the current user, into GuildHireHero mates, stores them in SwitchMateDataManager
 * and dispatches the switch-mate update so tables refresh.
 */
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using Assets.Scripts.net.model.userdata.hero;
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

public class GuildHireHeroesTable : SwitchMateTable 
{
    internal void Init()
    {
        Service.Get<SwitchMateDataManager>().SetListMates(GetHireList());
        Service.Get<SignalManager>().onUpdateSwitchMateSignal.Dispatch();
    }

    /// <summary>
    /// Overridden empty without calling base, so enabling the table runs no base enable logic; data
    /// is loaded only through Init.
    /// </summary>
    protected override void OnEnable()
    {
    }

    List<SwitchMate> GetHireList()
    {
        List<SwitchMate> result = new List<SwitchMate>();
        HeroPaper[] list = Service.Get<UserData>().userGuildData.joinedGuild.heroPapers;
        string myPlayerId = Service.Get<UserData>().userId;
        for (int i = 0; i < list.Length; i++)
        {
            HeroPaper heroPaper = list[i];
            if (heroPaper.ownerId.Equals(myPlayerId) == false)
            {
                // Each paper becomes a mate keyed by paper id and owner, carrying the hero's
                // config id, level and upgrade level.
                GuildHireHero guildHireHero = new GuildHireHero(heroPaper.id, heroPaper.ownerId, heroPaper.hero.configId, heroPaper.hero.level, heroPaper.hero.upgradeLevel);
                result.Add(guildHireHero);
            }
        }
        return result;
    }
}

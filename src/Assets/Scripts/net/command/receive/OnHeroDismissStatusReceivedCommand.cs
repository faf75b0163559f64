/*
 * Handles a failed hero dismiss. Unless the status is NO_INVENTORY_HERO_FOUND, it shows an error
 * popup, preferring a client-computed reason from GetError over the localized status text. The
 * cached request's onFailure callback runs in every case.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model;

public class OnHeroDismissStatusReceivedCommand : strange.extensions.command.impl.Command
{
    [Inject]
    public RecNotifyApiStatus status { get; set; }

    [Inject]
    public CacheServerRequestData cacheServerRequestData { get; set; }

    public override void Execute()
    {
        // NO_INVENTORY_HERO_FOUND skips the popup but still reaches the failure callback below.
        if (status.statusCode != StatusCode.NO_INVENTORY_HERO_FOUND)
        {
            var message = string.IsNullOrEmpty(GetError()) ? Localization.Get(status.statusCode.ToString()) : GetError();

            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(
                message,
                LocalizationText.OK_UPCASE
            ));
        }
        cacheServerRequestData.GetHeroDismissRequest().onFailure.Execute();
    }

    /// <summary>
    /// Returns a localized reason only when the cached request targets Purpose.ALL; any other
    /// target gives null, so the caller falls back to the status text.
    /// </summary>
    private string GetError()
    {
        SendHeroDismissObject obj = cacheServerRequestData.GetHeroDismissRequest();
        Purpose target = obj.teamToDismiss;
        if (target == Purpose.ALL)
        {
            List<TeamData> teams = Service.Get<UserTeam>().GetListTeamHaveHero(obj.collectedHeroId);
            // Checks every team that holds the hero, and the first match wins. In scenario mode,
            // the hero at index 0 gives the leader error. Otherwise, a team holding exactly one
            // hero gives the last-hero error.
            for (int i = 0; i < teams.Count; i++)
            {
                TeamData team = teams[i];
                bool isScenarioTeam = Utils.IsScenarioTeam(target);
                if (isScenarioTeam)
                {
                    int index = team.team.IndexOf(obj.collectedHeroId);
                    if (index == 0)
                    {
                        return LocalizationText.DISMISS_ALL_ERROR_IS_LEADER;
                    }
                }
                else
                {

                    if (team.GetHeroData().Count == 1)
                    {
                        return LocalizationText.DISMISS_ALL_ERROR_LAST_HERO;
                    }
                }
            }

            // Counts the teams holding the hero and subtracts one for the first team whose id
            // equals the target. For example, two teams with no match leave 2 and return null,
            // while zero teams return the last-hero error.
            int remain = teams.Count;
            for (int i = 0; i < teams.Count; i++)
            {
                if (teams[i].teamId == target)
                {
                    remain--;
                    break;
                }
            }

            return remain > 0 ? null : LocalizationText.DISMISS_ALL_ERROR_LAST_HERO;
        }

        return null;
    }
}

/*
 * Completes a dismiss request using the cached request. For a single team the hero is removed from
 * that team only. For Purpose.ALL it is removed from every team and the dismiss-all signal fires.
 * The cached onSuccess callback runs in both cases.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using Sfs2X.Entities.Data;

public class OnHeroDismissCommand : strange.extensions.command.impl.Command
{
    [Inject]
    public CacheServerRequestData cacheServerRequestData { get; set; }

    public override void Execute()
    {
        UserTeam userTeam = Service.Get<UserTeam>();
        SendHeroDismissObject obj = cacheServerRequestData.GetHeroDismissRequest();
        if (obj.teamToDismiss != Purpose.ALL)
        {
            userTeam.DismissHeroInTeam(obj.teamToDismiss, obj.collectedHeroId);
        }
        else
        {
            userTeam.DissmissAll(obj.collectedHeroId);
            Service.Get<SignalManager>().onHeroDismissAllSuccessSignal.Dispatch();
        }
        cacheServerRequestData.GetHeroDismissRequest().onSuccess.Execute();
    }
}

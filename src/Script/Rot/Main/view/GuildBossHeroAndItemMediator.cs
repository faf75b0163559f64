/*
 * Supplies the injected guild boss hero popup as the view the shared hero-and-item mediator works
 * on.
 */
using rot.config;
using rot.main.datamanager;
using rot.main.view;
using UnityEngine;

public class GuildBossHeroAndItemMediator : AbsHeroAndItemMediator
{
    [Inject]
    public GuildBossHeroPopup view { get; set; }

    protected override HeroAndItemPopup GetView()
    {
        return view;
    }
}

/*
 * Lists guild members by the damage they dealt to a guild boss. Show takes the base hp from the
 * first mob spawn of the current DungeonData and finds the boss record in the joined guild through
 * the scenario config. It sorts the boss's damage dealers from most to least damage, makes sure
 * the table has a row per dealer and fills the rows in that order. Extra rows are hidden, and the
 * table is repositioned at the end.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.main.guild;
using rot.main.view;
using System;

using UnityEngine;
using Assets.Scripts.net.model.userdata;
using System.Collections;

public class GuildBossDamageRankingPopup : BasePopup
{
    public GameObject btnClose;
    public UITable container;

    /// <summary>
    /// Starts empty and is replaced by the table's rows only when Show adds new rows.
    /// </summary>
    private GuildBossDamageRankingItemView[] rankViews = new GuildBossDamageRankingItemView[0];

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btnClose).onClick += Close;
    }

    public void Show(int dungeonId)
    {
        NGUITools.SetActive(gameObject, true);

        DungeonData dungeonData = Service.Get<DungeonData>();
        int monsterId = dungeonData.mobSpawns[0].id;
        int level = dungeonData.mobSpawns[0].level;
        MonsterData monsterData = new MonsterData(monsterId, level);

        Assets.Scripts.net.model.userdata.Guild guildData = Service.Get<UserData>().userGuildData.joinedGuild;
        ScenarioGuildBossInfo bossInfo = Service.Get<ConfigManager>().GetScenarioGuildConfig().GetGuildBossInfoByDungeonId(dungeonId);

        Boss boss = guildData.GetWorld(bossInfo.worldId).GetBoss(bossInfo.id);
        // The monster's max hp at this level is the base for each member's damage fraction.
        int initHp = (int)monsterData.GetBasicAbilities().maxHp;
        Array.Sort(boss.dmgDealers, new DamageDealerComparer());
        bool needCheckAndAddView = false;
        int totalDamageDealer = boss.dmgDealers.Length;

        // Rows are only ever added here: with 3 rows in the table and 5 dealers, 2 prefab rows are
        // instantiated.
        if (container.transform.childCount < totalDamageDealer)
        {
            needCheckAndAddView = true;

            GameObject bossRankItem = Resources.Load<GameObject>("GUIPrefabs/Guild/GuildBossDamageRankingItem");
            int totalNewNeeded = totalDamageDealer - container.transform.childCount;

            for(int i = 0; i < totalNewNeeded; i ++)
            {
                NGUITools.AddChild(container.gameObject, bossRankItem);
            }
        }

        if(needCheckAndAddView)
        {
            rankViews = container.GetComponentsInChildren<GuildBossDamageRankingItemView>(true);
        }

        // Displayed rank, advanced only when a row is shown, so a dealer without member data
        // leaves no gap: with dealers A, B and C where B has none, A shows 1 and C shows 2.
        int i2 = 1;

        for (int i = 0; i < rankViews.Length; i++)
        {
            if (i < totalDamageDealer)
            {
                Assets.Scripts.net.model.userdata.BossDamageDealer damageDealer = boss.dmgDealers[i];
                GuildMemberData playerInfo = guildData.GetMemberData(damageDealer.userId);
                if (damageDealer != null && null != playerInfo)
                {
                    // The fraction is damage over base hp, so 2500 / 10000 gives 0.25; the level
                    // comes from the member's exp string parsed as an int.
                    rankViews[i].Show(i2,
                        damageDealer.DealtDamageSoFar,
                        damageDealer.DealtDamageSoFar / (float)initHp,
                        playerInfo.displayName,
                        UserTools.GetLevel(int.Parse(playerInfo.exp)),
                        playerInfo.avatar);
                    i2++;
                }
                else
                {
                    rankViews[i].Hide();
                }
            }
            else
            {
                rankViews[i].Hide();
            }
        }
        container.Reposition();
    }

    private void Close(GameObject o)
    {
        Hide();
    }
}

/// <summary>
/// Orders damage dealers by descending damage by negating the ascending comparison: 500 against 200
/// compares as positive, so negating it puts 500 first.
/// </summary>
public class DamageDealerComparer : IComparer
{
    public int Compare(object x, object y)
    {
        Assets.Scripts.net.model.userdata.BossDamageDealer a = x as Assets.Scripts.net.model.userdata.BossDamageDealer;
        Assets.Scripts.net.model.userdata.BossDamageDealer b = y as Assets.Scripts.net.model.userdata.BossDamageDealer;
        return -a.DealtDamageSoFar.CompareTo(b.DealtDamageSoFar);
    }
}

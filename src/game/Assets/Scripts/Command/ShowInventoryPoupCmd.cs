/*
 * Fills an existing inventory view with collected items chosen by the injected
 * ShowInventoryParameter. GetCollectData builds the list from the inventory type. Show then gets
 * that list plus the parameter's collect type, rule and comparer. Most types read the player's
 * UserCollectData, and the friend type reads the visited user's data. The book type reads
 * BookDataManger and also updates seen-hero state, and it may dispatch a read-hero request.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.main.datamanager;
using rot.net;

/// <summary>
/// Derives from Command directly rather than BaseShowPopupCmd, because it fills the inventory
/// carried in the parameter instead of loading a prefab.
/// </summary>
public class ShowInventoryPoupCmd : Command
{
    [Inject]
    public ShowInventoryParameter parameter { get; set; }

    public override void Execute()
    {
        // A null inventory makes Execute a no-op, and GetCollectData never runs, so the BOOK side
        // effects are skipped as well.
        if(parameter.inventory != null)
        {
            parameter.inventory.Show(GetCollectData(), parameter.collectType, parameter.rule, parameter.comparer);
        }
    }

    /// <summary>
    /// Returns the list for parameter.inventoryType. An inventory type that no case matches yields
    /// the empty list created up front.
    /// </summary>
    private List<ICollectData> GetCollectData()
    {
        UserCollectData userCollectData = Service.Get<UserCollectData>();
		var retVal = new List<ICollectData>();

		switch (parameter.inventoryType)
		{
		// UPGRADE, COMBINE, TEAM_FORMATION, TRANSCEND and EQUIPMENT_SELECTHERO all call HeroList
		// with the same comparer and rule.
		case InventoryType.UPGRADE:
			retVal = userCollectData.HeroList(parameter.comparer, parameter.rule);
			break;

		case InventoryType.COMBINE:
            retVal = userCollectData.HeroList(parameter.comparer, parameter.rule);
			break;

		case InventoryType.TEAM_FORMATION:
            retVal = userCollectData.HeroList(parameter.comparer, parameter.rule);
			break;

		case InventoryType.HERO_AND_SCROLL:
			
			// Here collectType picks the source: HERO gives heroes, and any other value gives
			// scrolls.
			retVal = (parameter.collectType == CollectType.HERO) ? 
                userCollectData.HeroList(parameter.comparer, parameter.rule) : 
                userCollectData.ScrollList(parameter.comparer, parameter.rule);

			break;

		case InventoryType.DEVIL_PIECE:
			
            // Devil pieces ignore the parameter's comparer and always sort with a new
            // DevilPieceComparer.
            retVal = userCollectData.ShardList(new DevilPieceComparer(), parameter.rule);
			
			break;
			
		case InventoryType.EQUIPMENT:
			
            retVal = userCollectData.EquipmentList(parameter.comparer, parameter.rule);
			
			break;
			
		case InventoryType.COMBINE_SCROLL:
			
			retVal = userCollectData.ScrollList(parameter.comparer, parameter.rule);
			
			break;
			
		case InventoryType.TRANSCEND:
			
			retVal = userCollectData.HeroList(parameter.comparer, parameter.rule);
			
			break;

        case InventoryType.BOOK:

            // The returned list is this one from BookDataManger. The steps after it only sync
            // seen-hero state and do not change the result.
            var list = Service.Get<BookDataManger>().GetListData(parameter.collectType, parameter.comparer, parameter.rule);
            retVal = list;

            // IDs held in CacheServerRequestData.readHeroBook are marked seen in the user's
            // HeroBookData, and ResetReadHero then clears that cache.
            List<int> gainNewHeroIds = Service.Get<CacheServerRequestData>().readHeroBook;
            HeroBookData heroBookData = Service.Get<UserData>().heroBookData;
            for (int i = 0; i < gainNewHeroIds.Count; i++)
            {
                heroBookData.SetHasSeen(gainNewHeroIds[i]);
            }

            Service.Get<CacheServerRequestData>().ResetReadHero();

            // Collects each listed ID the user owns but has not seen. For example, owned IDs 3 and
            // 7 with only 3 seen give [7].
            List<int> needSendReadHeroList = new List<int>();
            for (int i = 0; i < list.Count; i++)
            {
                bool isSeen = heroBookData.HasSeen(list[i].ID);
                bool hasHero = heroBookData.HasHero(list[i].ID);
                if (hasHero && !isSeen)
                {
                    needSendReadHeroList.Add(list[i].ID);
                }
            }
            // When every owned hero in the list is already seen, nothing is dispatched or added to
            // the cache.
            if (needSendReadHeroList.Count > 0)
            {
                Service.Get<SignalManager>().sendReadHeroBookSignal.Dispatch(needSendReadHeroList.ToArray());
                Service.Get<CacheServerRequestData>().AddReadHero(needSendReadHeroList.ToArray());
            }

            break;

		case InventoryType.FRIEND_INVENTORY:

			// Friend inventory takes its heroes from the visited user's collect data in
			// GameStaticData, not from the player's own data.
			var friendUserCollectData = Service.Get<GameStaticData>()
				.visitUserParameter.userCollectData;
            retVal = friendUserCollectData.HeroList(parameter.comparer, parameter.rule);

			break;
			
		case InventoryType.EQUIPMENT_SELECTHERO:
			var heroes = userCollectData.HeroList(parameter.comparer, parameter.rule);
			retVal = heroes;
			break;

        case InventoryType.SOCKET_GEM:
            retVal = userCollectData.SocketGemList(parameter.comparer, parameter.rule);
            break;
		}

		return retVal;
    }
}

using System.Collections.Generic;
using System.Reflection;
using drataTo.Utils.Core;
using UnityEngine;

// The inventory's rules: hero slots, summoning a hero from combine scrolls, and how a card of the inventory shows a
// hero, an equipment or a scroll. A scroll's id is a hero group;
// it summons the lowest-grade visible hero of that group once the player holds the scrolls that grade needs.
public static class InventoryTools
{
	public static bool IsMaxHeroSlot(int maxHeroSlot)
	{
		return Service.Get<UserCollectData>().hero.Count >= maxHeroSlot;
	}

	public static int ScrollSummonMinHero(int groupId)
	{
		List<int> heroes = Service.Get<ConfigManager>().GetHeroConfig().GetListSubIDWithGroup(groupId);
		return heroes.Count > 0 ? heroes[0] : -1;
	}

	public static int CombineScrollMinGrade(ICollectData scroll)
	{
		HeroAdvanceStats stats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(ScrollSummonMinHero(scroll.ID));
		return stats != null ? stats.grade : 0;
	}

	public static bool ScrollAvailableSummon(ICollectData scroll)
	{
		CombineScrollCollectData data = scroll as CombineScrollCollectData;
		if (data == null || ScrollSummonMinHero(data.ID) == -1)
		{
			return false;
		}
		ScrollSummoningRequire require = Service.Get<ConfigManager>().GetScrollSummoningConfig().GetScrollSummoningRequire(CombineScrollMinGrade(data));
		return require != null && data.quantity >= require.requiredScrolls;
	}

	// The inventory's card prefab carries a generic item view; a screen turns it into its own view: the view of type T
	// is added (or found) and gets the widgets the generic view holds, field by field of the same name and type, and the
	// child of that name for a widget no view holds.
	public static GameObject MapClassValue<T>(GameObject item) where T : MonoBehaviour
	{
		T view = item.GetComponent<T>();
		if (view == null)
		{
			view = item.AddComponent<T>();
		}
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		MonoBehaviour[] others = item.GetComponents<MonoBehaviour>();
		for (System.Type t = typeof(T); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
		{
			foreach (FieldInfo field in t.GetFields(flags | BindingFlags.DeclaredOnly))
			{
				if (!typeof(Object).IsAssignableFrom(field.FieldType) || (Object)(field.GetValue(view) as Object) != null)
				{
					continue;
				}
				Object value = null;
				for (int i = 0; i < others.Length && value == null; i++)
				{
					if (others[i] == view || others[i] == null)
					{
						continue;
					}
					FieldInfo source = others[i].GetType().GetField(field.Name, flags);
					if (source != null && field.FieldType.IsAssignableFrom(source.FieldType))
					{
						value = source.GetValue(others[i]) as Object;
					}
				}
				if (value == null)
				{
					Transform child = FindDeep(item.transform, field.Name);
					if (child != null)
					{
						value = field.FieldType == typeof(GameObject) ? (Object)child.gameObject
							: typeof(Component).IsAssignableFrom(field.FieldType) ? GetComponentOfType(child, field.FieldType) : null;
					}
				}
				if (value != null)
				{
					field.SetValue(view, value);
				}
			}
		}
		return item;
	}

	// GetComponent<type> for a type known at run time.
	private static Object GetComponentOfType(Transform t, System.Type type)
	{
		foreach (MethodInfo method in typeof(Component).GetMethods())
		{
			if (method.Name == "GetComponent" && method.IsGenericMethodDefinition && method.GetParameters().Length == 0)
			{
				return method.MakeGenericMethod(type).Invoke(t, null) as Object;
			}
		}
		return null;
	}

	private static Transform FindDeep(Transform parent, string name)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			if (child.name == name)
			{
				return child;
			}
			Transform found = FindDeep(child, name);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	// A card of the inventory's prefab under the container, as the view T.
	public static T InstantiateItem<T>(GameObject container) where T : MonoBehaviour
	{
		GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Inventory/BaseInventoryItem");
		GameObject item;
		if (prefab != null)
		{
			item = NGUITools.AddChild(container, prefab);
		}
		else
		{
			item = new GameObject("BaseInventoryItem");
			item.transform.parent = container.transform;
		}
		return MapClassValue<T>(item).GetComponent<T>();
	}

	// A hero's card: level, name, upgrade, icon, quality frame, support icon and stars (any widget may be left out).
	public static void ShowCard(HeroData heroData, UILabel lv, UILabel name, UILabel enchant, UISprite icon, UISprite bgQuality, UISprite iconSupport, UISprite iconTop, UISprite star)
	{
		if (heroData == null)
		{
			return;
		}
		HeroAdvanceStats stats = heroData.HeroAdvanceStats;
		if (lv != null) lv.text = Utils.GetHeroLv(heroData);
		if (name != null) name.text = Utils.GetHeroFullName(stats);
		if (enchant != null) enchant.text = Utils.GetHeroEnchantWithColor(heroData.enchantLv);
		if (icon != null) icon.spriteName = Utils.GetHeroIcon(stats, icon);
		if (bgQuality != null) bgQuality.spriteName = Utils.GetHeroQualityBg(heroData.grade, bgQuality);
		if (iconSupport != null) iconSupport.spriteName = Utils.GetSupportSpriteName(heroData);
		if (iconTop != null) NGUITools.SetActive(iconTop.gameObject, false);
		if (star != null)
		{
			star.spriteName = Utils.GetHeroStarSpriteName(heroData);
			star.MakePixelPerfect();
		}
	}

	public static void ShowCard(HeroData heroData, UILabel lv, UILabel name, UILabel enchant, UISprite icon, UISprite bgQuality, UISprite iconSupport, UISprite star)
	{
		ShowCard(heroData, lv, name, enchant, icon, bgQuality, iconSupport, null, star);
	}

	public static void ShowCard(HeroData heroData, UILabel lv, UILabel enchant, UISprite icon, UISprite bgQuality, UISprite star)
	{
		ShowCard(heroData, lv, null, enchant, icon, bgQuality, null, null, star);
	}

	// A hero of the player's collection; the "in use" mark shows when the hero stands in the team of that purpose.
	public static void ShowCard(HeroCollectData collectData, Purpose team, UILabel lv, UILabel name, UILabel enchant, UISprite icon, UISprite bgQuality, UISprite iconSupport, UISprite inUse, UISprite iconTop, UISprite star)
	{
		if (collectData == null)
		{
			return;
		}
		ShowCard(collectData.GetHeroData(), lv, name, enchant, icon, bgQuality, iconSupport, iconTop, star);
		if (inUse != null)
		{
			bool inTeam = collectData.collectID > 0 && Service.Get<UserTeam>().GetSlotInTeam(team, collectData.collectID) >= 0;
			NGUITools.SetActive(inUse.gameObject, inTeam);
		}
	}

	// An equipment's card: enhance level, quality frame, icon, stars and, when given, its first socket's gem.
	public static void ShowEquipment(EquipmentData data, int gemId, UILabel enhance, UISprite bgQuality, UISprite icon, UISprite star, UISprite gemIcon)
	{
		ShowEquipment(data, enhance, bgQuality, icon, star);
		if (gemIcon != null)
		{
			rot.config.GemStats gem = gemId >= 0 ? Service.Get<ConfigManager>().GetGemConfig().GetGemStats(gemId) : null;
			gemIcon.spriteName = gem != null ? Utils.GetSocketGemIcon(gem, gemIcon) : string.Empty;
		}
	}

	public static void ShowEquipment(EquipmentData data, UILabel enhance, UISprite bgQuality, UISprite icon, UISprite star)
	{
		if (data == null)
		{
			return;
		}
		rot.net.EquipmentConfigId config = data.GetConfigId();
		if (enhance != null) enhance.text = data.enhanceLv > 0 ? "+" + data.enhanceLv : string.Empty;
		if (bgQuality != null) bgQuality.spriteName = Utils.GetEquipmentQualityBg(config);
		if (icon != null) icon.spriteName = Utils.GetEquipmentIcon(config, icon);
		if (star != null)
		{
			star.spriteName = Utils.GetEquipmenStarIcon(config);
			star.MakePixelPerfect();
		}
	}

	public static void ShowCombineScroll(CombineScrollCollectData scroll, UILabel name, UILabel quantity, UISprite icon, UISprite bgQuality)
	{
		ShowCombineScrollInNormalInventory(scroll, name, icon, bgQuality);
		if (quantity != null && scroll != null)
		{
			quantity.text = "x" + Utils.NumberFormat(scroll.quantity);
		}
	}

	public static void ShowCombineScrollInNormalInventory(CombineScrollCollectData scroll, UILabel name, UISprite icon, UISprite bgQuality)
	{
		if (scroll == null)
		{
			return;
		}
		if (name != null) name.text = Utils.GetScrollFullName(scroll.ID);
		if (icon != null) icon.spriteName = Utils.GetScrollIcon(scroll.ID, icon);
		if (bgQuality != null) bgQuality.spriteName = Utils.GetScrollBgQuality(scroll.ID);
	}
}

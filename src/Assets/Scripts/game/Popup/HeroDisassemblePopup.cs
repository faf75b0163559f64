/*
 * Confirms disassembling a hero into combine scrolls. Two item views built in Awake show the hero
 * and the scrolls it yields, while the scroll count and gold cost come from the disassemble config
 * for the hero's grade. Confirm first warns through a separate popup when the hero has equipment
 * on, then checks gold. If the gold is enough, it hides and sends the disassemble signal with the
 * hero's collect ID.
 */
using System.Collections.Generic;
using drataTo.Utils;
using rot.main.datamanager;
using UnityEngine;

public class HeroDisassemblePopup : BasePopup
{
	public UITable table;
	public UILabel lb_cost;
	public UILabel lb_desc;
	
	public GameObject btn_close;
	public GameObject btn_confirm;

	private HeroDisassemblePopupItemView[] ItemViews;
	private HeroCollectData heroCollectData;

	protected override void Awake ()
	{
		base.Awake ();
		InitItem();
		UIEventListener.Get(btn_close).onClick += Hide;
		UIEventListener.Get(btn_confirm).onClick += Confirm;
	}
	
	protected override void onEnable ()
	{
		base.onEnable ();
		Core.Service.Get<TutorialManager>().Dispatch(TutorialKey.DISASSEMBLE_CONFIRM_POPUP);
	}

	private void InitItem()
	{
		// Each of the two slots is a copy of the base inventory item prefab with
		// HeroDisassemblePopupItemView mapped onto it; slot 0 holds the hero and slot 1 the
		// scrolls.
		GameObject template = Resources.Load<GameObject>("GUIPrefabs/Inventory/BaseInventoryItem");
		ItemViews = new HeroDisassemblePopupItemView[2];
		for (int i = 0; i < 2; i ++)
		{
			GameObject obj = NGUITools.AddChild(table.gameObject, template);
			InventoryTools.MapClassValue<HeroDisassemblePopupItemView> (obj);
			ItemViews[i] = obj.GetComponent<HeroDisassemblePopupItemView>();
		}
	}

	public void Show(HeroCollectData heroCollectData)
	{
		NGUITools.SetActiveSelf(gameObject, true);
		this.heroCollectData = heroCollectData;

		HeroDisassembleInfo disassembleInfo = GetDisassembleInfo ();

		// The scrolls belong to the hero's group, and their quantity is the config's scroll count.
		CombineScrollCollectData scrollCollectData = new CombineScrollCollectData(GetHeroAdvanceStats().group, -1);
		scrollCollectData.quantity = disassembleInfo.scrollCount;
		
		ItemViews[0].Show(heroCollectData);
		ItemViews[1].Show(scrollCollectData);

		lb_cost.text = Utils.NumberFormat (disassembleInfo.requiredGold);

		string scrollName = Utils.GetScrollFullName(scrollCollectData.ID);
		string heroName = Utils.GetHeroFullName(heroCollectData.ID);
		lb_desc.text = string.Format(LocalizationText.DISASSEMBLE_CONFIRM_TIP1, heroName, scrollName, disassembleInfo.scrollCount);
	}

	private void Confirm(GameObject o)
	{
		HeroData heroData = heroCollectData.GetHeroData();
		List<EquipmentData> equipList = heroData.GetIdEquipmentUsing ();
		EventDelegate callback = new EventDelegate (delegate {
			EventDelegate callback2 = new EventDelegate (delegate {
				// The popup hides before the disassemble signal goes out.
				Hide ();
				Core.Service.Get<SignalManager> ().sendDisassembleHeroSignal.Dispatch (heroCollectData.collectID);
			});
			// Gold is read when the callback runs, after any equipment warning: with 5000 required
			// and 4999 gold, the not-enough-gold popup appears and nothing is sent.
			if (Core.Service.Get<UserData> ().gold < GetDisassembleInfo().requiredGold)
			{
				Core.Service.Get<SignalManager> ().notEnoughGoldPopupSignal.Dispatch ();
			}
			else
			{
				callback2.Execute ();
			}
		});

		// With equipment on, the callback runs only through the warning popup's confirm action;
		// its other action is an empty delegate.
		if (equipList.Count > 0)
		{
			ShowHeroEquipmentUsingParameter parameter = new ShowHeroEquipmentUsingParameter (equipList, LocalizationText.IF_YOU_DISASSEMBLE_HERO, callback, new EventDelegate ());
			Core.Service.Get<SignalManager> ().showHeroEquipmentUsingPopupSignal.Dispatch (parameter);
		}
		else
		{
			callback.Execute ();
		}
	}

	private HeroDisassembleInfo GetDisassembleInfo ()
	{
		HeroAdvanceStats heroAdvanceStat = GetHeroAdvanceStats();
		return Core.Service.Get<ConfigManager> ().GetHeroDisassembleConfig ().GetDisassembleInfo (heroAdvanceStat.grade);
	}

	private HeroAdvanceStats GetHeroAdvanceStats()
	{
		return Core.Service.Get<ConfigManager> ().GetHeroConfig ().FindHeroAdvanceStats (heroCollectData.ID);
	}
}

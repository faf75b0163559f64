using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

// A team whose slots can be edited (TeamView and the formation views): while shown it hands its slots to
// ModifyTeamCacheData, and a tap on a slot selects it there for a swap, or says why a locked slot is locked.
// A hero info popup's buttons come here too: add a hero to the first free slot, pick a hero's slot to swap, cancel.
public abstract class TeamEditView : View
{
	protected abstract GameObject[] GameObjectClick();

	public abstract CardViewType GetCardViewType(GameObject o, out int slot);

	protected abstract UIWidget GetInventoryCenterPoint();

	protected abstract bool CheckServer();

	protected override void Awake()
	{
		base.Awake();
		GameObject[] objects = GameObjectClick();
		for (int i = 0; objects != null && i < objects.Length; i++)
		{
			UIEventListener.Get(objects[i]).onClick += OnClickCard;
		}
	}

	protected virtual void OnEnable()
	{
		ModifyTeamCacheData cache = Service.Get<ModifyTeamCacheData>();
		if (cache == null)
		{
			return;
		}
		cache.teamEditView = this;
		UpdateGameObj();
		cache.InventoryCenterPoint = GetInventoryCenterPoint();
		cache.CheckServer = CheckServer();
		cache.Enable = true;
	}

	// Hands the slots' objects (as they stand now) to ModifyTeamCacheData while this team is the one edited.
	protected void UpdateGameObj()
	{
		ModifyTeamCacheData cache = Service.Get<ModifyTeamCacheData>();
		if (cache == null || cache.teamEditView != this)
		{
			return;
		}
		Dictionary<int, GameObject> slots = new Dictionary<int, GameObject>();
		GameObject[] objects = GameObjectClick();
		for (int i = 0; objects != null && i < objects.Length; i++)
		{
			int slot;
			GetCardViewType(objects[i], out slot);
			slots[slot] = objects[i];
		}
		cache.ListSlotObject = slots;
	}

	protected virtual void OnDisable()
	{
		ModifyTeamCacheData cache = Service.Get<ModifyTeamCacheData>();
		if (cache != null && cache.teamEditView == this)
		{
			cache.Reset();
		}
	}

	private void OnClickCard(GameObject o)
	{
		int slot;
		CardViewType type = GetCardViewType(o, out slot);
		if (type == CardViewType.LOCK)
		{
			OnClickSlotLock(slot);
		}
		else if (type == CardViewType.EQUIP)
		{
			Service.Get<ModifyTeamCacheData>().OnSelectTeamSlot(slot);
		}
	}

	protected virtual void OnClickSlotLock(int slot)
	{
		int[] unlock = Service.Get<ConfigManager>().GetConstantConfig().teamSlotUnlockLevel;
		int level = unlock != null && slot >= 0 && slot < unlock.Length ? unlock[slot] : 0;
		Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(string.Format(LocalizationText.LEVEL_UNLOCK_SLOT, level));
	}

	public virtual void AddHeroMode(AddHeroToTeamParameter parameter)
	{
		ModifyTeamCacheData cache = Service.Get<ModifyTeamCacheData>();
		GameObject[] objects = GameObjectClick();
		int emptySlot = -1;
		for (int i = 0; objects != null && i < objects.Length; i++)
		{
			int slot;
			if (GetCardViewType(objects[i], out slot) == CardViewType.EMPTY && (emptySlot == -1 || slot < emptySlot))
			{
				emptySlot = slot;
			}
		}
		if (emptySlot == -1)
		{
			Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(Localization.Get("TEAM_IS_FULL"));
			return;
		}
		SendHeroAddObject add = new SendHeroAddObject(parameter.collectId, emptySlot, cache.Team);
		if (CheckServer())
		{
			Service.Get<SignalManager>().sendHeroAddSignal.Dispatch(add);
		}
		else
		{
			Service.Get<SignalManager>().quickHeroAddToTeamSignal.Dispatch(add);
		}
	}

	public virtual void SwapHeroMode(SwapHeroInTeamParameter parameter)
	{
		Service.Get<ModifyTeamCacheData>().OnSelectTeamSlot(parameter.position);
	}

	public virtual void CancelChangeTeam()
	{
		Service.Get<ModifyTeamCacheData>().slotSelected = -1;
		Service.Get<SignalManager>().hideTeamMofifyMaskPopupSignal.Dispatch();
	}
}

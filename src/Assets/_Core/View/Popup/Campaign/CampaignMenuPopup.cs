using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using UnityEngine;

// The campaign menu: the scenario (world map), the elite dungeons and the tower of devils.
public class CampaignMenuPopup : BasePopup
{
	public GameObject btn_scenario;
	public GameObject btn_elite;
	public GameObject btn_tower;
	public GameObject btn_close;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_scenario).onClick += GoScenario;
		UIEventListener.Get(btn_elite).onClick += GoElite;
		UIEventListener.Get(btn_tower).onClick += GoTower;
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
	}

	void GoScenario(GameObject o)
	{
		Hide();
		Service.Get<GameStaticData>().dungeonMode = DungeonMode.NORMAL;
		Service.Get<SignalManager>().loadSceneWordMapSignal.Dispatch();
	}

	void GoElite(GameObject o)
	{
		Hide();
		Service.Get<GameStaticData>().dungeonMode = DungeonMode.ELITE;
		Service.Get<SignalManager>().loadSceneWordMapSignal.Dispatch();
	}

	void GoTower(GameObject o)
	{
		Hide();
		Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.TOWER);
	}
}

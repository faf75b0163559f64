/*
 * A popup for one guild boss dungeon. Show looks up the boss and world for the dungeon id in
 * config and builds the boss from the first mob spawn of the currently loaded DungeonData. It
 * fills the title, description, remaining fights, HP bar and skill icons, and previews the model
 * under a shared top model root. The button states come from the user's joined guild: enter
 * requires the boss to be alive and unlocked, and ranking requires only unlock. DungeonData must
 * already hold this dungeon when Show runs; the node mediator dispatches loadDungeonDataSignal
 * before the popup signal. Within Show, LoadBoss must come before LoadSkillIcon and ShowHp,
 * because both read bossData.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using UnityEngine;

public class GuildDungeonInfoPopup : BasePopup
{
	public UIProgressBar hpBar;
	public UILabel lbTitle;
	public UILabel lbDesc;
	public UILabel lbChance;
	public UILabel lbHp;
	public GameObject btnEnter;
	public GameObject btnEnterDisable;
	public GameObject btnRank;
	public GameObject btnRankDisable;
	
	public GameObject btnClose;
	public GameObject skillContainer;
	public GameObject modelAnchor;
	
	/// <summary>
	/// A shared model root from GameStaticData. The boss preview is loaded under it, and it is
	/// deactivated whenever the popup is disabled.
	/// </summary>
	private GameObject root;
	private MonsterData bossData;
	/// <summary>
	/// One icon per BoxCollider under skillContainer, including inactive ones. The icons are
	/// ordered so that index i shows active skill i+1.
	/// </summary>
	private UISprite[] skillIcon;
	private int dungeonId;
	
	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (btnEnter).onClick += Enter;
		UIEventListener.Get (btnRank).onClick += OpenRank;
		UIEventListener.Get (btnClose).onClick += Close;
		root = Service.Get<GameStaticData> ().GetTopModel ();
		BoxCollider[] skillBoxColliders = skillContainer.GetComponentsInChildren<BoxCollider> (true);
		skillIcon = new UISprite[skillBoxColliders.Length];
		for (int i = 0; i < skillBoxColliders.Length; i++) {
			skillIcon [i] = skillBoxColliders [i].GetComponent<UISprite> ();
		}
		// Only the first three colliders get click handlers, for skills 1 to 3, so the container
		// needs at least three.
		UIEventListener.Get (skillBoxColliders [0].gameObject).onClick += ShowActiveSkill1Info;
		UIEventListener.Get (skillBoxColliders [1].gameObject).onClick += ShowActiveSkill2Info;
		UIEventListener.Get (skillBoxColliders [2].gameObject).onClick += ShowActiveSkill3Info;
	}
	
	protected override void OnDisable ()
	{
		base.OnDisable ();
		// Hides the shared preview root so the boss model doesn't stay visible after the popup
		// closes.
		NGUITools.SetActive (root, false);
	}
	
	public void Show (int dungeonId)
	{
		NGUITools.SetActive (this.gameObject, true);
		this.dungeonId = dungeonId;
		DungeonData dungeonData = Service.Get<DungeonData> ();
		ScenarioGuildBossInfo gbInfo = Service.Get<ConfigManager> ().GetScenarioGuildConfig ().GetGuildBossInfoByDungeonId (dungeonId);
		int bossId = gbInfo.id;
		int worldId = gbInfo.worldId;
		// The boss shown is the first mob spawn of the dungeon data currently loaded in
		// DungeonData.
		int configId = dungeonData.mobSpawns [0].id;
		int configLv = dungeonData.mobSpawns [0].level;
		lbTitle.text = Localization.Get (dungeonData.CurrentDungeon.name);
		// The description key is built from the id, e.g. "GUILD_BOSS_DESC_" followed by the
		// dungeon id.
		lbDesc.text = Localization.Get ("GUILD_BOSS_DESC_" + dungeonId);
		ShowChance ();
		LoadBoss (configId, configLv);
		LoadSkillIcon ();
		ShowHp (bossId, worldId);
		bool isBossAlive = Service.Get<UserData> ().userGuildData.joinedGuild.GetWorld (worldId).GetBoss (bossId).IsAlive ();
		bool isUnlocked = Service.Get<UserData> ().userGuildData.joinedGuild.GetWorld (worldId).CheckBossIsUnlocked (bossId);
		// Each button has a disabled twin, and exactly one of each pair is active.
		NGUITools.SetActive (btnEnter, isBossAlive && isUnlocked);
		NGUITools.SetActive (btnEnterDisable, !isBossAlive || !isUnlocked);
		NGUITools.SetActive (btnRank, isUnlocked);
		NGUITools.SetActive (btnRankDisable, !isUnlocked);
	}
	
	private void ShowChance ()
	{
		int max = Service.Get<ConfigManager> ().GetConstantConfig ().scenarioGuildBossFightsOfDay;
		// Shows remaining fights over the daily maximum. For example, with a max of 3 and 1 fight
		// used, it shows "2/3".
		int cur = max - Service.Get<UserData> ().userGuildData.scenarioBossFightsOfDay;
		lbChance.text = cur + "/" + max;
	}

	private void ShowHp (int bossId, int worldId)
	{
		// Max HP comes from the MonsterData built in LoadBoss. For example, a current HP of 2500
		// against a max of 10000 gives "25%" and a bar value of 0.25. The label prints the float
		// as it is, without rounding.
		float maxHp = (float)bossData.GetBasicAbilities ().maxHp;
		float curHp = Service.Get<UserData> ().userGuildData.joinedGuild.GetWorld (worldId).GetBoss (bossId).CurrentHp;
		lbHp.text = curHp / maxHp * 100 + "%";
		hpBar.value = curHp / maxHp;
	}
	
	private void LoadBoss (int configId, int configLv)
	{
		bossData = new MonsterData (configId, configLv);
		Utils.LoadModelReview (bossData, modelAnchor, root, new ModelPreviewCollider (), 0.2f, false, -1, true);
	}

	private void LoadSkillIcon ()
	{
		for (int i = 0; i < skillIcon.Length; i++) {
			// Skill slots are numbered from 1, so icon index 0 asks for skill 1.
			skillIcon [i].spriteName = Utils.GetActiveSkillIcon (bossData.HeroActiveSkill, skillIcon [i], i + 1);
		}
	}

	private void Close (GameObject o)
	{
		Hide ();
	}
	
	private void Enter (GameObject o)
	{
		// No dungeon id is passed. Team validation is left to whatever handles the signal.
		Service.Get<SignalManager> ().validateGuildDungeonTeamSignal.Dispatch ();
	}
	
	private void OpenRank (GameObject o)
	{
		Service.Get<SignalManager> ().showGuildBossDamageRankingSignal.Dispatch (dungeonId);
	}

	private void ShowActiveSkill1Info (GameObject o)
	{
		PopupTools.DispatchShowSkillInfo (SKillBaseInfoType.ACTIVE, bossData.heroID, o, 1, false);
	}

	private void ShowActiveSkill2Info (GameObject o)
	{
		PopupTools.DispatchShowSkillInfo (SKillBaseInfoType.ACTIVE, bossData.heroID, o, 2, false);
	}

	private void ShowActiveSkill3Info (GameObject o)
	{
		PopupTools.DispatchShowSkillInfo (SKillBaseInfoType.ACTIVE, bossData.heroID, o, 3, false);
	}
}

using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.systems;
using strange.extensions.command.impl;
using UnityEngine;

// What the client keeps for the running session only (not the player's data): where it is, the flags of the
// load and login steps, the battle in progress, and the shared scene objects the screens show models in.
// Members whose types come from other parts of the game stand in their own partial files (GameStaticData.*.cs).
public partial class GameStaticData
{
	public const int HERO_INFO_MODEL_ROOTS = 3;
	private const string CAM_EFFECT_KEY = "enableCamEffect";

	public SceneType currentScene = SceneType.DEFAULT;
	public string loadingSceneName = string.Empty;
	public bool isInLoadingScene;
	public bool isTestScene;

	public bool finishDownloadConfig;
	public bool finishDownloadLocalization;
	public bool finishGetUserData;
	public bool isCheckPrepareDataLogin = true;
	public bool isNewLogin;
	public bool hasLoginCompleted;
	public bool isFirstTimeIsInitAssets = true;
	public bool isFirstTimeShowMainSinceLogin = true;
	public ReadUserDetailGoal readUserDetailGoal = ReadUserDetailGoal.NONE;

	public string battleID = string.Empty;
	public string sessionId = string.Empty;
	public GameSceneState gameCurState = GameSceneState.Begin;
	public NFRandom NFRandom = new NFRandom(Environment.TickCount);
	public bool autoClearMap;
	public bool IsAutoController;
	public bool IsAutoSkill;
	public bool isChallengeFailed;
	public bool IsUserQuitPvp;
	public bool isShowTeamArrow;
	public bool isShowCam;

	public Purpose heroInfoTeamID = Purpose.SCENARIO_1;
	public ChatGroupType curChatGroupType = ChatGroupType.NORMAL;
	public Reasons currentFeatureTracking = Reasons.INVALIDATE;
	public int freeKeyClaim = -1;
	public bool HasShowEventPackagePopup;
	public bool HasShowSpecialTreasurePopup;
	public UIWidget inventoryBound;

	private readonly List<Command> retainCmdList = new List<Command>();
	private readonly Dictionary<PopupCamera, GameObject> cameras = new Dictionary<PopupCamera, GameObject>();
	private GameObject[] heroInfoModelRoots;
	private GameObject topModel;

	public GameStaticData()
	{
		drataTo.Utils.Core.Service.Set<GameStaticData>(this);
		RefreshCamEffect();
	}

	// The camera effects (zoom on skills) follow the player's setting.
	public void RefreshCamEffect()
	{
		isShowCam = PlayerPrefsX.GetBool(CAM_EFFECT_KEY, true);
	}

	// The UI width in NGUI units: the UI is laid out for a fixed height, so the width follows the screen's aspect.
	public int screenWidth
	{
		get
		{
			const int UI_HEIGHT = 720;
			return Screen.height > 0 ? Mathf.RoundToInt(Screen.width * (float)UI_HEIGHT / Screen.height) : 1280;
		}
	}

	public GameObject GetCachePopup(Type type)
	{
		return Service.Get<PopupManager>().GetCachePopup(type);
	}

	// The UI camera a popup layer is drawn by: the scene's camera object named after the layer (UI_1 …), if any.
	public GameObject GetCamera(PopupCamera type)
	{
		if (type == PopupCamera.NONE)
		{
			return null;
		}
		GameObject camera;
		if (!cameras.TryGetValue(type, out camera) || camera == null)
		{
			camera = GameObject.Find(type.ToString());
			cameras[type] = camera;
		}
		return camera;
	}

	public InitUIAtlasMode GetInitUIAtlasMode()
	{
		return InitUIAtlasMode.Seperate;
	}

	// Commands that hold a sequence until they finish; CheckReleaseSequenceCmd waits for the list to empty.
	public List<Command> GetRetainCmdList()
	{
		retainCmdList.RemoveAll(c => c == null || !c.retain);
		return retainCmdList;
	}

	// The scene roots the hero screens place a hero's model under (one per model shown side by side).
	public GameObject[] GetHeroInfoModelRoot()
	{
		if (heroInfoModelRoots == null || heroInfoModelRoots[0] == null)
		{
			heroInfoModelRoots = new GameObject[HERO_INFO_MODEL_ROOTS];
			for (int i = 0; i < heroInfoModelRoots.Length; i++)
			{
				heroInfoModelRoots[i] = NewModelRoot("HeroInfoModelRoot" + i);
			}
		}
		return heroInfoModelRoots;
	}

	// The root for a model shown above every popup (combine result, monster info).
	public GameObject GetTopModel()
	{
		if (topModel == null)
		{
			topModel = NewModelRoot("TopModelRoot");
		}
		return topModel;
	}

	public void DisableHeroModel()
	{
		if (heroInfoModelRoots != null)
		{
			for (int i = 0; i < heroInfoModelRoots.Length; i++)
			{
				if (heroInfoModelRoots[i] != null)
				{
					heroInfoModelRoots[i].SetActive(false);
				}
			}
		}
		if (topModel != null)
		{
			topModel.SetActive(false);
		}
	}

	private static GameObject NewModelRoot(string name)
	{
		GameObject root = new GameObject(name);
		UnityEngine.Object.DontDestroyOnLoad(root);
		return root;
	}

	// A team the server reset (e.g. the heroes of a finished mine) is emptied here too.
	public void ResetTeam(Purpose purpose)
	{
		Service.Get<UserTeam>().GetTeamData(purpose).Reset();
	}
}

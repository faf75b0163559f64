/*
 * Drives the guild home-town screen. Awake asks for a gold/gem/GC resource bar and wires each
 * button to a handler, and most handlers only dispatch a SignalManager signal that opens another
 * popup or loads a scene. Init loads the 3D town map asynchronously; its success callback moves
 * the map onto the "bg" layer, caches named child objects through GuildUtils, then shows the hall
 * for the guild's level, paints the flag and spawns the check-in effect. UpdateGuildHall and
 * UpdateGuildFlag read those cached containers, so they only work after that callback has run
 * CacheObject. Start sets button visibility and chains any pending boss-defeated notices stored in
 * PlayerPrefs.
 */
using nFury.Assets;
using nFury.Utils.Core;
using rot.main.datamanager;
using rot.net.model.send;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace rot.main.guild
{
	public class GuildHomeTownView : BasePopup
	{
		public GameObject btn_memberList;
		public GameObject btn_donate;
		public GameObject btn_shop;
		public GameObject btn_history;
		public GameObject btn_manage;
		public GameObject btn_leaveGuild;
		public GameObject btn_main;
		public GameObject btn_guildHall;
		public GameObject btn_inn;
		public GameObject btn_scenario;
		public GameObject btn_checkIn;
		private GameObject fx_checkIn;
		private GameObject map;
		protected override void Awake()
		{
			base.Awake();
			// The resource panel is created on this popup's own game object and is told to show
			// only gold, gems and GC, with the guild style of left corner.
			global::nFury.Utils.Core.Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(base.gameObject, new UpdateType[]
			{
				UpdateType.GOLD,
				UpdateType.GEM,
				UpdateType.GC
			}, string.Empty, null, UserResourcesLeftCornerType.Guild));
			UIEventListener.Get(this.btn_memberList).onClick += new UIEventListener.VoidDelegate(this.MemberList);
			UIEventListener.Get(this.btn_donate).onClick += new UIEventListener.VoidDelegate(this.Donate);
			UIEventListener.Get(this.btn_shop).onClick += new UIEventListener.VoidDelegate(this.Shop);
			UIEventListener.Get(this.btn_history).onClick += new UIEventListener.VoidDelegate(this.History);
			UIEventListener.Get(this.btn_manage).onClick += new UIEventListener.VoidDelegate(this.Manage);
			UIEventListener.Get(this.btn_leaveGuild).onClick += new UIEventListener.VoidDelegate(this.LeaveGuild);
			UIEventListener.Get(this.btn_main).onClick += new UIEventListener.VoidDelegate(this.BackMain);
			UIEventListener.Get(this.btn_guildHall).onClick += new UIEventListener.VoidDelegate(this.GuildHall);
			UIEventListener.Get(this.btn_inn).onClick += new UIEventListener.VoidDelegate(this.GuildInn);
			UIEventListener.Get(this.btn_scenario).onClick += new UIEventListener.VoidDelegate(this.GuildScenario);
			UIEventListener.Get(this.btn_checkIn).onClick += new UIEventListener.VoidDelegate(this.CheckIn);
		}
		protected override void Start()
		{
			base.Start();
			// UpdateData and IsGuildMaster read the joined guild from UserData, so a guild must
			// already be set before this popup starts.
			this.UpdateData();
			this.ShowBossDefeatedNotiPopup();
		}
		protected override void onEnable()
		{
			base.onEnable();
			// This runs on every enable, not just the first, so the tutorial key is dispatched
			// each time the popup becomes active.
			global::nFury.Utils.Core.Service.Get<TutorialManager>().Dispatch(TutorialKey.GUILD_HOME_TOWN);
		}
		public void Init()
		{
			SoundManager.Get().playMusic(MusicScene.GUILD_LOBBY);
			ModelAssetData mapModelAssetData = Utils.GetMapModelAssetData("MapModels/MapGuild/GuildHomeTown/Prefabs/guild_hometown");
			nFury.Assets.AssetSuccessDelegate success = delegate (object asset, object cookie)
			{
				// This delegate runs only when the load succeeds, so map stays null until then.
				this.map = (UnityEngine.Object.Instantiate(asset as GameObject) as GameObject);
				NGUITools.SetLayer(this.map, LayerMask.NameToLayer("bg"));
				NGUITools.SetChildLayer(this.map.transform, LayerMask.NameToLayer("bg"));
				// From this point the main camera renders only the bg layer, which the map and all
				// of its children were just moved onto.
				Camera.main.cullingMask = 1 << LayerMask.NameToLayer("bg");
				ChangeLightSettings component = this.map.GetComponent<ChangeLightSettings>();
				component.ChangeLightMap();
				StaticBatchingUtility.Combine(this.map);
				// CacheObject must run before the next calls, because they look up the hall and
				// flag containers by key through GuildUtils.
				this.CacheObject();
				this.UpdateGuildHall();
				this.UpdateGuildFlag();
				// The effect is created before UpdateCheckInStatus, which toggles it; calling that
				// method earlier would act on a null fx_checkIn.
				this.fx_checkIn = this.SpawnEffectCheckIn();
				this.UpdateCheckInStatus();
			};
			// A failed load is ignored, so the map, the cached containers and the check-in effect
			// are never created.
			nFury.Assets.AssetFailureDelegate failure = delegate (object cookie)
			{
			};
			RotAssetRequest assetRequest = new RotAssetRequest(mapModelAssetData.assetName, mapModelAssetData.bundleName, success, failure, RotAssetType.GameObject);
			global::nFury.Utils.Core.Service.Get<RotAssetLoader>().Load(assetRequest);
		}
		public void Show()
		{
			NGUITools.SetActive(base.gameObject, true);
		}
		private void CacheObject()
		{
			Dictionary<GameObjectContainerType, string> dictionary = new Dictionary<GameObjectContainerType, string>();
			dictionary.Add(GameObjectContainerType.GUILD_HALL_1, "scene_1_1/Building/Guild_Halls/Guild_Hall1");
			dictionary.Add(GameObjectContainerType.GUILD_HALL_2, "scene_1_1/Building/Guild_Halls/Guild_Hall2");
			dictionary.Add(GameObjectContainerType.GUILD_HALL_3, "scene_1_1/Building/Guild_Halls/Guild_Hall3");
			dictionary.Add(GameObjectContainerType.GUILD_CHECK_IN, "scene_1_1/Building/Check_in");
			dictionary.Add(GameObjectContainerType.GUILD_FLAG, "scene_1_1/Building/flag");
			foreach (KeyValuePair<GameObjectContainerType, string> current in dictionary)
			{
				// Each path is resolved under the map root; if a path is missing, Find returns
				// null and reading .gameObject throws, which stops the rest of the setup in the
				// load callback.
				GameObject go = this.map.transform.Find(current.Value).gameObject;
				GuildUtils.SaveGuildHomeTown3dObjectContainer(current.Key, go);
			}
		}
		public void UpdateGuildHall()
		{
			Assets.Scripts.net.model.userdata.Guild joinedGuild = global::nFury.Utils.Core.Service.Get<UserData>().userGuildData.joinedGuild;
			GameObjectContainerType[] array = new GameObjectContainerType[]
			{
				GameObjectContainerType.GUILD_HALL_1,
				GameObjectContainerType.GUILD_HALL_2,
				GameObjectContainerType.GUILD_HALL_3
			};
			// At most one hall model ends up active, the one for the guild's level; containers
			// that were never cached are skipped by the null check below.
			GameObjectContainerType typeByGuildLevel = this.GetTypeByGuildLevel(joinedGuild.level);
			for (int i = 0; i < array.Length; i++)
			{
				GameObject guildHomeTown3dObjectContainer = GuildUtils.GetGuildHomeTown3dObjectContainer(array[i]);
				if (guildHomeTown3dObjectContainer != null)
				{
					NGUITools.SetActive(guildHomeTown3dObjectContainer, typeByGuildLevel == array[i]);
				}
			}
		}
		/// <summary>
		/// Walks the hall configs and takes the last entry, in list order, whose unlock level is at
		/// or below the guild level. An unlock level of 1 maps to HALL_1, 2 to HALL_2, and 3 or any
		/// other value to HALL_3. Example: with unlocks at 1, 2 and 3 and a level of 2, the entries
		/// for 1 and 2 qualify and the result is HALL_2. If no entry qualifies, the result is
		/// HALL_1.
		/// </summary>
		private GameObjectContainerType GetTypeByGuildLevel(int level)
		{
			List<GuildBuildingConfig> listBuildingWithGroup = global::nFury.Utils.Core.Service.Get<ConfigManager>().GetGuildConfig().GetListBuildingWithGroup(GuildBuildingType.GUILD_HALL, -1);
			GameObjectContainerType result = GameObjectContainerType.GUILD_HALL_1;
			for (int i = 0; i < listBuildingWithGroup.Count; i++)
			{
				if (listBuildingWithGroup[i].guildLevelUnLock <= level)
				{
					switch (listBuildingWithGroup[i].guildLevelUnLock)
					{
					case 1:
						result = GameObjectContainerType.GUILD_HALL_1;
						break;
					case 2:
						result = GameObjectContainerType.GUILD_HALL_2;
						break;
					case 3:
						result = GameObjectContainerType.GUILD_HALL_3;
						break;
					default:
						result = GameObjectContainerType.GUILD_HALL_3;
						break;
					}
				}
			}
			return result;
		}
		public void UpdateGuildFlag()
		{
			Assets.Scripts.net.model.userdata.Guild joinedGuild = global::nFury.Utils.Core.Service.Get<UserData>().userGuildData.joinedGuild;
			string path = "GUITextures/GuildFlag/3D/" + GuildUtils.GetGuildFlagInfo(joinedGuild.icon).name;
			RotTextureTools.OnGetTextureSuccess success = delegate (Texture texture)
			{
				// This runs once the texture has arrived and writes to material slot 1 of the
				// flag's skinned mesh.
				SkinnedMeshRenderer componentInChildren = GuildUtils.GetGuildHomeTown3dObjectContainer(GameObjectContainerType.GUILD_FLAG).GetComponentInChildren<SkinnedMeshRenderer>();
				componentInChildren.materials[1].mainTexture = texture;
				float num;
				float num2;
				float num3;
				// The out arguments are given in the order hue, num3, num2: num3 feeds _Sat and
				// num2 feeds _Val.
				GuildUtils.GetFlagColor((GuildFlagColorType)joinedGuild.iconColor, out num, out num3, out num2);
				componentInChildren.materials[1].SetFloat("_HueShift", num);
				componentInChildren.materials[1].SetFloat("_Sat", num3);
				componentInChildren.materials[1].SetFloat("_Val", num2);
			};
			global::nFury.Utils.Core.Service.Get<RotTextureTools>().GetTexture(path, success);
		}
		public void UpdateCheckInStatus()
		{
			// The effect shows only while today's check-in is not done (checkInOfDay below 1).
			NGUITools.SetActiveSelf(this.fx_checkIn, this.HasCheckInReward());
		}
		private void MemberList(GameObject o)
		{
			// The member list popup opens only from this callback, which travels with the data
			// request, so it appears after the member data has been requested.
			EventDelegate callback = new EventDelegate(delegate
			{
				global::nFury.Utils.Core.Service.Get<SignalManager>().showGuildMemberListPopupSignal.Dispatch();
			});
			SendGetGuildMembersData signal = new SendGetGuildMembersData(callback);
			global::nFury.Utils.Core.Service.Get<SignalManager>().sendGetGuildMembersDataSignal.Dispatch(signal);
		}
		public void UpdateData()
		{
			// After the buttons are toggled, the parent UITable is repositioned so hidden buttons
			// leave no gaps.
			UITable componentInParents = NGUITools.FindInParents<UITable>(this.btn_donate);
			NGUITools.SetActiveSelf(this.btn_memberList, true);
			NGUITools.SetActiveSelf(this.btn_donate, true);
			NGUITools.SetActiveSelf(this.btn_shop, this.GuildShopIsAvailable());
			NGUITools.SetActiveSelf(this.btn_history, true);
			// Manage and Leave always have opposite visibility: the master sees only Manage, and
			// everyone else sees only Leave.
			NGUITools.SetActiveSelf(this.btn_manage, this.IsGuildMaster());
			NGUITools.SetActiveSelf(this.btn_leaveGuild, !this.IsGuildMaster());
			componentInParents.Reposition();
		}
		private bool GuildShopIsAvailable()
		{
			// The shop counts as available when any GUILD_SHOP building config exists; the guild
			// level plays no part in this.
			return global::nFury.Utils.Core.Service.Get<ConfigManager>().GetGuildConfig().GetListBuildingWithGroup(GuildBuildingType.GUILD_SHOP, -1).Count > 0;
		}
		private bool IsGuildMaster()
		{
			string userId = global::nFury.Utils.Core.Service.Get<UserData>().userId;
			Assets.Scripts.net.model.userdata.Guild joinedGuild = global::nFury.Utils.Core.Service.Get<UserData>().userGuildData.joinedGuild;
			return GuildUtils.IsGuildMaster(userId, joinedGuild);
		}
		private void Donate(GameObject o)
		{
			global::nFury.Utils.Core.Service.Get<SignalManager>().showGuildDonationPopupSignal.Dispatch();
		}
		private void Shop(GameObject o)
		{
			global::nFury.Utils.Core.Service.Get<SignalManager>().showGuildShopPopupSignal.Dispatch();
		}
		private void History(GameObject o)
		{
			global::nFury.Utils.Core.Service.Get<SignalManager>().showGuildHistoryPopupSignal.Dispatch();
		}
		private void Manage(GameObject o)
		{
			global::nFury.Utils.Core.Service.Get<SignalManager>().showGuildManagementPopupSignal.Dispatch();
		}
		private void LeaveGuild(GameObject o)
		{
			// The leave request is sent only when the user confirms in the popup.
			EventDelegate callback = new EventDelegate(delegate
			{
				global::nFury.Utils.Core.Service.Get<SignalManager>().sendLeaveGuildSignal.Dispatch(new SendLeaveGuild());
			});
			string messages = string.Format(LocalizationText.IF_YOU_LEAVE_GUILD, global::nFury.Utils.Core.Service.Get<UserData>().userGuildData.joinedGuild.name);
			global::nFury.Utils.Core.Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, messages, null, callback, LocalizationText.CANCEL, LocalizationText.CONFIRM_UPCASE));
		}
		private void BackMain(GameObject o)
		{
			global::nFury.Utils.Core.Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
		}
		private void GuildInn(GameObject o)
		{
			global::nFury.Utils.Core.Service.Get<SignalManager>().showGuildInnPopupSignal.Dispatch();
		}
		private void GuildHall(GameObject o)
		{
			global::nFury.Utils.Core.Service.Get<SignalManager>().showGuildLevelUpPopupSignal.Dispatch();
		}
		private void GuildScenario(GameObject o)
		{
			global::nFury.Utils.Core.Service.Get<SignalManager>().loadSceneGuildMapSignal.Dispatch();
		}
		private void CheckIn(GameObject o)
		{
			// If the user has not checked in today, this sends the check-in request; otherwise it
			// opens the check-in reward popup.
			if (global::nFury.Utils.Core.Service.Get<UserData>().userGuildData.checkInOfDay < 1)
			{
				global::nFury.Utils.Core.Service.Get<SignalManager>().sendCheckInGuildSignal.Dispatch(new SendCheckInGuild());
				return;
			}
			global::nFury.Utils.Core.Service.Get<SignalManager>().showGuildCheckInRewardPopupSignal.Dispatch();
		}
		private bool HasCheckInReward()
		{
			return global::nFury.Utils.Core.Service.Get<UserData>().userGuildData.checkInOfDay < 1;
		}
		private GameObject SpawnEffectCheckIn()
		{
			GameObject gameObject = this.btn_checkIn;
			return NGUITools.AddChild(gameObject, Resources.Load<GameObject>("GUIPrefabs/Guild/GuildCheckInNotiEff"));
		}
		private void ShowBossDefeatedNotiPopup()
		{
			// Builds a chain of notices. Each boss whose PlayerPrefs flag is set gets a delegate
			// that shows its notice, and that notice's OK callback is the delegate added just
			// before it. Running the last delegate therefore shows the notices in reverse index
			// order. Example: with flags set for bosses 0 and 2, boss 2's notice appears first,
			// and pressing OK shows boss 0's.
			List<EventDelegate> list = new List<EventDelegate>();
			int count = global::nFury.Utils.Core.Service.Get<ConfigManager>().GetScenarioGuildConfig().bosses.Count;
			for (int i = 0; i < count; i++)
			{
				if (PlayerPrefsX.GetBool("guildBossIsJustDowned" + i, false))
				{
					// key, content and nextDel are fresh locals on each loop pass, so each closure
					// keeps its own values rather than the final ones.
					string key = "guildBossIsJustDowned" + i;
					int dungeonId = global::nFury.Utils.Core.Service.Get<ConfigManager>().GetScenarioGuildConfig().GetGuildBossInfoById(i).dungeonId;
					string content = string.Format(LocalizationText.GUILD_NOTI_BOSS_IS_DEFEATED, Localization.Get(global::nFury.Utils.Core.Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(dungeonId).name));
					// The first entry has no previous delegate, so nextDel is null and the chain
					// ends after that notice.
					EventDelegate nextDel = (list.Count <= 0) ? null : list[list.Count - 1];
					EventDelegate item = new EventDelegate(delegate
					{
						base.StartCoroutine(this.DelayShowDefeatedPopup(key, content, nextDel));
					});
					list.Add(item);
				}
			}
			if (list.Count > 0)
			{
				list[list.Count - 1].Execute();
			}
		}
		private IEnumerator DelayShowDefeatedPopup(string key, string content, EventDelegate del)
		{
			// Waits one frame, then clears the flag and shows the popup, so each notice is shown
			// once.
			yield return null;
			PlayerPrefsX.SetBool(key, false);
			global::nFury.Utils.Core.Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(content, LocalizationText.OK_UPCASE, del, ErrorPopupPriority.DEFAULT));
		}
	}
}

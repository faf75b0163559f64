/*
 * Shows a bar with the player's currencies and one key counter, beside a left corner that holds a
 * title, the player's data or the guild's data. Awake registers the view as a UserData observer
 * for several update types, and every notification rewrites all labels. Show records the corner
 * type, back callback and resource list, then anchors the resource table to the chosen corner. It
 * also turns on only the listed resource entries and refills `types`. `Update` reads `types` every
 * frame to decide which key count or recovery countdown to show. Table layout is redone at the end
 * of the frame, once newly activated entries are in place.
 */
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.main.enums;
using rot.main.guild;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	public class UserResourcesView : View, Observer<UserData>
	{
		/// <summary>
		/// Callback stored by Show and run by Back when the back button is clicked; while it is
		/// null the click does nothing.
		/// </summary>
		EventDelegate back;

		public GameObject				btn_back;
		public GameObject				bg_resources;
		public UILabel					gemLb;
		public UILabel					goldLb;
		public UILabel					cloverLb;
		public UILabel					keyLb;
		public UILabel					gpLb;
		public UILabel					cpLb;
		public UILabel					dpLb;
		public UILabel					gcLb;//guild coin
		public UISprite					keySprite;
		public UILabel					tittle;
		public UILabel					lb_timeRecovery;
		public GameObject				anchor_right_target;
		public UIWidget					tittleContainer;
		public UITable					table;
		public GameObject				btn_buyKey;
		public GameObject				btn_buyGold;
		public GameObject				btn_guyGem;
		public GameObject				btn_keyInfo;
		PlayerDataView					playerDataView;
		ExtendPanelView					extendPanelView;
		GuildDataView					guildDataView;

		/// <summary>
		/// Starts as the inspector array, which Awake copies into `types`; Show and
		/// UpdateResourcesObserver replace it later. ShowKeyRecoveryInfo reads it directly.
		/// </summary>
		public UpdateType[]				resources;

		private UserResourcesLeftCornerType leftCornerType;
		/// <summary>
		/// Resource types currently listed for display. UpdateKey checks it every frame, so an
		/// empty list leaves the key label at "0".
		/// </summary>
		List<UpdateType>				types = new List<UpdateType>();

		void Awake()
		{
			extendPanelView				= GetComponentInChildren<ExtendPanelView> ();
			playerDataView				= GetComponentInChildren<PlayerDataView> ();
			guildDataView				= GetComponentInChildren<GuildDataView> ();
			// Each registration is keyed by the enum's hash code, which is the same number
			// UpdateObserver later receives as `type`. Every registered type leads to the same
			// full refresh.
			Service.Get<UserData>().AddObserver(this, UpdateType.GOLD.GetHashCode());
			Service.Get<UserData>().AddObserver(this, UpdateType.GEM.GetHashCode());
			Service.Get<UserData>().AddObserver(this, UpdateType.DUNGEON_KEY.GetHashCode());
			Service.Get<UserData>().AddObserver(this, UpdateType.TOWER_KEY.GetHashCode());
			Service.Get<UserData>().AddObserver(this, UpdateType.PVP_KEY.GetHashCode());
			Service.Get<UserData>().AddObserver(this, UpdateType.SECOND_ARENA_KEY.GetHashCode());
			Service.Get<UserData>().AddObserver(this, UpdateType.CLOVER.GetHashCode());
			Service.Get<UserData>().AddObserver(this, UpdateType.GP.GetHashCode());
			Service.Get<UserData>().AddObserver(this, UpdateType.CP.GetHashCode());
			Service.Get<UserData>().AddObserver(this, UpdateType.GC.GetHashCode());
			if (btn_back != null)
			{
				UIEventListener.Get(btn_back).onClick += Back;
			}
			UIEventListener.Get(btn_buyKey).onClick	= BuyKey;
			UIEventListener.Get(btn_buyGold).onClick 	+= BuyGold;
			UIEventListener.Get(btn_guyGem).onClick 	+= BuyGem;

			// Without an inspector list, `types` stays empty until Show or UpdateResourcesObserver
			// fills it.
			if (resources != null)
			{
				types = new List<UpdateType>(resources);
			}
		}

		void OnDestroy()
		{
			// Drops every registration, so UserData no longer calls back into a destroyed view.
			Service.Get<UserData>().RemoveObserver(this);
		}

		public void Init()
		{
			UpdateResources();
		}

		public void DisableResourcesBg()
		{
			NGUITools.SetActiveSelf(bg_resources.gameObject,false);
		}

		void OnEnable()
		{
			// Refreshes the labels on each activation. The coroutine then repositions the table
			// after the frame, when the active entries have their sizes.
			UpdateResources();
			StartCoroutine(Wait());
		}

		/// <summary>
		/// Ties the table's parent widget to `leftTarget`. Its left edge sits 5 px right of the
		/// target's right edge (relative 1), and its right edge sits 5 px left of
		/// `anchor_right_target`'s left edge (relative 0). Both vertical edges follow the target's
		/// top edge, with offsets -28 and 0. The right-side group's top also follows that edge, and
		/// the table is laid out again at once.
		/// </summary>
		private void SetTableAnchor(GameObject leftTarget)
		{
			UIWidget tableAnchor 		= table.transform.parent.GetComponent<UIWidget>();
			tableAnchor.leftAnchor.target 	= leftTarget.transform;
			tableAnchor.leftAnchor.relative 	= 1f;
			tableAnchor.leftAnchor.absolute 	= 5;

			tableAnchor.rightAnchor.target 	= anchor_right_target.transform;
			tableAnchor.rightAnchor.relative 	= 0f;
			tableAnchor.rightAnchor.absolute 	= -5;

			tableAnchor.topAnchor.target 	= leftTarget.transform;
			tableAnchor.topAnchor.relative 	= 1f;
			tableAnchor.topAnchor.absolute 	= -28;

			tableAnchor.bottomAnchor.target 	= leftTarget.transform;
			tableAnchor.bottomAnchor.relative 	= 1f;
			tableAnchor.bottomAnchor.absolute 	= 0;

			UIWidget anchor_right 		= anchor_right_target.transform.parent.GetComponent<UIWidget>();
			anchor_right.topAnchor.target 	= leftTarget.transform;
			anchor_right.topAnchor.relative 	= 1f;
			anchor_right.topAnchor.absolute 	= 0;

			table.Reposition();
		}

		/// <summary>
		/// The key entry is hidden first, so it comes back only if CheckAndDestroyResrouces finds a
		/// key type. The fields must be stored before CheckShowTittleOrPlayerData, because its
		/// switch reads `leftCornerType`.
		/// </summary>
		public void Show(UserResourcesLeftCornerType leftCornerType, string tittle, UpdateType[] resources, EventDelegate back)
		{
			SetActiveKeyParent(false);
			this.leftCornerType			= leftCornerType;
			this.back 					= back;
			this.resources 				= resources;
			CheckShowTittleOrPlayerData(tittle);
			CheckAndDestroyResrouces(resources);
			StartCoroutine(Wait());
		}

		/// <summary>
		/// Changes only which resource entries are shown; the left corner, title and back callback
		/// stay as they were.
		/// </summary>
		public void UpdateResourcesObserver(UpdateType[] resources)
		{
			this.resources 				= resources;
			CheckAndDestroyResrouces(resources);
		}

		/// <summary>
		/// Waits until the end of the frame so the table measures children that were activated
		/// during this frame.
		/// </summary>
		private IEnumerator Wait()
		{
			yield return new WaitForEndOfFrame();
			table.Reposition();
		}

		/// <summary>
		/// All three corner variants are hidden first, then the one matching `leftCornerType` is
		/// shown and becomes the table's anchor. A value outside the three cases leaves every
		/// variant hidden and the anchors unchanged.
		/// </summary>
		private void CheckShowTittleOrPlayerData(string text)
		{
			playerDataView.Hide();
			guildDataView.Hide();
			NGUITools.SetActive(tittleContainer.gameObject, false);
			switch (leftCornerType)
			{
				case UserResourcesLeftCornerType.None:
					NGUITools.SetActive(tittleContainer.gameObject, true);
					tittle.text 			= Utils.FirstLetterToUpper(text);
					extendPanelView.Show(false,false,true);
					SetTableAnchor(tittle.gameObject);
					break;
				case UserResourcesLeftCornerType.User:
					playerDataView.Show();
					extendPanelView.Show(false,true,true);
					SetTableAnchor(playerDataView.bg.gameObject);
					break;
				case UserResourcesLeftCornerType.Guild:
					guildDataView.Show();
					extendPanelView.Show(false,false,true);
					SetTableAnchor(guildDataView.bg.gameObject);
					break;
			}
		}

		public void ShowInReleaseNewHeroPopup()
		{
			extendPanelView.Show(false,false,false);
		}

		/// <summary>
		/// Every currency entry is turned off and `types` is cleared, then only the listed types
		/// are turned back on. The key entry is not reset here, which is why Show hides it first.
		/// For example, [GOLD, TOWER_KEY] shows the gold entry and the key entry, with `types` =
		/// {GOLD, TOWER_KEY}. A null array leaves all currency entries hidden and `types` empty.
		/// Duplicate types are added twice, which changes nothing, because readers only call
		/// Contains.
		/// </summary>
		private void CheckAndDestroyResrouces(UpdateType[] resources)
		{
			NGUITools.SetActive(gemLb.transform.parent.gameObject,false);
			NGUITools.SetActive(goldLb.transform.parent.gameObject,false);
			NGUITools.SetActive(cloverLb.transform.parent.gameObject,false);
			NGUITools.SetActive(gpLb.transform.parent.gameObject,false);
			NGUITools.SetActive(cpLb.transform.parent.gameObject,false);
			NGUITools.SetActive(dpLb.transform.parent.gameObject,false);
			NGUITools.SetActive(gcLb.transform.parent.gameObject,false);
			types.Clear();


			if (resources != null)
				for (int i = 0; i < resources.Length; i++)
				{
					UpdateType resource = resources [i];
					types.Add (resources [i]);

					switch (resource)
					{
						case UpdateType.GEM:
							NGUITools.SetActive (gemLb.transform.parent.gameObject, true);
							break;
						case UpdateType.GOLD:
							NGUITools.SetActive (goldLb.transform.parent.gameObject, true);
							break;
						case UpdateType.CLOVER:
							NGUITools.SetActive (cloverLb.transform.parent.gameObject, true);
							break;
						case UpdateType.GP:
							NGUITools.SetActive (gpLb.transform.parent.gameObject, true);
							break;
						case UpdateType.CP:
							NGUITools.SetActive (cpLb.transform.parent.gameObject, true);
							break;
						case UpdateType.DP:
							NGUITools.SetActive (dpLb.transform.parent.gameObject, true);
							break;
						case UpdateType.GC:
							NGUITools.SetActive (gcLb.transform.parent.gameObject, true);
							break;
						case UpdateType.DUNGEON_KEY:
						case UpdateType.TOWER_KEY:
						case UpdateType.PVP_KEY:
						case UpdateType.SECOND_ARENA_KEY:
							SetActiveKeyParent (true);
							break;
					}
				}

			table.Reposition();
		}

		void Back(GameObject o)
		{
			if (back != null)
			{
				back.Execute();
			}
		}

		/// <summary>
		/// Writes every label whether or not its entry is visible. Clover is shown as current over
		/// the configured maximum, for example "3/5"; the other values go through
		/// Utils.NumberFormat.
		/// </summary>
		public void UpdateResources()
		{
			UserData 	userData				    = Service.Get<UserData>();
			int maxCloverValue 						= Service.Get<ConfigManager>().GetConstantConfig().maxClover;

			// A Unity object tests false when it is unassigned or destroyed, so missing labels are
			// skipped.
			if (goldLb)
			{
				goldLb.text                           	= Utils.NumberFormat(userData.gold);
			}
			if (gemLb)
			{
				gemLb.text                           	= Utils.NumberFormat(userData.gem);
			}
			if (cloverLb)
			{
				cloverLb.text                           = userData.GetClover()+"/"+maxCloverValue;
			}
			if (gpLb)
			{
				gpLb.text 								= Utils.NumberFormat(userData.gp);
			}
			if (cpLb)
			{
				cpLb.text 								= Utils.NumberFormat(userData.cp);
			}
			if (dpLb)
			{
				dpLb.text 								= Utils.NumberFormat(userData.defenseModeData.defensePoint);
			}
			{
				gcLb.text 								= Utils.NumberFormat(userData.GetGuildCoin());
			}
			UpdateKey();
		}

		/// <summary>
		/// Each key check below overwrites the previous one. If several key types are listed, the
		/// last one in the order dungeon, tower, PVP, second arena wins. With no key type listed,
		/// the label reads "0" and the sprite name is empty.
		/// </summary>
		private void UpdateKey()
		{
			UserData 	userData				    = Service.Get<UserData>();
			int keyRecoverTime 						= 0;
			int keyValue							= 0;
			int maxKeyValue							= 0;
			string keySpriteName 					= string.Empty;
			bool activeRecovertimeLable 			= true;

			if (types.Contains (UpdateType.DUNGEON_KEY))
			{
				keyValue 				= userData.GetDungeonKey(ref keyRecoverTime);
				maxKeyValue 			= userData.GetKeyLimit(UserData.KeyCode.Dungeon);
				keySpriteName 			= "dungeonKey";
			}
			if (types.Contains (UpdateType.TOWER_KEY))
			{
				keyValue 				= userData.GetTowerKey(ref keyRecoverTime);
				maxKeyValue 			= userData.GetKeyLimit(UserData.KeyCode.Tower);
				keySpriteName 			= "towerKey";
			}
			if (types.Contains (UpdateType.PVP_KEY))
			{
				keyValue 				= userData.GetPvpKey(ref keyRecoverTime);
				maxKeyValue 			= userData.GetKeyLimit(UserData.KeyCode.Pvp);
				keySpriteName 			= "pvpKey";
			}
			if (types.Contains (UpdateType.SECOND_ARENA_KEY))
			{
				keyValue 				= userData.GetSecondArenaKey(ref keyRecoverTime);
				maxKeyValue 			= userData.GetKeyLimit(UserData.KeyCode.SecondArena);
				// The second arena key uses the same sprite as the PVP key.
				keySpriteName 			= "pvpKey";
			}

			string timeString 					    = Utils.TimeToStringWithouHour(keyRecoverTime);
			// A limit of 0 drops the "/max" part. For example, 3 keys with a limit of 5 gives
			// "3/5", and 3 keys with limit 0 gives "3".
			string max 								= maxKeyValue != 0 ? "/" + maxKeyValue.ToString () : string.Empty;
			string keyString 						= keyValue.ToString () + max;

			if (lb_timeRecovery != null)
			{
				NGUITools.SetActiveSelf(lb_timeRecovery.gameObject, false);
			}

			// With no keys left and a recovery still running, the countdown replaces the count.
			if (keyRecoverTime > 0 && keyValue == 0)
			{
				keyString 							= timeString;
			}

			keyLb.text 								= keyString;

			// The sprite is resized only when its name changes, because this runs every frame from
			// Update. MakePixelPerfect restores the native size; then the width is forced to 36
			// and the height follows the width-based aspect ratio.
			if (keySpriteName != keySprite.spriteName)
			{
				keySprite.spriteName 				= keySpriteName;
				keySprite.keepAspectRatio 			= UIWidget.AspectRatioSource.BasedOnWidth;
				keySprite.MakePixelPerfect();
				keySprite.width 					= 36;
			}
		}

		public void UpdateTittle(string tittle)
		{
			this.tittle.text 					= tittle;
		}

		/// <summary>
		/// Calls SetActive only when the current state differs from the requested one.
		/// </summary>
		private void SetActiveKeyParent(bool active)
		{
			if (NGUITools.GetActive(keyLb.transform.parent.gameObject) == !active)
			{
				NGUITools.SetActive(keyLb.transform.parent.gameObject, active );
			}
		}

		private void BuyKey(GameObject o)
		{
			GameObject parent 							= transform.parent.gameObject;
			EventDelegate onHideDrawGem 				= new EventDelegate (() => {
				NGUITools.SetActive(parent, true);
			});
			// Opens the draw shop on its Key tab; BuyGold below does the same for the Gold tab.
			Service.Get<SignalManager>().showDrawShopWithCheckTutorialSignal.Dispatch(DrawShopTab.Key);
		}

		private void BuyGold(GameObject o)
		{
			GameObject parent 							= transform.parent.gameObject;
			EventDelegate onHideDrawGem 				= new EventDelegate (() => {
				NGUITools.SetActive(parent, true);
			});
			Service.Get<SignalManager>().showDrawShopWithCheckTutorialSignal.Dispatch(DrawShopTab.Gold);
		}

		/// <summary>
		/// The callback passed to the gem shop reactivates this view's parent, which is captured
		/// when the button is clicked, once the shop is hidden.
		/// </summary>
		private void BuyGem(GameObject o)
		{
			GameObject parent 							= transform.parent.gameObject;
			EventDelegate onHideGemShop 				= new EventDelegate (() => {
				NGUITools.SetActive(parent, true);
			});
			Service.Get<SignalManager>().showGemShopPopupSignal.Dispatch(onHideGemShop);
		}

		/// <summary>
		/// On press, a recovery info popup anchored at the clicked object is requested for each
		/// dungeon, PVP or tower key in `resources`; the second arena key is not included. On
		/// release, the popup is hidden. Requires `resources` to be non-null when `show` is true.
		/// </summary>
		private void ShowKeyRecoveryInfo(GameObject o, bool show)
		{
			if (show)
			{
				for (int i = 0; i < resources.Length; i++)
				{
					if (resources[i] == UpdateType.DUNGEON_KEY || resources[i] == UpdateType.PVP_KEY || resources[i] == UpdateType.TOWER_KEY)
					{
						UserData.KeyCode index			= resources[i] == UpdateType.DUNGEON_KEY ? UserData.KeyCode.Dungeon : resources[i] == UpdateType.PVP_KEY ? UserData.KeyCode.Pvp: UserData.KeyCode.Tower;
						Service.Get<SignalManager>().showKeyRecoveryInfoSignal.Dispatch(index, o.transform);
					}
				}
			}
			else
			{
				Service.Get<SignalManager>().hideKeyRecoveryInfoPopupSignal.Dispatch();
			}
		}

		void Update()
		{
			// Runs every frame so the recovery countdown and key count stay current without
			// waiting for a UserData notification.
			UpdateKey();
		}

		#region Observer implementation

		/// <summary>
		/// The type is ignored: every registered update refreshes all labels and the key.
		/// </summary>
		public void UpdateObserver(UserData subcriber, int type)
		{
			UpdateResources ();
		}

		#endregion

		/// <summary>
		/// True only when the parent has no MerchantShopPopup component.
		/// </summary>
		private bool CanGoToShopMerchant()
		{
			MerchantShopPopup merchantShop 		= transform.parent.GetComponent<MerchantShopPopup>();
			return merchantShop==null;
		}

		public void DisableChat()
		{
			extendPanelView.Show(false,false,false);
		}

	}
}

/*
 * Drives a world map strip of region panels. It picks a starting region, slides itself with a
 * TweenPosition so the chosen region reaches the parent's origin, and cycles through regions with
 * wrap-around. regionIndex is 1-based, so each lookup uses regionIndex - 1. Move sets isTweening
 * and ShowRegion clears it when the tween finishes, so move requests are ignored while a tween
 * plays. Subclasses can change the map type and how region ids, dungeon counts and the start index
 * are chosen.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	public class WorldRegionView : View
	{
		[Inject]
		public WorldMapChangeRegionSignal changeRegionSignal
		{
			get;
			set;
		}

		public GameObject rootPanel;

		public ButtonView nextBtn;

		public ButtonView previousBtn;

		public DifficultSelectionView difficultSelection;

		public WorldBackgroundView background;

		public UILabel regionNameLb;

		protected int regionIndex;

		protected RegionView[] regionViews;

		private TweenPosition tween;

		private bool isTweening;

		private int previousRegionIndex;

		private GameObject modelContainer;

		/// <summary>
		/// Includes inactive children, in hierarchy order; that order supplies the index j later
		/// passed to each RegionView.
		/// </summary>
		protected virtual void Awake()
		{
			this.regionViews = base.gameObject.GetComponentsInChildren<RegionView>(true);
		}

		/// <summary>
		/// Needs Awake to have filled regionViews and a TweenPosition on the same object. The two
		/// tween callbacks run in the order added: the view at regionIndex is refreshed hidden,
		/// then shown. The tween starts disabled, so it plays only when Move starts it.
		/// </summary>
		public virtual void Init()
		{
			DungeonMode dungeonMode = Service.Get<GameStaticData>().dungeonMode;
			this.SetRegions(dungeonMode, Service.Get<ConfigManager>().GetDungeonConfig().GetDifficults()[0].id);
			DungeonInfo currentDungeon = Service.Get<DungeonData>().CurrentDungeon;
			if (currentDungeon == null)
			{
				this.regionIndex = this.GetHighestMapIndex(dungeonMode);
			}
			else
			{
				this.InitRegionIndex(currentDungeon.mapID, dungeonMode);
			}
			this.previousRegionIndex = this.regionIndex;
			this.tween = base.GetComponent<TweenPosition>();
			this.tween.onFinished.Add(new EventDelegate(this, "HidePreviousRegion"));
			this.tween.onFinished.Add(new EventDelegate(this, "ShowRegion"));
			this.tween.enabled = false;
			this.SetInitPosition();
		}

		/// <summary>
		/// true moves forward and false moves back. previousRegionIndex is saved first so SetBG
		/// receives both the old and the new index.
		/// </summary>
		public void MoveToAnotherRegion(bool value)
		{
			if (this.isTweening)
			{
				return;
			}
			this.previousRegionIndex = this.regionIndex;
			if (value)
			{
				this.MoveToNextRegion();
			}
			else
			{
				this.MoveToPreviousRegion();
			}
			this.Move();
			this.background.SetBG(this.regionIndex, this.previousRegionIndex);
			Service.Get<SignalManager>().changeWorldmapRegionSignal.Dispatch(this.regionIndex);
		}

		/// <summary>
		/// Coroutine that waits one frame, rebuilds the regions for the dungeon's mode and
		/// difficulty, and jumps there without tweening. The dungeon's mapID is used directly as
		/// the 1-based index.
		/// </summary>
		public System.Collections.IEnumerator MoveToRegionByDungeonId(int dungeonId)
		{
			yield return null;
			DungeonInfo dungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(dungeonId);
			this.SetRegions(dungeon.mode, dungeon.difficult);
			this.regionIndex = dungeon.mapID;
			this.SetInitPosition();
			yield break;
		}

		public void RefreshCurrentRegion()
		{
			if (this.isTweening)
			{
				return;
			}
			this.ShowRegion();
		}

		/// <summary>
		/// Destroys each child of the object named ModelContainerRoot, last to first. It then inits
		/// each RegionView with the map at the same position, so the map list needs at least as
		/// many entries as there are region views.
		/// </summary>
		public void SetRegions(DungeonMode mode, int difficultID)
		{
			List<MapInfo> allDungeonMaps = Service.Get<ConfigManager>().GetDungeonConfig().GetAllDungeonMaps(this.GetMapType());
			if (this.modelContainer == null)
			{
				this.modelContainer = GameObject.Find("ModelContainerRoot");
			}
			if (this.modelContainer != null)
			{
				for (int i = this.modelContainer.transform.childCount - 1; i >= 0; i--)
				{
					NGUITools.Destroy(this.modelContainer.transform.GetChild(i).gameObject);
				}
			}
			for (int j = 0; j < this.regionViews.Length; j++)
			{
				RegionView regionView = this.regionViews[j];
				regionView.Init(mode, this.GetRegionId(allDungeonMaps, j), difficultID, this.GetMaxDungeon(mode, allDungeonMaps, j), j);
			}
		}

		protected virtual void ShowRegion()
		{
			RegionView regionView = this.regionViews[this.regionIndex - 1];
			regionView.RefreshDisplay(true);
			this.regionNameLb.text = regionView.GetRegionName();
            isTweening = false;
		}

		protected virtual MapType GetMapType()
		{
			return MapType.DUNGEON;
		}

		protected virtual int GetRegionId(List<MapInfo> regions, int index)
		{
			return regions[index].id;
		}

		/// <summary>
		/// Every mode other than NORMAL returns 4.
		/// </summary>
		protected virtual int GetMaxDungeon(DungeonMode mode, List<MapInfo> regions, int index)
		{
			if (mode == DungeonMode.NORMAL)
			{
				return regions[index].maxDungeon;
			}
			return 4;
		}

		protected virtual int GetHighestMapIndex(DungeonMode mode)
		{
			return Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(Service.Get<WorldMapData>().GetHighestUnlockedScenario(mode).scenarioId).mapID;
		}

		/// <summary>
		/// Only a map of type DUNGEON becomes the start index; any other map falls back to the
		/// highest unlocked one.
		/// </summary>
		protected virtual void InitRegionIndex(int mapId, DungeonMode mode)
		{
			MapInfo map = Service.Get<ConfigManager>().GetDungeonConfig().GetMap(mapId);
			if (map.type.Equals(MapType.DUNGEON))
			{
				this.regionIndex = mapId;
			}
			else
			{
				this.regionIndex = this.GetHighestMapIndex(mode);
			}
		}

        /// <summary>
        /// Wraps past the end: with 5 regions, index 5 moves to 1.
        /// </summary>
        private void MoveToNextRegion()
		{
			this.regionIndex++;
			if (this.regionIndex > this.regionViews.Length)
			{
				this.regionIndex = 1;
			}
		}

		/// <summary>
		/// Wraps below 1: with 5 regions, index 1 moves to 5.
		/// </summary>
		private void MoveToPreviousRegion()
		{
			this.regionIndex--;
			if (this.regionIndex < 1)
			{
				this.regionIndex = this.regionViews.Length;
			}
		}

		/// <summary>
		/// Resets the tween to start from the current position, so a move begins wherever the panel
		/// is.
		/// </summary>
		private void Move()
		{
			this.isTweening = true;
			this.tween.from = base.transform.localPosition;
			this.tween.to = this.GetNextPosition();
			this.tween.ResetToBeginning();			
			this.tween.PlayForward();            
            this.changeRegionSignal.Dispatch();			
		}

		private void HidePreviousRegion()
		{
			RegionView regionView = this.regionViews[this.regionIndex - 1];
			regionView.RefreshDisplay(false);
		}

		private void SetInitPosition()
		{
			base.transform.localPosition = this.GetNextPosition();
			this.background.SetBG(this.regionIndex, this.previousRegionIndex);
			this.HidePreviousRegion();
			this.ShowRegion();
		}

		/// <summary>
		/// Example: a region at local x 600, with this object's x scale 0.5, gives x -300, which
		/// places that region at the parent-space origin.
		/// </summary>
		private Vector3 GetNextPosition()
		{
			return -this.regionViews[this.regionIndex - 1].transform.localPosition * base.transform.localScale.x;
		}
	}
}

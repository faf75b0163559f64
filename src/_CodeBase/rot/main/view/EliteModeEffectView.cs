using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The elite mark of a battle: the effect shows only while the dungeon fought is an elite one.
	public class EliteModeEffectView : View
	{
		public GameObject effect;

		internal void Init()
		{
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			Show(dungeon != null && dungeon.mode == DungeonMode.ELITE);
		}

		internal void Show(bool show)
		{
			GameObject target = effect != null ? effect : gameObject;
			NGUITools.SetActive(target, show);
		}

		internal void Hide()
		{
			Show(false);
		}
	}
}

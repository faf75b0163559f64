/*
 * Health bar for the portal entity that also flashes on damage. Awake collects the tweeners on
 * this object and adds a disabled white-to-hit-colour tween to every sprite under the container.
 * Start finds the portal by tag and subscribes to the static damage event. Each hit on that id
 * restarts the tweens.
 */
using Artemis;
using drataTo.Utils;
using UnityEngine;

namespace rot.main.view
{
    public class PortalHpBarView : LeaderHealthBarView
    {
		public Color beHitColor;

		private TweenColor[] tColor;
		private UITweener[] tBar;

		int portalID = -1;

		void Awake()
		{
			tBar = this.gameObject.GetComponents<UITweener>();
			SetupFlash();
		}

		void Start()
		{
			var port = Core.Service.Get<EntityWorld>().TagManager.GetEntity("p");
			portalID = port.Id;
			DamageCalculationSystem.On_EntityBeDealDamage += OnBeHit;
		}

		/// <summary>
		/// Unsubscribing is needed because the event is static and would otherwise still call into
		/// this destroyed view.
		/// </summary>
		void OnDestroy()
		{
			DamageCalculationSystem.On_EntityBeDealDamage -= OnBeHit;
		}

		void SetupFlash()
		{
			var info = ScriptableObjectData.hudConfig.GetFlashInfo();

			var sprites = container.GetComponentsInChildren<UISprite>(true);
			tColor = new TweenColor[sprites.Length];

			for (int i = 0; i < sprites.Length; i++)
			{
				var tc = sprites[i].gameObject.AddComponent<TweenColor>();

				tc.from = Color.white;
				tc.to = beHitColor;
				tc.animationCurve = info.curve;
				tc.duration = info.duration;
				// The flash follows Time.timeScale, so it slows or stops with the game.
				tc.ignoreTimeScale = false;
				tc.enabled = false;

				tColor[i] = tc;
			}
		}
		void OnBeHit(int id, float damage)
		{
			if (id == portalID)
			{
				for (int i = 0; i < tColor.Length; i++)
				{
					// Sprites whose GameObject is switched off are skipped.
					if (!tColor[i].gameObject.activeSelf) continue;

					tColor[i].ResetToBeginning();
					tColor[i].PlayForward();
				}

				for (int i = 0; i < tBar.Length; i++)
				{
					tBar[i].ResetToBeginning();
					tBar[i].PlayForward();
				}
			}
		}
    }
}

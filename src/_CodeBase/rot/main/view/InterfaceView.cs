/*
 * Drives the in-battle HUD health bars. Init loads the boss bar into the last slot if it is empty,
 * hides every bar container and binds the leader entity to the first bar. Each tracked entity id
 * takes the next bar index. Every frame the current and max health of each tracked entity is
 * compared with a cached pair, so a bar is only redrawn when a value changes.
 */
using System.Collections.Generic;
using Artemis;
using drataTo.Utils;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
    public class InterfaceView : View
    {
        /*******************
         *
         * PUBLIC
         * = = = = */

        public ButtonView pauseBtn;
        public ButtonView chatBtn;

        public LeaderHealthBarView[] hpBars;

        public BossHpBarType bossHpBarType;

        /*******************
         *
         * PIRVATE
         * = = = = =  */
        private List<int> targetIDs = new List<int>();
        /// <summary>
        /// Parallel to targetIDs: entry i caches the (current, max) health last drawn on hpBars[i],
        /// starting at (0,0).
        /// </summary>
        private List<Vector2> hpSets = new List<Vector2>();

        /*******************
         *
         * METHODS
         * = = = = =  */

        internal void Init()
        {
            // Loading the boss bar first means the loop below also hides its container.
            LoadBossHpBar();
            for (int i = 0; i < hpBars.Length; i++)
            {
                if (hpBars[i].container != null)
                {
                    hpBars[i].container.SetActive(false);
                }
            }

            // map the leader to the first hp bar on awake
            var leader = Artemis.System.EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter");
            // targetIDs is empty at this point, so the leader takes index 0 and the first bar.
            AddTargetID(leader.Id);
            gameObject.AddComponent<InterfaceAutoScale>();

            Utils.CheckAndLoadAllAtlasInObject(gameObject);
        }

        internal void Hide()
        {
            gameObject.SetActive(false);
        }
        /// <summary>
        /// Appends the id and a zero cache entry, so the new id's index selects its bar; an index
        /// at or past hpBars.Length throws on the bar lookup. IndexOf returns the first match, so a
        /// repeated id resolves to its earlier bar.
        /// </summary>
        internal void AddTargetID(int id)
        {
            targetIDs.Add(id);
            hpSets.Add(new Vector2());

            // stuck to it
            var script = hpBars[targetIDs.IndexOf(id)].container.GetComponent<UIFollowTarget>();
            // The bar follows the entity's pivot only when its container has a UIFollowTarget;
            // otherwise it stays where it is laid out.
            if (script != null)
            {
                var e = Core.Service.Get<EntityWorld>().GetEntity(id);
                script.target = e.GetComponent<global::rot.main.components.CachingComponent>().GetPivot();
            }
            hpBars[targetIDs.IndexOf(id)].Activate();
        }
        internal void HideHpBars()
        {
            for (int i = 0; i < hpBars.Length; i++)
            {
                hpBars[i].Hide();
            }
        }
        void Update()
        {
            UpdateHpBars();
        }

        void UpdateHpBars()
        {
            var ew = Core.Service.Get<EntityWorld>();
            if (ew == null) return;

            for (int i = 0; i < targetIDs.Count; i++)
            {
                var e = ew.GetEntity(targetIDs[i]);
                if (e != null && e.HasComponent<global::rot.main.components.HealthComponent>())
                {
                    var health = e.GetComponent<global::rot.main.components.HealthComponent>();
                    // Example: the cache (0,0) and health 500/500 differ, so the first frame draws
                    // the bar; while health stays 500/500, later frames skip it.
                    if (health.CurHealth == hpSets[i].x && health.MaxHealth == hpSets[i].y) continue;

                    UpdateHpBarValue(i, health.CurHealth, health.MaxHealth);
                }
            }
        }

        void UpdateHpBarValue(int index, float curHP, float maxHP)
        {
            // cache the value
            hpSets[index] = new Vector2(curHP, maxHP);

            hpBars[index].ChangeHpBarValue(curHP, maxHP);
        }

        void LoadBossHpBar()
        {
            // Only an empty last slot is filled; a bar already assigned in the inspector is kept.
            if (hpBars[hpBars.Length - 1] == null)
            {
                var hpView = NGUITools.AddChild(gameObject, Resources.Load(GetBossHpBarPath()) as GameObject);

                hpBars[hpBars.Length - 1] = hpView.GetComponentInChildren<LeaderHealthBarView>();
            }
        }

        /// <summary>
        /// Unknown types fall back to the normal boss bar prefab path.
        /// </summary>
        string GetBossHpBarPath()
        {
            switch (bossHpBarType)
            {
                case BossHpBarType.NORMAL_BOSS:
                    return "GUIPrefabs/Ingame/BossHPBar";

                case BossHpBarType.GUILD_BOSS:
                    return "GUIPrefabs/Ingame/GuildBossHPBar";
                default:
                    return "GUIPrefabs/Ingame/BossHPBar";
            }
        }
    }
}

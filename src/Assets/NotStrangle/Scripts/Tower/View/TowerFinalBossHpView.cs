/*
 * Shows the tower final boss avatar and health bar. When the tower rule system has a timer, the
 * whole object is hidden. Otherwise the avatar and bar stay hidden until Update finds the entity
 * tagged "b". After that its id is kept, and its current and max health feed the bar each frame.
 */
using UnityEngine;
using Artemis;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.systems;
using rot.main.components;

namespace rot.main.view
{
    public class TowerFinalBossHpView : View
    {
        public UISprite bossAvatar;
        public LeaderHealthBarView hpBar;
        int bossID = -1;
        private void Start()
        {
            var timer = Service.Get<EntityWorld>().SystemManager.GetSystem<TowerSceneRuleSystem>().HasTimer();
            // Deactivating the game object also stops Update, so in timer mode the boss is never
            // looked up.
            if (timer) gameObject.SetActive(false);
            else SetActive(false);
        }

        private void Update()
        {
            var world = Service.Get<EntityWorld>();
            if (world == null)
                return;
            if (bossID < 0)
            {
                GetBoss(world);
            }
            else
            {
                UpdateBossHP(world);
            }
        }

        private void GetBoss(EntityWorld entityWorld)
        {
            var boss = entityWorld.TagManager.GetEntity("b");
            if (boss != null)
            {
                bossID = boss.Id;
                SetActive(true);
            }
        }

        private void UpdateBossHP(EntityWorld entityWorld)
        {
            // If the entity is gone or has no health component, the bar keeps its last value.
            var boss = entityWorld.GetEntity(bossID);
            if (boss != null && boss.HasComponent<HealthComponent>())
            {
                var healthComp = boss.GetComponent<HealthComponent>();
                hpBar.ChangeHpBarValue(healthComp.CurHealth, healthComp.MaxHealth);
            }
        }

        private void SetActive(bool value)
        {
            bossAvatar.enabled = value;
            hpBar.gameObject.SetActive(value);
        }
    }
}

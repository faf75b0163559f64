/*
 * Boss HP display that splits the boss's maximum HP across stacked sliders. Awake builds one
 * slider per configured HP threshold plus one, attaches colour tweens to the frame sprites, and
 * finds the CC icon slots. Activate then reads the entity tagged "b", fills the name and element
 * icon, decides how many bars to show from the boss's maximum HP, and subscribes to damage events.
 * ChangeHpBarValue fills the bars and the "X n" label. AddCC and RemoveCC keep an ordered list of
 * the boss's active CC types, which UpdateCurrentCC lays onto the icon slots.
 */
using System;
using System.Collections.Generic;
using Artemis;
using UnityEngine;
using nFury.Utils.Core;
using rot.main.datamanager;
using rot.main.components;
using utils.hudtext;
using DarkTonic.MasterAudio;

namespace rot.main.view
{
    public class BossHealthBarView : LeaderHealthBarView
    {
        public UILabel bossName;
        public UILabel hpMultiLb;
        public UISprite iconElement;
        public GameObject highStyle;
        public GameObject lowStyle;
        public UITable ccContainer;
        public GameObject frameContainer;
        public GameObject barContainer;
        public Color beHitColor;

        /// <summary>
        /// Set in Activate. ChangeHpBarValue divides by it, so Activate has to run before HP
        /// updates.
        /// </summary>
        int numOfBars;
        /// <summary>
        /// -1 until Activate stores the boss entity id; AddCC, RemoveCC and OnBeHit compare
        /// incoming ids against it.
        /// </summary>
        int bossID = -1;

        TweenColor[] tColor;
        /// <summary>
        /// Every UITweener on this object; all are restarted on each boss hit.
        /// </summary>
        UITweener[] tBar;

        BossCCView[] ccViews;
        /// <summary>
        /// Ordered, duplicate-free CC types; created in Activate, so CC calls before Activate find
        /// no list.
        /// </summary>
        List<Type> ccTypes;

        void Awake()
        {
            ccViews = ccContainer.GetComponentsInChildren<BossCCView>(true);
            tBar = gameObject.GetComponents<UITweener>();
            // SetupBars must run before Activate, since GetNumberOfBars and DisplayHpBar read the
            // slider array it creates.
            SetupBars();
            SetupFlash();
        }

        #region Public
        public override void Activate()
        {
            base.Activate();
            // Requires an entity tagged "b"; its id becomes the filter for CC and hit events.
            Entity boss = Service.Get<EntityWorld>().TagManager.GetEntity("b");
            bossID = boss.Id;
            var bossData = boss.GetComponent<CharacterMediatorComponent>().heroData;
            bossName.text = Utils.GetHeroFullName(bossData.HeroAdvanceStats);
            iconElement.spriteName = Utils.GetSupportSpriteName(bossData);
            iconElement.MakePixelPerfect();
            var health = boss.GetComponent<HealthComponent>().MaxHealth;
            numOfBars = GetNumberOfBars(health);
            // A fresh list drops CC from any earlier activation; UpdateCurrentCC below then hides
            // every slot.
            ccTypes = new List<Type>();
            DisplayHpBar(numOfBars);
            DisplayHpMulti(numOfBars);
            DisplayStyle();
            //remove all cc icon
            UpdateCurrentCC();
            DamageCalculationSystem.On_EntityBeDealDamage += OnBeHit;
        }

        /// <summary>
        /// Each bar covers maxHp/numOfBars. With maxHp 3000 and 3 bars, each covers 1000. At curHp
        /// 1500 the bars get 1.5, 0.5 and -0.5. Two bars are above zero, so the label reads "X2".
        /// </summary>
        public override void ChangeHpBarValue(float curHp, float maxHp)
        {
            int count = 0;
            float barRange = maxHp / numOfBars;
            for (int i = 0; i < numOfBars; i++)
            {
                float curBarHp = curHp - barRange * i;
                slider[i].value = (curBarHp) / (barRange);
                if (curBarHp > 0)
                    count++;
            }
            DisplayHpMulti(count);
        }

        /// <summary>
        /// Ignores ids other than the boss and types without HUD config. Storing cc.GetCCType()
        /// means different source types that share a CC type count once.
        /// </summary>
        public void AddCC(int id, Type type)
        {
            if (id != bossID)
                return;
            HUDCCData cc = ScriptableObjectData.hudConfig.GetCCData(type);
            if (cc != null)
            {
                if (!ccTypes.Contains(cc.GetCCType()))
                {
                    ccTypes.Add(cc.GetCCType());
                    UpdateCurrentCC();
                }
            }
        }

        /// <summary>
        /// Uses the same mapping as AddCC and refreshes the slots only when the CC type was
        /// present.
        /// </summary>
        public void RemoveCC(int id, Type type)
        {
            if (id != bossID)
                return;
            HUDCCData cc = ScriptableObjectData.hudConfig.GetCCData(type);
            if (cc != null)
            {
                if (ccTypes.Contains(cc.GetCCType()))
                {
                    ccTypes.Remove(cc.GetCCType());
                    UpdateCurrentCC();
                }
            }
        }
        #endregion
        #region Private

        /// <summary>
        /// Only deactivates sliders; with count 2 and four sliders, indexes 2 and 3 are hidden.
        /// </summary>
        void DisplayHpBar(int count)
        {
            for(int i=0;i<slider.Length;i++)
            {
                if(i + 1 > count)
                {
                    NGUITools.SetActive(slider[i].gameObject, false);
                }
            }
        }

        void DisplayHpMulti(int count)
        {
            // Three bars show "X3"; one bar or fewer shows nothing.
            if (count > 1)
                hpMultiLb.text = "X" + count;
            else
                hpMultiLb.text = string.Empty;
        }

        void DisplayStyle()
        {
            bool isHigh = IsHighStyle();
            NGUITools.SetActive(highStyle, isHigh);
            NGUITools.SetActive(lowStyle, !isHigh);
        }

        bool IsHighStyle()
        {
            // In dungeon mode, only dungeon ids divisible by 12 (such as 12 or 24) use the high
            // style; every other mode always does.
            if (Service.Get<GameModeData>().CurrentMode == GameMode.DUNGEON)
            {
                DungeonData data = Service.Get<DungeonData>();
                if (data.CurrentDungeon.id % 12 == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        void UpdateCurrentCC()
        {
            // Slot i shows ccTypes[i]. Slots past the list, or entries without config, are hidden,
            // and CC types beyond the slot count are not shown.
            for (int i = 0; i < ccViews.Length; i++)
            {
                if (i < ccTypes.Count)
                {
                    HUDCCData cc = ScriptableObjectData.hudConfig.GetCCData(ccTypes[i]);
                    if (cc != null)
                    {
                        ccViews[i].Show(cc);
                    }
                    else
                    {
                        ccViews[i].Hide();
                    }
                }
                else
                {
                    ccViews[i].Hide();
                }
            }
            ccContainer.Reposition();
        }

        void SetupBars()
        {
            // One more slider than there are thresholds; three thresholds give four bars.
            slider = new UISlider[ScriptableObjectData.hpDisplayConfig.hpThreshold.Length + 1];
            GameObject origin = Resources.Load("GUIPrefabs/Ingame/bossHpSingleBar") as GameObject;
            for (int i = 0; i < slider.Length; i++)
            {
                GameObject child = NGUITools.AddChild(barContainer, origin);
                slider[i] = child.GetComponent<UISlider>();
                UISprite sprite = slider[i].foregroundWidget.GetComponent<UISprite>();
                sprite.spriteName = "fg-hp-boss-" + (i + 1);
                // Sprites run "fg-hp-boss-1", "fg-hp-boss-2" and so on, with depths 2, 4, 6, so
                // later bars draw above earlier ones.
                sprite.depth = 2 * (i + 1);
            }
        }

        void SetupFlash()
        {
            FlashInfo data = ScriptableObjectData.hudConfig.GetFlashInfo();
            // Includes inactive sprites. Each gets a disabled white-to-beHitColor tween with the
            // configured curve and duration.
            UISprite[] flash = frameContainer.GetComponentsInChildren<UISprite>(true);
            tColor = new TweenColor[flash.Length];
            for (int i = 0; i < flash.Length; i++)
            {
                TweenColor tween = flash[i].gameObject.AddComponent<TweenColor>();
                tween.from = Color.white;
                tween.to = beHitColor;
                tween.animationCurve = data.curve;
                tween.duration = data.duration;
                tween.ignoreTimeScale = false;
                tween.enabled = false;
                tColor[i] = tween;
            }
        }

        void OnBeHit(int id, float damage)
        {
            if (id == bossID)
            {
                for (int i = 0; i < tColor.Length; i++)
                {
                    // Only Active GameObject can play Tween
                    if (!tColor[i].gameObject.activeSelf)
                    {
                        // Only Active GameObject can play Tween
                        continue;
                    }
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

        /// <summary>
        /// The result is two more than the highest threshold index that maxHP exceeds. With
        /// thresholds 1000, 5000 and 20000, a maxHP of 6000 exceeds indexes 0 and 1, giving 3 bars.
        /// A maxHP at or below every threshold gives 1.
        /// </summary>
        private int GetNumberOfBars(float maxHP)
        {
            int number = 1;
            var hpThreshold = ScriptableObjectData.hpDisplayConfig.hpThreshold;
            for (int i = 0; i < hpThreshold.Length; i++)
            {
                if (maxHP > hpThreshold[i])
                {
                    number = i + 2;
                }
            }
            // Caps the count at the number of sliders built in SetupBars.
            if (number > slider.Length)
                number = slider.Length;
            return number;
        }
        #endregion
    }
}

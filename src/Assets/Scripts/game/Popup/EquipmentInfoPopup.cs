/*
 * Shows the detail view of one piece of equipment: its name and type with quality formatting,
 * icon, enhance level, gem, owner state, socket label, and a stat list that merges enhance and gem
 * bonuses into the main stat. Show with collect data stores the collect ID and inits the child
 * button views, then calls Show with the equipment data. That second overload runs CheckStatus,
 * ShowStats, CheckEnhance and CheckSocket in turn. Awake must have run first, because it builds
 * the stat container and gathers the button views. Closing runs the base hide and then the
 * OnCloseEvent delegates.
 */
using System.Collections.Generic;
using drataTo.Utils;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.view
{
    public class EquipmentInfoPopup : BasePopup
    {
        public UILabel                          nameLb;
        public UILabel                          typeLb;

        public UILabel                          lb_enhancePercent;
        public UILabel                          lb_enhanceLv;
        public UISprite                         bg;
        public UISprite                         icon;
        public UISprite                         star;
        public GameObject                       close;
        public UILabel                          lb_itemquipped;
        public UISprite                         user_quality;
        public UISprite                         user_icon;
        public GameObject                       wg_inuse;
        public UISprite                         gemIcon;
        public UILabel                          gemLb;
        public GameObject                       gemSlot;
        public UIProgressBar                    progressBar;
        public UIWidget                         statContainer;
        private EquipmentInfoButtonView[]       buttonViews;
        private EquipmentInfoButtonType[]       buttonTypes;
        private EquipmentStatContainer          equipmentStatContainer;

        private UITable                         table;
        
        private int                             collectID;
        private EquipmentCollectData            equipmentCollectData;

        /// <summary>
        /// Listeners run after the base hide, whether the popup is closed by the close object or by
        /// a direct Hide call.
        /// </summary>
        [HideInInspector] public List<EventDelegate> OnCloseEvent = new List<EventDelegate> ();
        protected override void Awake ()
        {
            base.Awake ();
            
            // Stat rows are drawn into a container instantiated under statContainer, and ShowStats
            // fills it on each show.
            equipmentStatContainer = Utils.InstantiateEquipmentStatContainer(statContainer);
            
            // The true argument includes inactive children, so button views hidden in the prefab
            // still receive Init calls.
            buttonViews = GetComponentsInChildren<EquipmentInfoButtonView>(true);
            table = GetComponentInChildren<UITable>();
            
            // The close object is optional; without it the popup closes only through Hide calls.
            if (close)
            {
                UIEventListener.Get (close).onClick += Hide;
            }
        }

        public void Show (EquipmentCollectData equipmentCollectData, int[] comparer = null)
        {
            // Activating first lets Awake run on a first show, so the button views and stat
            // container exist before they are used.
            NGUITools.SetActive (gameObject, true);
            this.equipmentCollectData = equipmentCollectData;
            
            InitButton ();
            
            EquipmentData equipmentData = this.equipmentCollectData.GetEquipmentData ();
            // Only this overload records collectID; calling the EquipmentData overload alone
            // leaves GetCollectID returning the value stored here last.
            this.collectID = equipmentData.collectID;
            Show (equipmentData, comparer);
        }

        private void InitButton()
        {
            for (int i = 0; i < buttonViews.Length; i++)
            {
                buttonViews[i].Init(equipmentCollectData);
            }
        }

        public void Show (EquipmentData data, int[] comparer = null)
        {
            nameLb.text = Utils.GetEquipmentName (data.GetConfigId ());
            typeLb.text = Utils.GetEquipmentType (data.GetConfigId ());
            TextFormatData formatData = Utils.GetEquipmentNameFormatData (data.GetQuality ());
            Utils.ShowText (nameLb, formatData, nameLb.text);
            
            // Gem slot 0 is the only gem shown, and -1 is passed as the gem ID when that slot is
            // empty.
            InventoryTools.ShowEquipment (data, data.GetGem (0) != null ? data.GetGem (0).GetID () : -1, lb_enhanceLv, bg, icon, star, gemIcon);
            
            CheckStatus (data);
            
            ShowStats (data, comparer);
            
            CheckEnhance (data);
            
            CheckSocket (data);
        }

        private void CheckStatus(EquipmentData data)
        {
            UserCollectData userCollectData = Core.Service.Get<UserCollectData> ();
            EquipmentCollectData collectData = userCollectData.GetEquipmentCollectData (data.collectID);
            // The equipment counts as owned when the user's collect data has an entry for its
            // collectID, and as equipped when that entry names a hero, with -1 meaning none.
            bool isInUse = collectData != null;
            bool isToggleOn = false;
            if (collectData != null)
            {
                isToggleOn = collectData.GetCurrentHeroUse () != -1;
            }
            // The hero quality background and icon are set only for equipped items; otherwise
            // these sprites keep whatever they showed before.
            if (isInUse && isToggleOn)
            {
                HeroData useHeroCollectData = userCollectData.GetHeroCollectData (collectData.GetCurrentHeroUse()).GetHeroData();
                user_quality.spriteName = Utils.GetHeroQualityBg (useHeroCollectData.HeroAdvanceStats.grade);
                user_icon.spriteName = Utils.GetHeroIcon (useHeroCollectData.HeroAdvanceStats, user_icon);
            }
            
            lb_itemquipped.text     = LocalizationText.ITEM_BOUND_WHEN_EQUIPPED;
            // This gives three outcomes: equipped shows the hero widget, owned but unequipped
            // shows the bound-when-equipped label, and not owned hides both.
            NGUITools.SetActive (wg_inuse, isInUse && isToggleOn);
            NGUITools.SetActive (lb_itemquipped.gameObject, isInUse && !isToggleOn);
        }

        private void ShowStats(EquipmentData data, int[] comparer = null)
        {
            // Only the first property of the main stat config becomes the main row.
            EquipmentPropertyInfo mainProp = EquipmentTools.GetPropertiesInfo(data.GetMainStatConfig())[0];
            //Calculate enhance
            if(data.enhanceLv > 0)
            {
                EquipmentEnhanceStats stats = Core.Service.Get<ConfigManager>().GetEquipmentEnhanceConfig().GetEquipmentEnhanceStats(data.enhanceLv, data.GetGrade());
                // The enhance bonus is a truncated percentage of the base value: value 250 with
                // gainStats 12 gives 250 * 0.12 = 30 as extraValue.
                mainProp.extraValue = (int)(mainProp.value * (stats.gainStats / 100f));
            }
            
            // Outside the enhance screen, a socketed gem takes the extra slot. The enhance bonus
            // is folded into value (250 becomes 280) and extraValue becomes the gem's first
            // property value. In the enhance screen, the enhance bonus stays as the extra.
            if(Core.Service.Get<EquipmentDataManager>().GetEquipmentInventoryState() != EquipmentInventoryState.ENHANCE)
            {
                GemData gemData = data.GetGem (0);
                if(gemData != null)
                {
                    mainProp.value += mainProp.extraValue;
                    EquipmentPropertyInfo socketProp = EquipmentTools.GetPropertiesInfo (gemData.stats)[0];
                    mainProp.extraValue = socketProp.value;
                }
            }
            
            EquipmentPropertyInfo[] bonusProps = EquipmentTools.GetPropertiesInfo(data.GetBonusStatConfig());
            // Bonus rows are reordered by the equipment config's bonus stat order and placed after
            // the main row; comparer is handed to the container unchanged.
            bonusProps = EquipmentTools.SortPropertyInfo (bonusProps, data.GetConfigId().GetBonusStats ());
            List<EquipmentPropertyInfo> listStats = new List<EquipmentPropertyInfo>();
            listStats.Add(mainProp);
            listStats.AddRange(bonusProps);
            equipmentStatContainer.Show(listStats.ToArray(), comparer);
        }

        /// <summary>
        /// Returns the comparer entry at index, or 0 when the array is null or shorter than index +
        /// 1.
        /// </summary>
        private int GetComparer(int[] comparer, int index)
        {
            if(comparer != null && index < comparer.Length)
            {
                return comparer[index];
            }
            return 0;
        }

        private void CheckEnhance(EquipmentData equipmentData)
        {
            UserCollectData userCollectData = Core.Service.Get<UserCollectData> ();

            // The enhance progress bar is hidden on every show.
            NGUITools.SetActive (progressBar.gameObject, false);
        }

        private void CheckSocket(EquipmentData equipmentData)
        {
            // gemSlot and gemLb are both optional: a missing gemSlot skips the whole socket
            // display, while a missing gemLb skips only the label.
            if(gemSlot == null)
            {
                return;
            }

            bool hasSocket = equipmentData.HasSocket ();
            NGUITools.SetActive(gemSlot, hasSocket);
            
            if(gemLb == null)
            {
                return;
            }

            NGUITools.SetActive(gemLb.gameObject, hasSocket);
            // With a socket, the label reads as available when slot 0 is empty and names the gem
            // when one is fitted.
            if (hasSocket)
            {
                GemData gem = equipmentData.GetGem (0);
                if (gem == null)
                {
                    gemLb.text = LocalizationText.SOCKET_AVAILABLE;
                }
                else
                {
                    gemLb.text = string.Format (LocalizationText.SOCKET_AVAILABLE_ADDED, Utils.GetSocketGemName(gem.stats));
                }
            }
        }

        /// <summary>
        /// This overload matches the UIEventListener click signature used in Awake and forwards to
        /// the full Hide.
        /// </summary>
        public void Hide (GameObject obj)
        {
            Hide ();
        }

        public override void Hide ()
        {
            base.Hide ();
            EventDelegate.Execute (OnCloseEvent);
        }

        /// <summary>
        /// Returns the collect ID from the last Show with collect data, or 0 if no such call has
        /// happened yet.
        /// </summary>
        internal int GetCollectID()
        {
            return collectID;
        }
    }
}

/*
 * Enhance screen for the main equipment: name, type, equipping hero, gem sockets, material slots,
 * and the gold or max-level controls. Each time it is enabled it waits a frame, loads the main
 * equipment from the data managers, fills these parts and dispatches resetEnhanceMaterialSignal.
 * Material slots are reparented under consume effects created in Awake. PlayEffects plays one
 * effect per used slot in turn and then dispatches onEnhanceExpActivatedSignal, which starts
 * EnhanceExpView's exp animation.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.main.view;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
public class EnhanceView : View
{
    public UILabel lb_name;
    public UILabel lb_type;
    public UILabel lb_note1;
    public UILabel lb_noteMax;
    
    public EnhanceGoldView enhanceGoldView;
    public NewEquipmentView equipmentView;
    public HeroAvatarView heroAvatarView;

    public UITable table_material;
    public GameObject wg_material;
    public GameObject btn_close;
    public GameObject wg_heroUse;
    public EquipmentEnhanceMaterial[] materials;
    public GameObject[] gemSocket;
    public GameObject btn_enhanceMax;

    EquipmentCollectData equipmentCollectData;
    UpgradeConsumeMaterialEffectView[] effects;
    bool lockMaterial;

    void Awake()
    {
        base.Awake();
        UIEventListener.Get(this.btn_close).onClick += Close;
        UIEventListener.Get(this.btn_enhanceMax).onClick += EnhanceMax;

        lb_note1.text = LocalizationText.ENHANCE_SELECT_5;
        lb_noteMax.text = LocalizationText.ENHANCE_REACHED_MAX;

        // The effect prefab is loaded once, and SetupEffects makes one copy per material slot.
        GameObject prefabEff = Service.Get<RotAssetLoader>().Load<GameObject>("Effect/Effect_UI/Misc/Prefabs/CraftConsumeMaterialEffect");
        SetupEffects(prefabEff);
    }

    void Start()
    {
        base.Start();
        // Resets the material selection once at start; each later enable resets it again in Delay.
        Service.Get<SignalManager>().resetEnhanceMaterialSignal.Dispatch();
    }

    void OnEnable()
    {
        RotCoroutiner.StartCoroutine(Delay());
    }

    System.Collections.IEnumerator Delay()
    {
        // Waits one frame, then proceeds only if the view is still active.
        yield return null;

        if (NGUITools.GetActive(this.gameObject))
        {
            UserCollectData userCollectData = Service.Get<UserCollectData>();
            EquipmentDataManager equipmentDataManager = Service.Get<EquipmentDataManager>();

            equipmentCollectData = userCollectData.GetEquipmentCollectData(equipmentDataManager.GetEquipmentMain());

            EquipmentData equipmentData = equipmentCollectData.GetEquipmentData();

            lb_name.text = Utils.GetEquipmentName(equipmentData.GetConfigId());
            lb_type.text = Utils.GetEquipmentType(equipmentData.GetConfigId());

            // A value of -1 from GetCurrentHeroUse means no hero uses the item, and the hero
            // widget is hidden.
            bool hasUser = (equipmentCollectData.GetCurrentHeroUse() != -1);
            NGUITools.SetActive(wg_heroUse, hasUser);

            if (hasUser)
            {
                HeroCollectData heroCollectData = userCollectData.GetHeroCollectData(equipmentCollectData.GetCurrentHeroUse());
                heroAvatarView.Show(heroCollectData.ID);
            }

            UpdateInfo();

            Service.Get<SignalManager>().resetEnhanceMaterialSignal.Dispatch();
        }
    }

    /// <summary>
    /// At max level the material slots and gold view are hidden and the max note and max button are
    /// shown; below max it is the reverse.
    /// </summary>
    public void CheckMaxLevel()
    {
        bool isMax = Service.Get<EquipmentDataManager>().IsMaxEnchantLevel();
        bool isRankUp = Service.Get<EquipmentDataManager>().CanRankUp();
        NGUITools.SetActive(wg_material, !isMax);
        NGUITools.SetActive(lb_noteMax.gameObject, isMax);
        NGUITools.SetActive(enhanceGoldView.gameObject, !isMax);
        NGUITools.SetActive(btn_enhanceMax, isMax);
    }

    public void UpdateInfo()
    {
        // The reset also makes EnhanceExpView reload from stored data through its mediator.
        Service.Get<SignalManager>().resetEnhanceMaterialSignal.Dispatch();
        // equipmentCollectData is the object fetched in Delay, so UpdateInfo depends on Delay
        // having run first.
        equipmentView.Show(equipmentCollectData.GetEquipmentData());
        CheckMaxLevel();

        for (int i = 0; i < gemSocket.Length; i++)
        {
            NGUITools.SetActive(gemSocket[i], equipmentCollectData.HasSocket(i));
        }
    }

    public void UpdateMaterialView()
    {
        List<int> con = Service.Get<EquipmentDataManager>().GetEnhanceMaterials();
        // Slot i shows material i; with 5 slots and 3 materials, slots 3 and 4 show empty. Each
        // slot's effect is reset too, which relies on effects having one entry per slot.
        for (int i = 0; i < materials.Length; i++)
        {
            if (i < con.Count)
            {
                materials[i].Show(con[i]);
            }
            else
            {
                materials[i].ShowEmpty();
            }
            
            if (effects != null && effects[i] != null)
            {
                effects[i].Reset();
            }
        }
    }

    public void OnEnhanceSuccess(OnEnhanceResponseParameters param)
    {
        // Plays as many effects as there are materials currently selected, flying toward the
        // equipment view's position.
        PlayEffects(Service.Get<EquipmentDataManager>().GetEnhanceMaterials().Count, equipmentView.transform.position);
    }

    void Close(GameObject o)
    {
        Service.Get<SignalManager>().changeEquipmentInventoryStateSignal.Dispatch(EquipmentInventoryState.EQUIP);
    }

    /// <summary>
    /// At max level the max button only shows a warning.
    /// </summary>
    void EnhanceMax(GameObject o)
    {
        Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.EQUIPMENT_ENHANCE_MAX_WARNING);
    }

    public void PlayEffects(int matAmount, Vector3 targetPos)
    {
        lockMaterial = true;
        StartCoroutine(PlayEff(matAmount, targetPos));
    }

    System.Collections.IEnumerator PlayEff(int matAmount, Vector3 targetPos)
    {
        // Only the first matAmount slots play, 0.25 s apart; with 3 materials the last starts at
        // 0.5 s and Complete runs about 2.25 s after the start.
        for (int i = 0; i < effects.Length; i++)
        {
            if (i < matAmount)
            {
                effects[i].Play(targetPos);
                yield return new WaitForSeconds(0.25f);
            }
        }

        yield return new WaitForSeconds(1.5f);

        Complete();
    }

    void SetupEffects(GameObject prefabEff)
    {
        // The array has the same length as materials, which UpdateMaterialView's indexing needs.
        effects = new UpgradeConsumeMaterialEffectView[materials.Length];

        for (int i = 0; i < effects.Length; i++)
        {
            // Effects are children of the material table, placed at each slot's local position.
            GameObject eff = NGUITools.AddChild(table_material.gameObject, prefabEff);
            UpgradeConsumeMaterialEffectView curEffect = eff.GetComponent<UpgradeConsumeMaterialEffectView>();
            effects[i] = curEffect;

            eff.transform.localPosition = materials[i].transform.localPosition;

            // The slot moves under the effect's container, so it now follows the effect's
            // transform.
            materials[i].transform.parent = curEffect.container;
        }
    }

    void Complete()
    {
        Service.Get<SignalManager>().onEnhanceExpActivatedSignal.Dispatch();
    }
}
}

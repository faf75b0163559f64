/*
 * Shows two EquipmentInfoPopup panels side by side: the left one holds the equipment in the target
 * hero's selected slot and the right one the selected equipment, each with a per-stat comparison
 * against the other. Selection state comes from EquipmentDataManager and is sent out or reset
 * through SignalManager when the popup opens, closes or a panel is closed. The whole popup hides
 * once both panels are closed or when collected or equipped equipment changes.
 */
using rot.main.view;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using UnityEngine;

public class EquipmentComparerPopup : BasePopup, Observer<UserCollectData>
{
    public EquipmentInfoPopup leftPopup;
    public EquipmentInfoPopup rightPopup;

    public GameObject[] btn_close;

    int previousDepth;

    protected override void Awake()
    {
        base.Awake();
        // Any COLLECT_EQUIPMENT or EQUIP_EQUIPMENT update closes the popup through UpdateObserver;
        // the observer is removed in OnDestroy.
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.COLLECT_EQUIPMENT.GetHashCode());
        Service.Get<UserCollectData>().AddObserver(this, UpdateType.EQUIP_EQUIPMENT.GetHashCode());
        // btn_close needs at least two entries: index 0 closes the left panel and index 1 the
        // right.
        UIEventListener.Get(btn_close[0]).onClick += new UIEventListener.VoidDelegate(this.HideLeft);
        UIEventListener.Get(btn_close[1]).onClick += new UIEventListener.VoidDelegate(this.HideRight);
    }

    private void HideLeft(UnityEngine.GameObject o)
    {
        // Closing the left panel clears the selected slot to UNKNOW; the popup itself hides only
        // once the right panel is also inactive.
        leftPopup.Hide();
        // reset select left
        Service.Get<SignalManager>().sendChangeEquipmentSlotSelectedSignal.Dispatch(EquipmentSlot.UNKNOW);

        // nếu cả 2 left và right popup đóng thì đóng presenter

        if(!NGUITools.GetActive(leftPopup) && !NGUITools.GetActive(rightPopup))
        {
            Hide();
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        Service.Get<UserCollectData>().RemoveObserver(this);
    }


    public void HideRight(UnityEngine.GameObject o)
    {
        // Works like HideLeft, with -1 clearing the selected equipment.
        rightPopup.Hide();
        // reset tránh gọi vào listener đổi tag
        Service.Get<SignalManager>().sendChangeEquipmentSelectedSignal.Dispatch(-1);

        // nếu cả 2 left và right popup đóng thì đóng presenter
        if (!NGUITools.GetActive(leftPopup) && !NGUITools.GetActive(rightPopup))
        {
            Hide();
        }
    }
    
    protected override void onEnable()
    {
        base.onEnable();
        // Init runs from a coroutine after a zero-second wait instead of inside onEnable, while
        // the tutorial signal is dispatched at once.
        StartCoroutine(Wait());
        Service.Get<TutorialManager>().Dispatch(TutorialKey.EQUIPMENT_INFO_POPUP);
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // Disabling clears the selected equipment (-1), the selected slot (UNKNOW) and the equip
        // flag through signals.
        Service.Get<SignalManager>().sendChangeEquipmentSelectedSignal.Dispatch(-1);
        Service.Get<SignalManager>().sendChangeEquipmentSlotSelectedSignal.Dispatch(EquipmentSlot.UNKNOW);
        Service.Get<SignalManager>().setEquipEquipmentSignal.Dispatch(false);
    }
    System.Collections.IEnumerator Wait()
    {
        yield return new UnityEngine.WaitForSeconds(0);
        Init();
    }

    private void Init()
    {
        EquipmentDataManager edm = Service.Get<EquipmentDataManager>();
        EquipmentSelectData selectData = edm.GetSelectedData();
        
        // Only values that are set are sent again, since -1 and UNKNOW mean nothing is selected;
        // the equip flag is always sent as false.
        if (selectData.GetEquipmentSelect() != -1)
        {
            Service.Get<SignalManager>().sendChangeEquipmentSelectedSignal.Dispatch(selectData.GetEquipmentSelect());
        }
        if (selectData.GetEquipmentSlot() != EquipmentSlot.UNKNOW)
        {
            Service.Get<SignalManager>().sendChangeEquipmentSlotSelectedSignal.Dispatch(selectData.GetEquipmentSlot());
        }

        Service.Get<SignalManager>().setEquipEquipmentSignal.Dispatch(false);
    }

    public void Show()
    {
        NGUITools.SetActive(this.gameObject, true);
        this.rightPopup.Hide();
        this.leftPopup.Hide();
        UpdateData();
    }

    public void UpdateData()
    {

        EquipmentDataManager edm = Service.Get<EquipmentDataManager>();
        UserCollectData ucd = Service.Get<UserCollectData>();
        EquipmentSelectData selectData = edm.GetSelectedData();
        EquipmentData leftData = null;
        EquipmentData rightData = null;
        EquipmentCollectData leftShowData = null;
        EquipmentCollectData rightShowData = null;
        // The left panel is filled only when a slot is selected and selectData.IsUse() is false;
        // the slot enum value is the index into the target hero's equipmentIDs.
        if (selectData.GetEquipmentSlot() != EquipmentSlot.UNKNOW && !selectData.IsUse())
        {
            HeroCollectData targetHeroCollect = ucd.GetHeroCollectData(edm.GetTargetHero());
            leftShowData = ucd.GetEquipmentCollectData(targetHeroCollect.equipmentIDs[(int)selectData.GetEquipmentSlot()]);
        }
        if (selectData.GetEquipmentSelect() != -1)
        {
            rightShowData = ucd.GetEquipmentCollectData(selectData.GetEquipmentSelect());
        }
        if (leftShowData != null)
        {
            leftData = leftShowData.GetEquipmentData();
        }
        if (rightShowData != null)
        {
            rightData = rightShowData.GetEquipmentData();
        }

        if (leftShowData != null)
        {
            // A panel gets a comparison only when the other side has data, otherwise null; the
            // arguments are swapped so each array compares that panel's own equipment with the
            // other.
            leftPopup.Show(leftShowData, rightData != null ? Comparer(leftData, rightData) : null);
        }
        if (rightShowData != null)
        {
            rightPopup.Show(rightShowData, leftData != null ? Comparer(rightData, leftData) : null);
        }
    }

    private int[] Comparer(EquipmentData data1, EquipmentData data2)
    {
        // Holds 9 comparison signs: index 0 compares basic stats with enhance, and index i+1
        // compares the i-th bonus property of data1 with the property of the same name in data2,
        // while unmatched entries stay 1. For example, data1 ATK 10 in position 0 against data2
        // ATK 12 gives result[1] = 10.CompareTo(12), which is negative.
        int[] result = { 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        if(data1 != null && data2!= null)
        {
            result[0] = EquipmentTools.GetBasicStatsWithEnhance(data1).CompareTo(EquipmentTools.GetBasicStatsWithEnhance(data2));

            EquipmentPropertyInfo[] info1 = EquipmentTools.GetPropertiesInfo(data1.GetBonusStatConfig());
            EquipmentPropertyInfo[] info2 = EquipmentTools.GetPropertiesInfo(data2.GetBonusStatConfig());

            System.Collections.Generic.Dictionary<string, double> check = new System.Collections.Generic.Dictionary<string, double>();
            for (int i = 0; i < info2.Length; i++)
            {
                check.Add(info2[i].propertyName, info2[i].value);
            }

            for (int i = 0; i < info1.Length; i++)
            {
                string id = info1[i].propertyName;
                double value = info1[i].value;
                if (check.ContainsKey(id))
                {
                    double value2 = check[id];
                    result[i + 1] = value.CompareTo(value2);
                }
            }
        }
        return result;
    }
    public void UpdateObserver(UserCollectData subcriber, int type)
    {
        // Comparing with null uses Unity's overloaded equality, so a destroyed popup is skipped;
        // otherwise any observed update hides it.
        if(this != null)
        {
            Hide();
        }
    }


}

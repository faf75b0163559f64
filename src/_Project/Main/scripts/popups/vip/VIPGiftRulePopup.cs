/*
 * Lists VIP level requirements. The rows are built once in Awake from the second VIP config: two
 * identical header rows, then one row per configured level with its number and required points
 * followed by "icon_vip". Show only activates the popup, so reopening it adds no new rows.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.view;
using UnityEngine;

public class VIPGiftRulePopup : BasePopup
{
    public GameObject btn_close;
    public UITable containerRequirement;

    protected override void Awake()
    {
        base.Awake();

        UIEventListener.Get(btn_close).onClick += Close;

        InitVPRequire();
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
    }

    void InitVPRequire()
    {
        VipLevelInfo[] levels = Service.Get<ConfigManager>().GetSecondVipConfig().GetAllLevels();

        // Two header rows with the same title texts are added before the level rows.
        for (int i = 0; i < 2; i++)
        {
            VipRuleModeHeader comp = NGUITools.AddChild(containerRequirement.gameObject, Resources.Load("GUIPrefabs/VIP/VipRuleVPHeader") as GameObject).GetComponent<VipRuleModeHeader>();
            comp.Show(LocalizationText.VIP_LEVEL_TITLE, LocalizationText.VIP_REQUIREMENT_TITLE);
        }

        for (int i = 0; i < levels.Length; i++)
        {
            VipRuleModeHeader comp = NGUITools.AddChild(containerRequirement.gameObject, Resources.Load("GUIPrefabs/VIP/VipRuleVPItem") as GameObject).GetComponent<VipRuleModeHeader>();
            comp.Show(levels[i].level.ToString(), Utils.NumberFormat(levels[i].requiredPoint) + "icon_vip");
        }
    }

    void Close(GameObject o)
    {
        Hide();
    }
}

/*
 * Mining progress screen that switches between the mine table and the mode selection for one mine.
 * Show always returns to the table, and ShowMineSelect and HideMineSelect swap the two. Awake adds
 * the resources panel with a back button, hooks up the rule button and loads the background
 * through a callback.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class MyMineProgressPopup : BasePopup {
    public GameObject btn_rule;

    public MyMineTable table;
    public MineSelectModeView mode;
    public UITexture bg;

    protected override void Awake() {
        base.Awake();

        EventDelegate onBackButtonClick = new EventDelegate(delegate () {
            BackPopup();
        });
        Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject, new UpdateType[] { UpdateType.GEM, UpdateType.GOLD }, Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.MINING), onBackButtonClick)); 
        UIEventListener.Get(btn_rule).onClick += Rule;
        RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = delegate (Texture texture) {
            bg.mainTexture = texture;
        };

        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_MINING, onGetTextureSuccess);
    }

    protected override void onEnable()
    {
        base.onEnable();
        // Every enable dispatches the MINING_PROGRESS tutorial key.
        Service.Get<TutorialManager>().Dispatch(TutorialKey.MINING_PROGRESS);
    }

    public void Show() {
        NGUITools.SetActive(gameObject, true);
        HideMineSelect();
    }

    public void ShowMineSelect(int mineId) {
        // The table hides before the selection view shows, so only one is visible at a time.
        table.Hide();
        mode.Show(mineId);
    }

    public void HideMineSelect() {
        mode.Hide();
        table.Show();
    }

    private void Rule(GameObject o)
    {
        Service.Get<SignalManager>().showOfflineModeRulePopupSignal.Dispatch();
    }
}

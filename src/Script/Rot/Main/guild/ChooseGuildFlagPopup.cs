/*
 * Popup for picking a guild flag. Awake builds one flag view per configured flag id plus a
 * particle effect. Show selects the given flag id, and clicking a flag changes the selection and
 * moves the effect around that flag. Confirm hides the popup and dispatches the selected id.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.guild;
using UnityEngine;
using System.Collections.Generic;

public class ChooseGuildFlagPopup : BasePopup
{
    public UITable table;
    public GameObject btn_close;
    public GameObject btn_confirm;

    private List<GuildFlagView> listFlagViews;
    /// <summary>
    /// Stays -1 until Show sets it; Confirm dispatches whatever value it holds.
    /// </summary>
    private int currentFlagSelect = -1;
    private ParticleRunAroundFx particleRunAroundFx;

    protected override void Awake()
    {
        base.Awake();
        InitFlag();
        particleRunAroundFx = Utils.SpawnParticleRunAroundFx(gameObject);
        UIEventListener.Get(btn_close).onClick += Hide;
        UIEventListener.Get(btn_confirm).onClick += Confirm;
    }

    public void Show(int flagId)
    {
        NGUITools.SetActiveSelf(gameObject, true);
        particleRunAroundFx.Stop();
        currentFlagSelect = flagId;
        DefaultFlagSelect();
    }

    /// <summary>
    /// Finds the first view whose id equals the current selection and hands it to SelectFlag; no
    /// view is touched if none matches.
    /// </summary>
    private void DefaultFlagSelect()
    {
        for(int i=0;i<listFlagViews.Count;i++)
        {
            GuildFlagView flagView = listFlagViews[i];
            if (flagView.id == currentFlagSelect)
            {
                SelectFlag(flagView.gameObject);
                break;
            }
        }
    }

    private void Hide(GameObject o)
    {
        Hide();
    }

    private void Confirm(GameObject o)
    {
        Hide();
        Service.Get<SignalManager>().changeGuildFlagIdSignal.Dispatch(currentFlagSelect);
    }

    private void SelectFlag(GameObject o)
    {
        GuildFlagView guildFlag = o.GetComponent<GuildFlagView>();

        // Clicking the flag that is already selected does nothing; otherwise the selection
        // changes, and the effect is set up around the clicked flag and started.
        if (currentFlagSelect != guildFlag.id)
        {
            currentFlagSelect = guildFlag.id;
            particleRunAroundFx.Setup(o,1f,true,0.03f,0.03f);
            particleRunAroundFx.Play();
        }
    }

    private void InitFlag()
    {
        List<int> listFlagIds = Service.Get<ConfigManager>().GetGuildFlagConfig().listFlagId;
        listFlagViews = new List<GuildFlagView>();
        for (int i = 0; i < listFlagIds.Count; i++)
        {
            // Each flag is scaled to 0.7 and gets a drag-scroll, so dragging it scrolls the list,
            // and a collider, so it receives clicks.
            GameObject objectPoolFlag = GuildUtils.SpawnFlag(table.gameObject, new Vector3(0.7f, 0.7f, 0.7f));
            objectPoolFlag.AddComponent<UIDragScrollView>();
            NGUITools.AddWidgetCollider(objectPoolFlag);
            GuildFlagView guildFlagView = objectPoolFlag.GetComponent<GuildFlagView>();
            guildFlagView.Show(GuildUtils.GetGuildFlagInfo(listFlagIds[i]), GuildFlagColorType.red);
            listFlagViews.Add(guildFlagView);
            UIEventListener.Get(objectPoolFlag).onClick += SelectFlag;
        }
        // Lays out the flags once all of them have been spawned.
        table.Reposition();
    }
}

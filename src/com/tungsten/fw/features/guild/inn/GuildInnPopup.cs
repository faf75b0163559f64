/*
 * Inn popup with rent and borrow sections. Show activates the popup and fills the rent view on the
 * first show only; later updates come through RefreshRent and RefreshBorrow, which the mediator
 * calls when signals arrive. The rent and borrow buttons call Show on their view, which reloads
 * its data from UserData every time. Close hides the popup, and Help opens the rules popup.
 */
using rot.main.datamanager;
using rot.main.view;
using UnityEngine;

public class GuildInnPopup : BasePopup
{
    public GameObject btnClose;
    public GameObject btnHelp;
    public GameObject btnRent;
    public GameObject btnBorrow;
    public GuildInnRentView rentContainer;
    public GuildInnBorrowView borrowContainer;

    private bool isInited = false;

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btnClose).onClick += Close;
        UIEventListener.Get(btnHelp).onClick += Help;
        UIEventListener.Get(btnRent).onClick += OpenRent;
        UIEventListener.Get(btnBorrow).onClick += OpenBorrow;
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        // isInited limits the automatic fill to the first Show, so later Shows keep the rent
        // content as it is until a refresh or a button press.
        if (!isInited)
        {
            isInited = true;
            rentContainer.Show();
        }
    }

    public void RefreshRent()
    {
        rentContainer.Show();
    }

    public void RefreshBorrow()
    {
        borrowContainer.Show();
    }

    private void Close(GameObject o)
    {
        Hide();
    }

    private void Help(GameObject o)
    {
        nFury.Utils.Core.Service.Get<SignalManager>().showGuildInnRulePopupSignal.Dispatch();
    }

    private void OpenRent(GameObject o)
    {
        rentContainer.Show();
    }

    private void OpenBorrow(GameObject o)
    {
        borrowContainer.Show();
    }
}

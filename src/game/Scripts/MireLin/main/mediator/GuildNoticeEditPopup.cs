/*
 * Edits the guild notice. Show fills the input with the joined guild's current notice, and Confirm
 * sends the typed text as SendWriteGuildNotice. The popup does not close on Confirm; the mediator
 * hides it when OnChangeGuildNoticeSignal fires.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.guild;
using UnityEngine;
using Assets.Scripts.net.model.userdata;

public class GuildNoticeEditPopup : BasePopup
{
    public GameObject btn_close;
    public GameObject btn_confirm;
    public UIInput input;

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btn_close).onClick += Hide;
        UIEventListener.Get(btn_confirm).onClick += Confirm;
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        // Refilled on every Show, so unsent edits from an earlier opening are dropped.
        input.value = Service.Get<UserData>().userGuildData.joinedGuild.notice;
    }

    void Confirm(GameObject o)
    {
        // The text is sent exactly as typed, without trimming.
        Service.Get<SignalManager>().sendWriteGuildNoticeSignal.Dispatch(new rot.net.model.send.SendWriteGuildNotice(input.value));
    }
}

namespace rot.main.mediator
{
    public class GuildNoticeEditPopupMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public GuildNoticeEditPopup view { get; set; }

        [Inject]
        public OnChangeGuildNoticeSignal onChangeGuildNoticeSignal { get; set; }

        public override void OnRegister()
        {
            onChangeGuildNoticeSignal.AddListener(view.Hide);
        }

        public override void OnRemove()
        {
            onChangeGuildNoticeSignal.RemoveListener(view.Hide);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}

/*
 * Asks for a typed validation word before promoting a member. Show stores the member and fills the
 * title and instructions with the localized word. Confirm compares the typed text with that word
 * while ignoring case, so typing it in capitals also matches. A match dispatches
 * SendPromoteGuildMember; a mismatch shows an error popup and leaves this popup open. The mediator
 * hides the popup when GmOnPromoteGuildMemberSuccessSignal fires.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.guild;
using rot.net.model.send;
using UnityEngine;

public class GuildPromoteMemberConfirmPopup : BasePopup
{
    public UILabel lb_tittle;
    public UILabel lb_content;
    public UIInput input;
    public GameObject btn_cancel;
    public GameObject btn_confirm;
    private GuildMemberData memberData;

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btn_cancel).onClick += Hide;
        UIEventListener.Get(btn_confirm).onClick += Confirm;
    }

    public void Show(GuildMemberData memberData)
    {
        NGUITools.SetActiveSelf(gameObject, true);
        this.memberData = memberData;
        lb_tittle.text = string.Format(LocalizationText.GUILD_PROMOTE_POPUP_TITTLE, memberData.displayName);
        lb_content.text = string.Format(LocalizationText.GUILD_PROMOTE_POPUP_CONTENT, Localization.Get(GuildUtils.GuildPromoteMemberValidateKey()));
    }

    public void Confirm(GameObject o)
    {
        // Both sides are lower-cased, so case is ignored; surrounding spaces are not trimmed and
        // would fail the match.
        if (input.value.ToLower() == Localization.Get(GuildUtils.GuildPromoteMemberValidateKey()).ToLower())
        {
            SendPromoteGuildMember data = new SendPromoteGuildMember(memberData.userId);
            Service.Get<SignalManager>().sendPromoteGuildMemberSignal.Dispatch(data);
        }
        else
        {
            // The error text names the expected word so the user can retry.
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(string.Format(LocalizationText.GUILD_PROMOTE_POPUP_VALIDATE_KEY_FAILURE, Localization.Get(GuildUtils.GuildPromoteMemberValidateKey())), LocalizationText.CONFIRM_UPCASE, null, ErrorPopupPriority.DEFAULT));
        }
    }
}

namespace rot.main.guild
{
    public class GuildPromoteMemberConfirmPopupMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public GuildPromoteMemberConfirmPopup view { get; set; }

        [Inject]
        public GmOnPromoteGuildMemberSuccessSignal gmOnPromoteGuildMemberSuccessSignal { get; set; }

        public override void OnRegister()
        {
            // Hidden only on a success notice, not when the request is sent.
            gmOnPromoteGuildMemberSuccessSignal.AddListener(view.Hide);
        }

        public override void OnRemove()
        {
            gmOnPromoteGuildMemberSuccessSignal.RemoveListener(view.Hide);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}

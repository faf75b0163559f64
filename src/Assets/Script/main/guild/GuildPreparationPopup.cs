/*
 * Opens the guild creation popup with its form reset, and closes it once the user's joined guild
 * updates or a guild-create response arrives. Show starts the Delay coroutine. On the first Show
 * it waits one frame before calling guildCreateUiView.ResetDefault; on later shows it resets
 * without that wait.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.guild;
using System.Collections;
using UnityEngine;

public class GuildPreparationPopup : BasePopup
{
    public GuildCreateUIView guildCreateUiView;
    public GameObject btn_close;
    /// <summary>
    /// Cleared after the first Delay run, so only the first opening waits a frame.
    /// </summary>
    private bool firstTime = true;

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btn_close).onClick += Hide;
    }

    public void Show()
    {
        NGUITools.SetActiveSelf(gameObject, true);
        RotCoroutiner.StartCoroutine(Delay());
    }

    void Init()
    {
        guildCreateUiView.ResetDefault();
    }

    IEnumerator Delay()
    {
        if (firstTime)
            yield return null;
        firstTime = false;
        Init();
    }

    void Hide(GameObject o)
    {
        Hide();
    }
}

namespace rot.main.guild
{
    public class GuildPreparationPopupMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public GuildPreparationPopup view { get; set; }

        [Inject]
        public OnUpdateUserGuildJoinedSignal onUpdateUserGuildJoinedSignal { get; set; }

        [Inject]
        public OnGuildCreateResponseSignal onGuildCreateResponseSignal { get; set; }

        public override void OnRegister()
        {
            onUpdateUserGuildJoinedSignal.AddListener(Hide);
            onGuildCreateResponseSignal.AddListener(Hide);
        }

        public override void OnRemove()
        {
            onGuildCreateResponseSignal.RemoveListener(Hide);
            onUpdateUserGuildJoinedSignal.RemoveListener(Hide);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        /// <summary>
        /// Overload matching the Guild-carrying signals; the guild argument is ignored.
        /// </summary>
        void Hide(Assets.Scripts.net.model.userdata.Guild guild)
        {
            Hide();
        }

        void Hide()
        {
            // Deactivates the GameObject this mediator is attached to.
            NGUITools.SetActiveSelf(gameObject, false);
        }
    }
}

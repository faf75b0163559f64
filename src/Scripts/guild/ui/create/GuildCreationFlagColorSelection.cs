/*
 * A clickable color swatch for the guild flag. Clicking dispatches the change-color signal with
 * this swatch's color unless that color is already selected. Every swatch receives the signal
 * through its mediator. The swatch whose color matches scales up to 1.1 and shows its outline, and
 * the others return to normal scale without an outline.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.guild;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.guild
{
    public class GuildCreationFlagColorSelection : View
    {
        public GuildFlagColorType color;
        public GameObject outline;
        public GameObject btn_hitbox;

        private GuildFlagColorType curColorTypeSelect;
        protected override void Awake()
        {
            base.Awake();
            UIEventListener.Get(this.btn_hitbox).onClick += this.Select;
        }

        public void OnChangeFlagColor(GuildFlagColorType colorType)
        {
            // Unity's overloaded bool check is false once the component has been destroyed, so a
            // signal that still reaches a destroyed swatch is ignored.
            if (!this)
            {
                return;
            }
            if (colorType == this.color)
            {
                this.Active();
            }
            else
            {
                this.DeActive();
            }
            // Every swatch records the selection, matching or not, so Select can skip dispatching
            // the color that is already current.
            this.curColorTypeSelect = colorType;
        }

        private void Active()
        {
            this.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            NGUITools.SetActive(this.outline, true);
        }

        private void DeActive()
        {
            this.transform.localScale = Vector3.one;
            NGUITools.SetActive(this.outline, false);

        }

        private void Select(GameObject o)
        {
            if (this.curColorTypeSelect != this.color)
            {
                Service.Get<SignalManager>().changeGuildFlagColorSignal.Dispatch(this.color);
            }
        }
    }
}

/*
 * Collects the inputs for creating a guild (name, minimum member level, slogan, privacy, flag icon
 * and color) and sends a creation request once a chain of checks passes. The name must first go
 * through a server availability check with the check button. The answer returns through
 * OnGuildNameCheck and is stored, and the create button will not send while that status is
 * NOT_CHECK or EXISTED. Privacy, flag id and flag color arrive as signals from child views and the
 * flag chooser, routed in by the mediator. ResetDefault restores closed privacy and a red flag 1
 * by dispatching those same signals.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.guild;
using rot.net.model.send;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.guild
{
    public class GuildCreateUIView : View
    {
        public GuildCreationRecruitmentView recruitmentView;
        public UIInput lb_name;
        public UIInput lb_level;
        public UIInput lb_slogan;
        public UILabel lb_gold;
        public UILabel lb_levelCreate;

        private GuildFlagView flagView;
        public UIWidget flagPosition;
        public GameObject btn_check;
        public GameObject btn_create;
        private UILabel lb_SloganText;

        /// <summary>
        /// Holds the last name-check answer from the server; ResetDefault sets it back to
        /// NOT_CHECK.
        /// </summary>
        private GuildNameCheckStatus guildNameCheckStatus;
        private GuildFlagColorType guildFlagColor = GuildFlagColorType.red;

        private GuildPrivacy privacy;

        /// <summary>
        /// Starts at 1, matching the flag shown in Awake and the id that ResetDefault dispatches.
        /// </summary>
        private int guildFLagId = 1;

        protected override void Awake()
        {
            base.Awake();
            // The slogan prompt text is written to the input's child label directly.
            this.lb_SloganText = this.lb_slogan.GetComponentInChildren<UILabel>();
            this.lb_levelCreate.text = string.Format(LocalizationText.PLAYER_REQUIRE_LEVEL_CREATE_GUILD, GuildUtils.GetCreateGuildLevelRequire());
            this.lb_gold.text = GuildUtils.GetCreateGuildGoldRequire().ToString();
            // guildNameLenght holds [minimum, maximum]: index 1 caps typing at the maximum, and
            // index 0 is read by the short-name check.
            this.lb_name.characterLimit
                = drataTo.Utils.Core.Service.Get<ConfigManager>().GetConstantConfig().guildNameLenght[1];
            this.lb_slogan.characterLimit
                = drataTo.Utils.Core.Service.Get<ConfigManager>().GetConstantConfig().guildSloganMaxLenght;
            this.lb_level.arrayLimit = new Vector2(0, UserTools.GetMaxLevel());
            this.flagView = GuildUtils.SpawnFlag(this.flagPosition.gameObject, Vector3.one).GetComponent<GuildFlagView>();
            // Adds a collider so the spawned flag can receive the click that opens the flag
            // chooser.
            NGUITools.AddWidgetCollider(this.flagView.gameObject);
            UIEventListener.Get(this.btn_check).onClick += this.CheckGuildName;
            UIEventListener.Get(this.btn_create).onClick += this.SendCreateGuild;
            UIEventListener.Get(this.flagView.gameObject).onClick += this.ShowChooseGuildFlag;
            // Initial flag display; guildFLagId and guildFlagColor already default to 1 and red.
            this.flagView.Show(GuildUtils.GetGuildFlagInfo(1), GuildFlagColorType.red);
        }

        public void ResetDefault()
        {
            // Forces a fresh name check before the next create attempt.
            this.guildNameCheckStatus = GuildNameCheckStatus.NOT_CHECK;
            this.privacy = GuildPrivacy.Closed;
            this.lb_SloganText.text = LocalizationText.WRITE_SOME_THING_ABOUT;
            this.recruitmentView.ResetDefault(this.privacy);
            // The flag is reset by dispatching signals rather than by setting fields, so this
            // view, through its mediator, and every color swatch update together. This view only
            // applies them while it is active.
            Service.Get<SignalManager>().changeGuildFlagIdSignal.Dispatch(1);
            Service.Get<SignalManager>().changeGuildFlagColorSignal.Dispatch(GuildFlagColorType.red);
        }

        public void OnChangeGuildPrivacy(GuildPrivacy privacy)
        {
            this.privacy = privacy;
        }

        public void OnGuildNameCheck(GuildNameCheckStatus status)
        {
            this.guildNameCheckStatus = status;
            // Any status other than CAN_BE_USE, including NOT_CHECK, shows the "has been used"
            // text.
            string msg = status == GuildNameCheckStatus.CAN_BE_USE ?
                LocalizationText.GUILD_NAME_CAN_BE_USE : LocalizationText.GUILD_NAME_HAS_BEEN_USE;
            // The tooltip is anchored 40 units above the check button.
            Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(msg, new Vector3(0, 40, 0), this.btn_check, 3));
        }

        public void ChangeGuildFlagId(int id)
        {
            // Changes are ignored while the view is inactive. The guild info popup listens to the
            // same flag signals, so this keeps its choices from altering this form.
            if (NGUITools.GetActive(this.gameObject))
            {
                this.guildFLagId = id;
                this.flagView.Show(GuildUtils.GetGuildFlagInfo(this.guildFLagId), this.guildFlagColor);
            }
        }

        public void ChangeGuildFlagColor(GuildFlagColorType color)
        {
            if (NGUITools.GetActive(this.gameObject))
            {
                this.guildFlagColor = color;
                this.flagView.Show(GuildUtils.GetGuildFlagInfo(this.guildFLagId), this.guildFlagColor);
            }
        }

        private void CheckGuildName(GameObject o)
        {
            // Only the minimum length is checked here before the request is sent; characterLimit
            // already caps the maximum while typing.
            var validator = new GuildNameShortValidator(this.lb_name.value);
            if (validator.IsError())
            {
                int[] lenghts = drataTo.Utils.Core.Service.Get<ConfigManager>().GetConstantConfig().guildNameLenght;
                // Example: with lengths {3, 16}, the message is formatted with 3 and 16.
                string msg = string.Format(LocalizationText.GUILD_NAME_REQUIRE_LENGHT, lenghts[0], lenghts[1]);
                Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(msg, new Vector3(0, 40, 0), this.lb_name.gameObject, 3));
            }
            else
            {
                // The server's answer comes back later through OnGuildNameCheck.
                Service.Get<SignalManager>().sendGuildNameCheckSignal.Dispatch(this.lb_name.value);
            }
        }

        private void SendCreateGuild(GameObject o)
        {
            // The first failing validator, in the order built by GetListValidator, shows its own
            // error popup, and nothing is sent.
            IGuildCreateValidator validator = this.GetError();
            if (validator != null)
            {
                validator.DoAction();
                return;
            }

            int requiredLevel;
            // An empty or non-numeric level leaves requiredLevel at 0, because TryParse sets the
            // out value to 0 when it fails.
            int.TryParse(this.lb_level.value, out requiredLevel);
            // The flag color enum is sent as its integer value.
            var send = new SendGuildCreate(this.lb_name.value, this.guildFLagId, (int)this.guildFlagColor, this.lb_slogan.value, requiredLevel, this.privacy);
            Service.Get<SignalManager>().sendGuildCreateSignal.Dispatch(send);
        }

        private void ShowChooseGuildFlag(GameObject o)
        {
            Service.Get<SignalManager>().showChooseGuildFlagPopupSignal.Dispatch(this.guildFLagId);
        }

        #region VALIDATOR

        /// <summary>
        /// Returns the first validator that reports an error, or null when all pass, so each
        /// attempt shows at most one error popup.
        /// </summary>
        private IGuildCreateValidator GetError()
        {
            var list = this.GetListValidator();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].IsError())
                {
                    return list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Each validator pairs a test with the error popup to show when that test fails.
        /// </summary>
        private interface IGuildCreateValidator
        {
            bool IsError();

            void DoAction();
        }

        private class LevelRequireValidator : IGuildCreateValidator
        {
            public void DoAction()
            {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CREATE_GUILD_ERROR_NOT_ENOUGH_LEVEL, LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
            }

            public bool IsError()
            {
                return Service.Get<UserData>().GetLevel() < GuildUtils.GetCreateGuildLevelRequire();
            }
        }

        private class GoldRequireValidator : IGuildCreateValidator
        {
            public void DoAction()
            {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CREATE_GUILD_ERROR_NOT_ENOUGH_GOLD, LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
            }

            public bool IsError()
            {
                return Service.Get<UserData>().gold < GuildUtils.GetCreateGuildGoldRequire();
            }
        }

        private class GuildNameShortValidator : IGuildCreateValidator
        {
            string guildName;

            public GuildNameShortValidator(string name)
            {
                this.guildName = name;
            }

            public void DoAction()
            {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CREATE_GUILD_ERROR_GUILD_NAME_SHORT, LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
            }

            public bool IsError()
            {
                // A null or empty name counts as too short; any other name is compared with
                // guildNameLenght[0].
                bool result = string.IsNullOrEmpty(this.guildName) || this.guildName.Length < Service.Get<ConfigManager>().GetConstantConfig().guildNameLenght[0];
                return result;
            }
        }

        private class GuildNameLongValidator : IGuildCreateValidator
        {
            string guildName;

            public GuildNameLongValidator(string name)
            {
                this.guildName = name;
            }

            public void DoAction()
            {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CREATE_GUILD_ERROR_GUILD_NAME_LONG, LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
            }

            public bool IsError()
            {
                // GetListValidator places this after the short-name check, and GetError stops at
                // the first error, so this only runs on a name that is not null or empty.
                return this.guildName.Length > Service.Get<ConfigManager>().GetConstantConfig().guildNameLenght[1];
            }
        }

        private class GuildNameNotCheckValidator : IGuildCreateValidator
        {
            GuildNameCheckStatus status;

            public GuildNameNotCheckValidator(GuildNameCheckStatus status)
            {
                this.status = status;
            }

            public void DoAction()
            {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CREATE_GUILD_ERROR_NOT_CHECK_GUILD_NAME, LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
            }

            public bool IsError()
            {
                // The status is captured when the list is built, that is, at the create click.
                return this.status == GuildNameCheckStatus.NOT_CHECK;
            }
        }

        private class GuildNameExistedValidator : IGuildCreateValidator
        {
            GuildNameCheckStatus status;

            public GuildNameExistedValidator(GuildNameCheckStatus status)
            {
                this.status = status;
            }

            public void DoAction()
            {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CREATE_GUILD_ERROR_GUILD_NAME_EXISTED, LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
            }

            public bool IsError()
            {
                // Only EXISTED fails here; NOT_CHECK is caught by the previous validator.
                return this.status == GuildNameCheckStatus.EXISTED;
            }
        }

        private System.Collections.Generic.List<IGuildCreateValidator> GetListValidator()
        {
            // Order decides which single error is shown: level, then gold, then name length, then
            // whether the name was checked, then whether it is taken. Example: a player below the
            // required level who is also short of gold sees only the level error.
            return new System.Collections.Generic.List<IGuildCreateValidator>
            {
                new LevelRequireValidator(),
                new GoldRequireValidator(),
                new GuildNameShortValidator(this.lb_name.value),
                new GuildNameLongValidator(this.lb_name.value),
                new GuildNameNotCheckValidator(this.guildNameCheckStatus),
                new GuildNameExistedValidator(this.guildNameCheckStatus)
            };
        }

        #endregion VALIDATOR
    }
}

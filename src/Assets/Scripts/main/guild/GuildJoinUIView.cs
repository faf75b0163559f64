/*
 * Shows suggested guilds for the player to join, using a fixed pool of GuildSuggestionRowView
 * children that are filled or hidden rather than created per result. Enabling the view hides every
 * row and dispatches a suggestion request. The refresh button sends the same request, and the
 * search button sends the input text as a search. Replies arrive through UpdateData, which parks
 * all rows below view, shows one row per guild up to the pool size, hides the rest and lets the
 * grid lay them out again.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model.send;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.guild {
    public class GuildJoinUIView : View {
        /// <summary>
        /// This is the base Y for parking rows before the grid repositions them. Row i goes to
        /// -2000 - i * cellHeight, so with a cellHeight of 100, row 2 sits at -2200.
        /// </summary>
        private const float offScreenYOffset = -2000f;

        public UIInput input_search;
        public GameObject btn_refresh;
        public GameObject btn_search;
        public UIGrid grid;

        /// <summary>
        /// Gathered lazily by whichever of Reset or UpdateData runs first, then reused.
        /// </summary>
        private GuildSuggestionRowView[] rowViews;

        protected override void Awake() {
            base.Awake();
            UIEventListener.Get(btn_refresh).onClick += Refresh;
            UIEventListener.Get(btn_search).onClick += Search;
        }

        void OnEnable() {
            Reset();
            var message = new SendGuildSuggest();
            Service.Get<SignalManager>().sendGuildSuggestSignal.Dispatch(message);
            Service.Get<TutorialManager>().Dispatch(TutorialKey.JOIN_GUILD_UI);
        }

        public void Reset() {
            if(rowViews == null) {
                // Inactive children are included, so rows hidden by an earlier pass are still
                // found.
                rowViews = GetComponentsInChildren<GuildSuggestionRowView>(true);
            }
            for(int i = 0; i < rowViews.Length; i++) {
                rowViews[i].Hide();
            }
        }

        public void UpdateData(Assets.Scripts.net.model.userdata.MinimalGuild[] data) {
            // Unity's bool conversion is false once the object is destroyed, so a reply that
            // arrives after the view is gone stops here.
            if(!this) {
                return;
            }
            var uscroll = GetComponentInChildren<UIScrollView>();
            uscroll.ResetPosition();


            if(rowViews == null) {
                rowViews = GetComponentsInChildren<GuildSuggestionRowView>(true);
            }
            for(int i = 0; i < rowViews.Length; i++) {
                rowViews[i].transform.localPosition = new Vector3(0, offScreenYOffset - i * grid.cellHeight, 0);
            }

            for(int i = 0; i < rowViews.Length; i++) {
                // Guilds beyond the pool size are dropped. With 5 rows and 8 guilds, only the
                // first 5 are shown.
                if(i < data.Length) {
                    rowViews[i].Show(data[i]);
                    continue;
                }
                rowViews[i].Hide();
            }
            grid.Reposition();
        }

        void Refresh(GameObject o) {
            Service.Get<SignalManager>().sendGuildSuggestSignal.Dispatch(new SendGuildSuggest());
        }

        void Search(GameObject o) {
            Service.Get<SignalManager>().sendGuildSearchSignal.Dispatch(input_search.value);
        }
    }
}

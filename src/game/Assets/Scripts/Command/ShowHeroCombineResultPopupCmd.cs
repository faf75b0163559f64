/*
 * Shows the hero combine result popup from the Combine prefab folder with the injected
 * HeroCombineResultParameter.
 */
using rot.net;
using strange.extensions.command.impl;


namespace rot.command
{
    public class ShowHeroCombineResultPopupCmd : BaseShowPopupCmd
    {
        [Inject]
		public HeroCombineResultParameter param { get; set;}
        public override void Execute()
        {
            var popup = GetInstance<HeroCombineResultPopup>();
            popup.Show (param);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Combine/HeroCombineResultPopup";
        }

        protected override string GetInjectName()
        {
            return "HeroCombineResultPopup";
        }
        /// <summary>
        /// Overrides the base class's IsSetChildLayer so that it reports false for this popup.
        /// </summary>
        protected override bool IsSetChildLayer()
        {
            return false;
        }
    }
}

/*
 * Shows the hero combine prepare popup with the injected parameter, supplying the prefab path and
 * inject name for GetInstance.
 */
namespace rot.command {
    public class ShowHeroCombinePreparePopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public HeroCombinePrepareParameter param { get; set; }

        public ShowHeroCombinePreparePopupCmd()
        {
        }

        public override void Execute()
        {
            HeroCombinePreparePopup instance = this.GetInstance<HeroCombinePreparePopup>();
            instance.Show(param);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Combine/HeroCombinePreparePopup";
        }

        protected override string GetInjectName()
        {
            return "HeroCombinePreparePopup";
        }
        
        /// <summary>
        /// This popup overrides IsSetChildLayer to return false, whereas the other popup commands
        /// here keep the base setting.
        /// </summary>
        protected override bool IsSetChildLayer()
        {
            return false;
        }
    }
}

/*
 * Shows the book popup with no arguments, using the base GetInstance together with the prefab path
 * and inject name overridden below.
 */
namespace rot.command {
    public class ShowBookPopupCmd : BaseShowPopupCmd
    {
        public ShowBookPopupCmd()
        {
        }

        public override void Execute()
        {
            BookPopup instance = this.GetInstance<BookPopup>();
            instance.Show();
        }
        
        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Book/BookPopup";
        }

        protected override string GetInjectName()
        {
            return "BookPopup";
        }
    }
}

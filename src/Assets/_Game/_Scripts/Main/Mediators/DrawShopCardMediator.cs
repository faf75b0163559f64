/*
 * Redraws the injected draw-shop card view whenever the chest-shop refresh signal fires, passing
 * it the product info that the view itself reports.
 */
namespace rot.main.mediator
{
    public class DrawShopCardMediator : strange.extensions.mediation.impl.Mediator
    {
        public DrawShopCardMediator() { }
        
        override public void OnRegister()
        {
            refreshSignal.AddListener(Refresh);
        }
        
        /// <summary>
        /// Removing the listener here keeps later dispatches from calling Refresh on a view whose
        /// mediator is gone.
        /// </summary>
        override public void OnRemove()
        {
            refreshSignal.RemoveListener(Refresh);
        }
        
        void Refresh()
        {
            this.view.Show(this.view.GetProductInfo());
        }

        [Inject]
        public rot.main.view.DrawShopCardView view { get; set; }

        [Inject]
        public rot.main.shopsignals.OnRefreshChestShopSignal refreshSignal { get; set; }
    }
}

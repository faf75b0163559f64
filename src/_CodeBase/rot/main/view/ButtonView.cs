using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

namespace rot.main.view
{
    // A button that turns a tap (NGUI's OnClick) into its clickSignal for the view or mediator that listens.
    public class ButtonView : View
    {
        public Signal clickSignal = new Signal();

        void OnClick()
        {
            clickSignal.Dispatch();
        }

        public void SetActive(bool active)
        {
            NGUITools.SetActive(gameObject, active);
        }
    }
}

/*
 * Base health bar. Activate shows the container and loads its atlases. ChangeHpBarValue fills the
 * first slider with the health ratio and writes truncated numbers, e.g. 123.7 of 500 gives 0.2474
 * and "123 / 500".
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
    public class LeaderHealthBarView : View
    {
        public UISlider[] slider;
        public UILabel label;

        public GameObject container;

        public virtual void Activate()
        {
            container.SetActive(true);

            Utils.CheckAndLoadAllAtlasInObject(this.gameObject);
        }

        public virtual void ChangeHpBarValue(float curHp, float maxHp)
        {
			slider[0].value = curHp / maxHp;

			label.text = ((int)curHp)+" / "+((int)maxHp);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}

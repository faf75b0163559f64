/*
 * Drives one preview item by showing item data through a display component on the same object and
 * by animating its position, scale and alpha with three tweens. The components are looked up
 * lazily, so Show or ActivateTweens works even if called before Awake.
 */
using UnityEngine;
using rot.net.model;

namespace rot.main.view
{
	public class EquipmentDrawPreviewItemView : MonoBehaviour
	{
        public int index;

		ItemInfoDisplayView display;
		UIWidget widget;

		TweenPosition tPos;
		TweenScale tScale;
		TweenAlpha tAlpha;

		bool isInited = false;

		void Awake () {
			if (!isInited) Init();
		}

        void Init () {
			display = GetComponent<ItemInfoDisplayView>();
			
			widget = GetComponent<UIWidget>();
			
			tPos = GetComponent<TweenPosition>();
			tScale = GetComponent<TweenScale>();
			tAlpha = GetComponent<TweenAlpha>();

            isInited = true;
        }

		public void Show (ItemInfo data) {
            if (!isInited) Init();

			display.Show(data);
		}

		public void ActivateTweens(Vector3 pos, Vector3 scale, float alpha) {
			if (!isInited) Init();

			// Each tween starts from the item's current state, so a new call made mid-animation
			// continues from where the item now is.
			tPos.from = transform.localPosition;
			tScale.from = transform.localScale;
			tAlpha.from = widget.alpha;

			tPos.to = pos;
			tScale.to = scale;
			tAlpha.to = alpha;

			tPos.ResetToBeginning();
			tPos.PlayForward();

			tScale.ResetToBeginning();
			tScale.PlayForward();

			tAlpha.ResetToBeginning();
			tAlpha.PlayForward();
		}

	}
}

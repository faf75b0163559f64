/*
 * Shows one stat row with a property's name, its value and a comparison arrow. SetProperty fills
 * the row, or hides it for a null property, and then always calls SetColorAndArrow. That method
 * colours the value by the sign of compare, sets the arrow sprite and plays the matching tween
 * group. The table, if there is one, is repositioned afterwards.
 */
namespace rot.main.view
{
    using strange.extensions.mediation.impl;
    using UnityEngine;

    public class PropertyInfoView : View
    {
        public UILabel nameLb;
        public UILabel valueLb;
        public UISprite arrow;
        public UITable table;
        public bool showBonusValue;

        private UIPlayTween playTween;
        private Color originalColor;
        /// <summary>
        /// Falls back to a child UITable when none is assigned. White is stored as the base colour
        /// that SetColorAndArrow uses for compare 0.
        /// </summary>
        private void Awake()
        {
            if (table == null)
            {
                table = GetComponentInChildren<UITable>();
            }

            playTween = GetComponentInChildren<UIPlayTween>();
            originalColor = Color.white;
            valueLb.color = originalColor;
        }

        public void SetProperty(EquipmentPropertyInfo pInfo, int compare = 0)
        {
            if(pInfo == null)
            {
                nameLb.text = string.Empty;
                valueLb.text = string.Empty;
                NGUITools.SetActiveSelf(gameObject, false);
            }
            else
            {
                NGUITools.SetActiveSelf(gameObject, true);
                nameLb.text = pInfo.name;

                // The NGUI colour tag is added only when compare is 0, since a non-zero compare
                // colours the whole label instead.
                string tempcolor = (compare == 0) ? "[48E200]" : string.Empty;

                // A bonus is shown separately unless mergeStat is set or the bonus is 0. For
                // example, value 100 with bonus 20 gives "100(+20)" with the tag before the
                // bracket, while mergeStat gives "120".
                string value = (!pInfo.mergeStat && pInfo.extraValue != 0 ? pInfo.value + tempcolor + "(+" + pInfo.extraValue + ")" : (pInfo.value + pInfo.extraValue).ToString());

                valueLb.text =  value + pInfo.unit;
            }

            // Runs even for a null property, so a hidden row still has its arrow and colour reset.
            SetColorAndArrow(compare);

            if(table != null)
            {
                table.Reposition();
            }

        }

        /// <summary>
        /// compare 0 gives white, a hidden arrow and tween group 0; a positive compare gives green,
        /// "arrow_green" and group 1; a negative one gives red, "arrow_red" and group 2. The arrow
        /// sprite is set only when a UIPlayTween was found.
        /// </summary>
        private void SetColorAndArrow(int compare)
        {
            Color color = originalColor;
            string spriteName = string.Empty;
            int tweenGroup = 0;
            if (compare == 0)
            {
                spriteName = string.Empty;
                tweenGroup = 0;
                NGUITools.SetActiveSelf(arrow.gameObject, false);
            }
            else if (compare > 0)
            {
                color = Color.green;
                spriteName = "arrow_green";
                tweenGroup = 1;
                NGUITools.SetActiveSelf(arrow.gameObject, true);
            }
            else
            {
                color = Color.red;
                spriteName = "arrow_red";
                tweenGroup = 2;
                NGUITools.SetActiveSelf(arrow.gameObject, true);
            }

            if (playTween != null)
            {
                playTween.tweenGroup = tweenGroup;
                playTween.Play(true);
                arrow.spriteName = spriteName;
            }
            valueLb.color = color;
        }

    }

}

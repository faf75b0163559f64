/*
 * On Start, stretches its widget to the parent widget's size and pivot, centers it, and scales obj
 * by the parent height over its own original height, e.g. 150 / 100 = 1.5.
 */
using UnityEngine;

public class HeroInfoSkillDetailSelectorView : MonoBehaviour
{
    public Transform obj;
    void Start()
    {
        UIWidget widget = gameObject.GetComponent<UIWidget>();
        UIWidget parentWidget = transform.parent.GetComponent<UIWidget>();
        // Computed before the height is overwritten; taken afterwards, the ratio would always be
        // 1.
        float ratio = parentWidget.height / ((float)widget.height);
        widget.pivot = parentWidget.pivot;
        widget.height = parentWidget.height;
        widget.width = parentWidget.width;
        widget.transform.localPosition = Vector3.zero;

        obj.localScale = Vector3.one * ratio;
    }
}

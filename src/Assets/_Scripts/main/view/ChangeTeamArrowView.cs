/*
 * Shows a chosen subset of arrow children, each pinned to a matching anchor object, and keeps the
 * shared GameStaticData.isShowTeamArrow flag in step with their visibility. The child order cached
 * in Awake defines the arrow indices that Show receives.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.datamanager;

public class ChangeTeamArrowView : View
{
    private Transform[] transforms;

    /// <summary>
    /// Holds the caller's list itself rather than a copy, so later changes to that list appear
    /// here.
    /// </summary>
    public List<int> arrowActive;

    void Awake() { this.transforms = new Transform[this.transform.childCount]; for (var i = 0; i < this.transform.childCount; i++) this.transforms[i] = this.transform.GetChild(i); }

    public void Show(List<int> arrowId, List<GameObject> anchors)
    {
        // Hide clears the flag, so it has to run before the flag is set to true.
        this.Hide();
        Service.Get<GameStaticData>().isShowTeamArrow = true;
        arrowActive = arrowId;
        for (var i = 0; i < this.transforms.Length; i++)
        {
            if (arrowId.Contains(i))
            {
                UIWidget widget = this.transforms[i].GetComponent<UIWidget>();
                // anchors is indexed by the same child index i, so it needs an entry for every
                // requested index below the child count.
                widget.topAnchor.target = anchors[i].gameObject.transform;
                widget.bottomAnchor.target = anchors[i].gameObject.transform;
                widget.leftAnchor.target = anchors[i].gameObject.transform;
                widget.rightAnchor.target = anchors[i].gameObject.transform;
                // Top and bottom at relative 1 and left and right at 0.5, all with zero offset,
                // place every edge on the anchor's top-centre point.
                widget.topAnchor.relative = 1.0f; widget.topAnchor.absolute = 0;
                widget.bottomAnchor.relative = 1.0f; widget.bottomAnchor.absolute = 0;
                widget.leftAnchor.relative = 0.5f; widget.leftAnchor.absolute = 0;
                widget.rightAnchor.relative = 0.5f; widget.rightAnchor.absolute = 0;
                NGUITools.SetActive(this.transforms[i].gameObject, true);
            }
        }
    }

    public void Hide()
    {
        Service.Get<GameStaticData>().isShowTeamArrow = false;
        for (var i = 0; i < this.transforms.Length; i++)
        {
            NGUITools.SetActive(this.transforms[i].gameObject, false);
        }
    }
}

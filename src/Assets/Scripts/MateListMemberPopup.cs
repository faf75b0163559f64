/*
 * Shows a list of mate members next to a clicked object. The table's child views are reused: new
 * ones are added only when the list is longer than the current child count. Children past the list
 * length are hidden rather than destroyed.
 */
#region

using UnityEngine;

#endregion

public class MateListMemberPopup : BasePopup {
    public GameObject btn_close;
    public UITable table;
    public UIWidget anchor;

    protected override void Awake() {
        base.Awake();
        // The close button deactivates the popup through the GameObject overload of Hide below.
        UIEventListener.Get(this.btn_close).onClick += this.Hide;
    }

    void Hide(GameObject o) {
        NGUITools.SetActive(this.gameObject, false);
    }

    public void Show(GameObject mate, int[] mateListID) {
        NGUITools.SetActive(this.gameObject, true);
        this.anchor.SetAnchor(mate);
        // Replaces only the top offset set by SetAnchor, leaving the other anchor sides as
        // SetAnchor set them.
        this.anchor.topAnchor.absolute = 20;

        this.InstantiateMemberView(mateListID);
    }

    void InstantiateMemberView(int[] mateListID) {
        var childCount = this.table.transform.childCount;
        // For example, with 2 children and 5 ids, 3 member prefabs are added; with 5 or more
        // children nothing is loaded.
        if (mateListID.Length > childCount) {
            var memberPrefab = Service.Get<RotAssetLoader>().Load<GameObject>("GUIPrefabs/TeamBuff/MateMember");
            for (int i = 0; i < mateListID.Length - childCount; i++) {
                NGUITools.AddChild(this.table.gameObject, memberPrefab);
            }
        }

        for (int i = 0; i < mateListID.Length; i++) {
            this.table.transform.GetChild(i)
                .GetComponent<MateMemberView>()
                .Show(mateListID[i]);
        }

        // Hides the extra children, e.g. ids 2 to 4 when 5 exist but only 2 ids are shown, so they
        // stay for reuse later.
        if (this.table.transform.childCount > mateListID.Length) {
            for (int i = mateListID.Length; i < this.table.transform.childCount; i++) {
                this.table.transform.GetChild(i)
                    .GetComponent<MateMemberView>()
                    .Hide();
            }
        }

        this.table.Reposition();
    }
}

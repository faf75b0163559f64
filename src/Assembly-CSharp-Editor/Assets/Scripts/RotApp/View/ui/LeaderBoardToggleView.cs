/*
 * Makes a leaderboard section collapsible: a click switches its child table on or off, and both
 * the child table and the parent table are then laid out again.
 */
namespace rot.main.view {
	using UnityEngine;
	public class LeaderBoardToggleView : MonoBehaviour {
		public UILabel lb_tittle;
		UISprite sprite;
		public UITable parentUITable;
		public UITable thisUITable;
		Transform[] childs;
		public bool isOpen = true;
		
		void Awake() {
			sprite = GetComponent<UISprite> ();
			childs = transform.GetComponentsInChildren<Transform> (true);
			UIEventListener.Get(gameObject).onClick += OnClickObj;
		}
		public void OpenOrClose() {
			// isOpen has to match the child table's starting active state, because the new state
			// is taken from !isOpen; the flag flips only after both repositions.
			thisUITable.gameObject.SetActive(!isOpen);
			if(thisUITable.gameObject.activeSelf)
			{
				thisUITable.Reposition();
			}
			parentUITable.Reposition();
			isOpen = !isOpen;
		}
		
		void OnClickObj(GameObject o) {
			OpenOrClose ();
		}
	}
}

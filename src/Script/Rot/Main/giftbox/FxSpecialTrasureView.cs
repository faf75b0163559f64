/*
 * Shows the fx object only while no treasure pack has been bought, checked once when Start runs.
 */
using drataTo.Utils.Core;
using rot.main.giftbox;
using UnityEngine;

public class FxSpecialTrasureView : MonoBehaviour
{
    public GameObject fx;
	// Use this for initialization
	void Start () {
        GiftBoxEventDataManager dataManager = Service.Get<GiftBoxEventDataManager>();
        NGUITools.SetActive(this.fx, !dataManager.HasBoughtOneTreasurePack());
	}
}

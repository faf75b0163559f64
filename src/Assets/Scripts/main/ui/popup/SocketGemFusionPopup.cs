using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

// Fuses socket gems into one: the socket-gem inventory (in its upgrade state, a tap picks or drops a material), a
// card for each picked gem, and the fuse button, which asks the server once all material places are filled.
public class SocketGemFusionPopup : BasePopup
{
	public SocketGemInventoryView inventoryView;
	public SocketGemInfoPopup[] materialViews = new SocketGemInfoPopup[0];
	public GameObject[] emptyMaterialViews = new GameObject[0];
	public GameObject btnFuse;
	public GameObject btnClose;
	public UILabel lbCount;

	protected override void Awake()
	{
		base.Awake();
		inventoryView = GetComponentInChildren<SocketGemInventoryView>();
		UIEventListener.Get(btnFuse).onClick += Fuse;
		UIEventListener.Get(btnClose).onClick += Close;
	}

	public void Show(int[] materials)
	{
		NGUITools.SetActive(gameObject, true);
		SocketGemDataManager manager = Service.Get<SocketGemDataManager>();
		manager.SetSocketGemInventoryState(SocketGemInventoryState.UPGRADE);
		manager.SetFusionMaterials(materials);
		UpdateMaterials(manager.GetFusionMaterials());
		ShowGemInventory(false);
	}

	private void ShowGemInventory(bool keepScroll)
	{
		inventoryView.isSavePoint = keepScroll;
		Service.Get<SignalManager>().showInventoryPopupSignal.Dispatch(new ShowInventoryParameter(inventoryView, CollectType.SOCKET_GEM,
			InventoryType.SOCKET_GEM, new DefaultGetCollectDataRule()));
	}

	public void UpdateMaterials(int[] materials)
	{
		UserCollectData collect = Service.Get<UserCollectData>();
		for (int i = 0; i < materialViews.Length; i++)
		{
			GemCollectData gem = i < materials.Length ? collect.GetGemCollectData(materials[i]) : null;
			if (gem != null)
			{
				materialViews[i].Show(gem, null);
			}
			else
			{
				materialViews[i].Hide();
			}
			if (i < emptyMaterialViews.Length)
			{
				NGUITools.SetActive(emptyMaterialViews[i], gem == null);
			}
		}
		lbCount.text = materials.Length + "/" + SocketGemDataManager.FUSION_MATERIAL_COUNT;
		SocketGemInventoryItemView[] cards = inventoryView.GetComponentsInChildren<SocketGemInventoryItemView>(true);
		for (int i = 0; i < cards.Length; i++)
		{
			cards[i].RefreshSelected();
		}
	}

	public void OnFusionSuccess(int fusedGemCollectId)
	{
		UpdateMaterials(new int[0]);
		Service.Get<SignalManager>().showSocketGemFusionSuccessPopupSignal.Dispatch(fusedGemCollectId);
		Service.Get<SocketGemDataManager>().SetSocketGemInventoryState(SocketGemInventoryState.UPGRADE);
		ShowGemInventory(true);
	}

	private void Fuse(GameObject o)
	{
		int[] materials = Service.Get<SocketGemDataManager>().GetFusionMaterials();
		if (materials.Length < SocketGemDataManager.FUSION_MATERIAL_COUNT)
		{
			Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(string.Format(Localization.Get("SOCKET_GEM_FUSION_NEED_MATERIAL"), SocketGemDataManager.FUSION_MATERIAL_COUNT));
			return;
		}
		Service.Get<SignalManager>().sendFuseSocketGemSignal.Dispatch(new rot.net.model.send.SendFuseSocketGem(materials));
	}

	private void Close(GameObject o)
	{
		SocketGemDataManager manager = Service.Get<SocketGemDataManager>();
		manager.ResetFusionMaterials();
		manager.SetSocketGemInventoryState(SocketGemInventoryState.NONE);
		Hide();
	}
}

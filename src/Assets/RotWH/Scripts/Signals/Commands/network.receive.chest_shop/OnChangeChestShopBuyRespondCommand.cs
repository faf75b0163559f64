/*
 * Shows the chest shop bought popup for an injected set of items without reading any server reply,
 * then signals the chest shop to refresh. The popup is loaded from a fixed asset path, under a
 * fixed inject name and with no popup camera.
 */
using rot.main.shopsignals;
using rot.main.signals;
using rot.net.model;

public class FakeChestShopBuyCmd : BaseShowPopupCmd
{
    [Inject]
    public ItemInfo[] item { get; set; }

    [Inject]
    public OnRefreshChestShopSignal refreshSignal { get; set; }

    public override void Execute()
    {
        DrawShopBoughtPopup popup = GetInstance<DrawShopBoughtPopup>();
        popup.Show(item);
        refreshSignal.Dispatch();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Shop/DrawShopBoughtPopup";
    }

    protected override string GetInjectName()
    {
        return "shopChest";
    }

    protected override PopupCamera GetCamera()
    {
        return PopupCamera.NONE;
    }
}

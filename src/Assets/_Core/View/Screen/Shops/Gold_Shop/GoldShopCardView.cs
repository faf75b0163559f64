using UnityEngine;

namespace rot.main.view
{
	// One gold pack card of GoldShopTabContainer's table (the tab's cards are laid out in its prefab; gold packs are
	// bought through the resources shop, ShowGoldShopCmd).
	public class GoldShopCardView : MonoBehaviour
	{
	}
}

using UnityEngine;

// A row of the VIP rule popup's requirement table: a level and what it asks (or the table's titles).
public class VipRuleModeHeader : MonoBehaviour
{
	public UILabel lbLeft;
	public UILabel lbRight;

	public void Show(string left, string right)
	{
		if (lbLeft != null) lbLeft.text = left;
		if (lbRight != null) lbRight.text = right;
	}
}

using UnityEngine;

// The glow of a chest shop card: plays the card's effect of the given grade (the child named "Effect_<grade>") and
// stops the others.
public class ChestShopItemEffectView : MonoBehaviour
{
	public void PlayEffect(int grade)
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			GameObject effect = transform.GetChild(i).gameObject;
			NGUITools.SetActive(effect, effect.name == "Effect_" + grade);
		}
	}
}

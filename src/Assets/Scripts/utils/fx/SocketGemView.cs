using UnityEngine;

// The socket of an equipment's card: the icon of the gem set in it.
public class SocketGemView : MonoBehaviour
{
	public UISprite icon;
}

using UnityEngine;

public class ServerListView : MonoBehaviour
{
	void Start ()
	{
	}
	
	void Update ()
	{
	}
}

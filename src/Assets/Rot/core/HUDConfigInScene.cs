using UnityEngine;

// The battle scene's HUD settings: where HP bars and floating texts hang and the prefabs they are made from.
public class HUDConfigInScene : MonoBehaviour
{
	public Transform Root;
	public GameObject HUDParentPrefab;
	public GameObject SpawnDamagePrefab;
	public GameObject SpawnEffectPrefab;
	public GameObject SmallHpBarPrefab;
	public GameObject MediumHpBarPrefab;
	public GameObject EmptyObjPrefab;
	public GameObject MemberDurationBarPrefab;
	public GameObject InterfaceObj;
	public utils.hudtext.HUDTextData hudTextData;

	// The battle's interface panel, shown and hidden with the HUD.
	public void SetInterface(GameObject interfacePanel)
	{
		InterfaceObj = interfacePanel;
	}
}

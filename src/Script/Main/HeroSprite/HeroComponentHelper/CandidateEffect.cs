/*
 * MonoBehaviour pairing an info string with an effect GameObject reference.
 */
using UnityEngine;

[System.Serializable]
public class CandidateEffect : MonoBehaviour
{
	public string info;

	public GameObject effect;
}

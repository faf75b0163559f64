/*
 * Holds a TutorialNpc reference on a GameObject for other scripts to read.
 */
using UnityEngine;

public class NpcView : MonoBehaviour
{
	public TutorialNpc npc;
}

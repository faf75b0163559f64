using UnityEngine;

namespace rot.effectEditor
{
	// Base of the effect editor's data components that sit on a character model (SkillEffectData3 and its kinds).
	public class SoundEffectExtension : MonoBehaviour
	{
	}
}

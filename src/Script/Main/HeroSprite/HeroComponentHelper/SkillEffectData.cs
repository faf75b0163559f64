/*
 * Empty MonoBehaviour with no fields or methods of its own.
 */
using UnityEngine;

namespace rot.effectEditor
{
    public class SkillEffectData : MonoBehaviour
    {
    }
}

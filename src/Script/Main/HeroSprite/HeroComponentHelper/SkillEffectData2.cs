/*
 * Inspector data linking a hero ID and skill class name to effect prefabs and descriptions.
 */
using UnityEngine;

namespace rot.effectEditor
{
    public class SkillEffectData2 : MonoBehaviour
    {
        public int heroID;

        public string skillClassName;

        public GameObject[] effectPrefabs;
        
        public string[] effectDesc;
    }
}

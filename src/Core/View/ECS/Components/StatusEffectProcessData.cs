/*
 * One status effect entry: name, duration, placement layer, stacking rule and an optional pooled
 * visual. New entries start without a visual and with isActivated false.
 */
namespace rot.main.components
{
    using UnityEngine;

    public class StatusEffectProcessData
    {
        public GameObject obj;
        public string name;
        public float duration;
        public StatusEffectLayer layer;
        public bool isStackable;
        public bool isActivated;

        public StatusEffectProcessData(string name, float duration, StatusEffectLayer layer, bool isStackable = true)
        {
            this.name = name;
            this.duration = duration;
            this.layer = layer;
            this.isStackable = isStackable;
            this.isActivated = false;
        }
    }
}

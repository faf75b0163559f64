/*
 * Keeps an entity's status effects in a list of StatusEffectProcessData matched by name, and
 * places their pooled visual objects at offsets derived from the entity height. AddStatusEffect
 * adds effects and CreateEffectObject gives them a visual. Effects are removed by index, which
 * recycles any attached object to the pool.
 */
namespace rot.main.components
{
    using Artemis.Interface;
    using System.Collections.Generic;
    using UnityEngine;

    public class StatusEffectComponent : IComponent
    {
        private List<StatusEffectProcessData> status;
        private float height;

        public StatusEffectComponent(float height)
        {
            this.status = new List<StatusEffectProcessData>();
            this.height = height;
        }

        public void UpdateHeight(float height)
        {
            this.height = height;
        }

        public float GetHeight()
        {
            return this.height;
        }

        public void AddStatusEffect(string name, float duration, bool isStackable = true, StatusEffectLayer layer = 0)
        {
            StatusEffectProcessData data = null;

            for (int i = 0; i < this.status.Count; i++)
            {
                // Only the first entry with the name is considered. If the effect is stackable,
                // that entry gains the new duration (3 + 2 = 5) and keeps its layer. If not, the
                // entry and its object are removed and a fresh entry is appended.
                if (this.status[i].name == name)
                {
                    if (isStackable)
                    {
                        data = this.status[i];
                        data.duration += duration;
                    }
                    else
                    {
                        RemoveStatusEffect(i);
                    }
                    break;
                }
            }
            if (data == null)
            {
                data = new StatusEffectProcessData(name, duration, layer, isStackable);
                this.status.Add(data);
            }
        }

        public void RemoveStatusEffect(int index)
        {
            if (this.status[index].obj != null)
            {
                ObjectPool.Recycle(this.status[index].obj);
            }
            // Later entries shift down one index, so indices held elsewhere become stale after a
            // removal.
            this.status.RemoveAt(index);
        }

        public void RemoveAllStatus()
        {
            // Iterates backwards so each removal leaves the indices still to visit unchanged.
            for (int i = this.status.Count - 1; i >= 0; i--)
            {
                RemoveStatusEffect(i);
            }
        }

        public void CreateEffectObject(int index, GameObject obj, StatusEffectLayer layer = 0)
        {
            this.status[index].isActivated = true;
            this.status[index].layer = layer;
            if (obj == null)
            {
                DLog.Log("obj is null");
            }
            // Sets localPosition, so the offset is relative to the object's parent.
            obj.transform.localPosition = GetEffectPosition(this.status[index].layer);
            this.status[index].obj = obj;
        }

        public List<StatusEffectProcessData> GetAllStatus()
        {
            // Returns the internal list itself, so changes made through it affect this component.
            return this.status;
        }

        public Vector3 GetEffectPosition(int index)
        {
            return GetEffectPosition(this.status[index].layer);
        }

        public Vector3 GetEffectPosition(StatusEffectLayer layer)
        {
            Vector3 zero = Vector3.zero;
            // Example with height 2: Ground gives y 0.025, Body y 1 and Head y 2; any other layer
            // gives zero.
            switch (layer)
            {
                case StatusEffectLayer.Ground:
                    return new Vector3(0f, 0.025f, 0f);

                case StatusEffectLayer.Body:
                    return new Vector3(0f, this.height * 0.5f, 0f);

                case StatusEffectLayer.Head:
                    return new Vector3(0f, this.height, 0f);
            }
            return zero;
        }
    }
}

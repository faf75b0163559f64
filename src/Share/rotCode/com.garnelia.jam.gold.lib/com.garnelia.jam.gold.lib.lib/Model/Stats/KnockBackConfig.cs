/*
 * Serializable knockback setting for one mob type. Clone makes a shallow copy, and the copy is
 * independent because every field is a value type or a string.
 */
using System;

namespace rot.main.ai  
{
    [Serializable]
    public class KnockBackConfig : ICloneable
    {
        public float hpLossThreshHold = 100f;

        public string mobType;
        public int knockbackLevel;
        public float time;


        public KnockBackConfig(string mobType)
        {
            this.mobType = mobType;
        }

        public KnockBackConfig()
        {
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}

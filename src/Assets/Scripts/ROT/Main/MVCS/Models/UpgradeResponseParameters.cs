/*
 * A plain holder for one success flag set by the constructor; the field stays public, so anyone
 * holding the object can change it.
 */
using UnityEngine;
namespace rot.main.signals {
    public class OnEnhanceResponseParameters
    {
        public bool success;

        public OnEnhanceResponseParameters(bool success)
        {
            this.success = success;
        }
    }
}

/*
 * Empty component: it has no fields and its constructor does nothing.
 */
using UnityEngine;
using Artemis.Interface;

namespace rot.main.components
{
    public class MultiCamTrackingComponent : IComponent
    {
        public MultiCamTrackingComponent()
        {

        }
    }		
}

using UnityEngine;

namespace RVO
{
    /**
     * <summary>Defines the simulation.</summary>
     * <remarks>For internal use only.</remarks >
     */
    public class Simulator
    {
        /// <summary>
        /// Created once when the type initializes; it is an RVOSimulator, not a SimpleSimulator.
        /// </summary>
        private static ISimulator instance_ = new RVOSimulator();

        public static ISimulator Instance
        {
            get { return (instance_); }
        }
    };
}

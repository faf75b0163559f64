/*
 * Stores the integer id passed in as curentVersion.
 */
using Artemis.Interface;

namespace rot.main.components
{
    public class PortalComponent : IComponent
    {
        public PortalComponent(int id)
        {
            curentVersion = id;
        }

        public int curentVersion; 

    }
}

/*
 * Holds a tag and group saved for revival; SaveReviveInfo records both and resets reviveTrigger to
 * false.
 */
using Artemis.Interface;

namespace rot.main.components
{
    public class RevivableComponent : IComponent
    {

        public string tag;
        public string group;
        public bool reviveTrigger;

		public RevivableComponent(){
		}

        public void SaveReviveInfo(string tag, string group)
        {
            this.tag = tag;
            this.group = group;
            reviveTrigger = false;
        }
    }
}

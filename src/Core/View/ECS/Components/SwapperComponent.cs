/*
 * Holds a duration and an isActivated flag, which the constructor sets to true.
 */
namespace rot.main.components
{
    using Artemis.Interface;

    public class SwapperComponent : IComponent
    {
        // Fields
        public float duration;
        public bool isActivated;

        // Methods
        public SwapperComponent(float duration)
        {
            this.duration = duration;
            this.isActivated = true;
        }
    }
}

/*
 * Contract for an overlay that can be toggled, asked whether it is enabled, and ranked by
 * priority.
 */
namespace rot.main.inventoryOverlay {
    public interface IOverlay {
        void OnEnable();
        void OnDisable();
        bool IsEnable();
        int Priority();
    }
}

/*
 * Side an NPC is anchored to; LEFT is 0 and the default value.
 */
namespace rot.main.story {
    public enum NpcAnchor {
        LEFT,
        RIGHT
    }
}

/*
 * Feature keys tied to stories, from EQUIP_HERO at 0 through TOWER at 5.
 */
namespace rot.main.story {
    public enum StoryWithFeature{
        // start story
        EQUIP_HERO,
        ENHANCE_HERO,
        EQUIP_ITEM,
        ENHANCE_ITEM,
        DUNGEON,
        TOWER
    }
}

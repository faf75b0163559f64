/*
 * Static slots for shared config and tool assets, readable from anywhere without an instance. Each
 * field is a static reference, so it stays null until some code assigns it, and anything reading a
 * field must run after that assignment. The class itself does no loading or checking.
 */
using Core.Audio;
using rot.main.sort;
using rot.main.story;
using UnityEngine;

public static class ScriptableObjectData
{
    public static GameLogTools gameLogTools;
    public static SoundCondig soundConfig;
    public static DevTools devTools;
    public static AIEditorTools aiEditorTools;
    public static TextColorTools textColorTools;
    public static TutorialConfig tutorialConfig;
    public static GameStoryConfig gameStoryConfig;
    public static HPDisplayConfig hpDisplayConfig;
    public static NotificationDevTool notificationDevTool;
    public static BuildConfigTool buildConfigTool;

    public static utils.hudtext.HUDConfig hudConfig;

    public static SpriteMapTools spriteMapTools;
    public static InventorySortingTools inventorySortingTools;
}

/*
 * Keeps a set of inspector-assigned configuration assets alive across scene loads and publishes
 * each one through a static field of ScriptableObjectData, so other code can read them without a
 * scene reference. Awake marks the object persistent and then calls Init. In non-debug builds,
 * Init first overwrites several developer switches on those assets before publishing them.
 */
using rot.main.editor.ai;
using rot.main.history;
using rot.main.sort;
using rot.main.story;

using UnityEngine;

using utils.hudtext;

public class ScriptableObjectController : MonoBehaviour
{
    public DevTools devTools;
    public GameLogTools gameLogTools;
    public SoundCondig soundCondig;
    public AIEditorTools AiEditorTools;
    public TextColorTools textColorTools;
    public TutorialConfig tutorialConfig;
    public GameStoryConfig gameStoryConfig;
    public HPDisplayConfig hpDisplayConfig;
    public NotificationDevTool notificationDevTool;
    public HUDConfig hudConfig;
    public BuildConfigTool buildConfigTool;
    public SpriteMapTools spriteMapTools;
    public InventorySortingTools inventorySortingTools;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        Init();
    }

    void Init()
    {
        // Release builds force the logging, cheat, localization, login and server-choice toggles
        // to fixed values. The same asset objects are published below, so every reader of
        // ScriptableObjectData sees the forced values.
        if (!Utils.IsDebugBuild())
        {
            gameLogTools.enable = false;
            tutorialConfig.enableCheat = false;
            devTools.enableLoadLocalizationFromServer = true;
            devTools.autoApplyLocalize = true;
            devTools.enableAutoLogin = true;
            devTools.enableChooseServer = false;
            gameLogTools.networkPacket = false;
        }
        ScriptableObjectData.soundConfig = soundCondig;
        ScriptableObjectData.gameLogTools = gameLogTools;
        ScriptableObjectData.devTools = devTools;
        ScriptableObjectData.aiEditorTools = AiEditorTools;
        ScriptableObjectData.textColorTools = textColorTools;
        ScriptableObjectData.tutorialConfig = tutorialConfig;
        ScriptableObjectData.gameStoryConfig = gameStoryConfig;
        ScriptableObjectData.hpDisplayConfig = hpDisplayConfig;
        ScriptableObjectData.notificationDevTool = notificationDevTool;
        ScriptableObjectData.hudConfig = hudConfig;
        ScriptableObjectData.buildConfigTool = buildConfigTool;
        ScriptableObjectData.spriteMapTools = spriteMapTools;
        ScriptableObjectData.inventorySortingTools = inventorySortingTools;
    }
}

/*
 * Builds the in-battle UI under the scene object named "UI Root" from prefabs in Resources. The
 * HUD colour data goes onto the HUDConfigInScene singleton first; then the interface panel, button
 * controller, menu, scene-change mask, start warning and warning mask are added as children. The
 * button controller is parented to the interface panel, not the root, and that panel is handed to
 * HUDConfigInScene before the HUD config sets up its CC types and localization. Each step is a
 * virtual method, so a subclass can swap a prefab or skip a step.
 */
using UnityEngine;
using utils.hudtext;

namespace rot.command
{
  public class InitInterfaceCmd : strange.extensions.command.impl.Command
  {
    public InitInterfaceCmd()
    {
    }

    override public void Execute()
    {
      LoadHUDTextColorConfig();

      GameObject root = GameObject.Find("UI Root");
      GameObject interfacePanel = CreateInterfacePanel (root);
      CreateButtonController (interfacePanel);
      CreateMenuPanel (root);
      CreateMaskPanel (root);
      CreateStartWarning (root);
      CreateWarningMask (root);
      MonoSingleton<HUDConfigInScene>.instance.SetInterface (interfacePanel);
      ScriptableObjectData.hudConfig.InitCCType ();
      ScriptableObjectData.hudConfig.InitCCLocalization ();
    }

    protected virtual GameObject CreateInterfacePanel(GameObject root){
      return NGUITools.AddChild (root, Resources.Load ("GUIPrefabs/Ingame/DungeonInterface") as GameObject);
    }

    protected virtual void CreateButtonController(GameObject root){
      NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Ingame/ButtonController") as GameObject);
    }

    protected virtual void CreateMemberInfoContainer(GameObject root){
      NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Ingame/MemberInfoContainer") as GameObject);
    }

    protected virtual void CreateMenuPanel(GameObject root){
      NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Result/MenuPanel") as GameObject);
    }

    protected virtual void CreateMaskPanel(GameObject root){
      NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Ingame/ChangeSceneMask") as GameObject);	
    }

    protected virtual void CreateStartWarning(GameObject root){
      NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Ingame/StartWarning") as GameObject);
    }

    protected virtual void CreateWarningMask(GameObject root){
      Object maskObj = Resources.Load("Effect/Effect_UI/Misc/Prefabs/WarningMask");
      NGUITools.AddChild(root, maskObj as GameObject);
    }

    protected virtual void LoadHUDTextColorConfig(){
      // The config prefab is instantiated rather than only loaded, so the HUDTextData read from it
      // belongs to a live scene object.
      GameObject config = Object.Instantiate(Resources.Load("Config/HUD/HUDColorConfig")) as GameObject;
      MonoSingleton<HUDConfigInScene>.instance.hudTextData = config.GetComponent<HUDTextData>();
    }
  }
}

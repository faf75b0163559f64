/*
 * Cave-battle variant of InitInterfaceCmd that adds the PvP interface prefab and the cave battle
 * result prefab under the given roots through NGUITools.AddChild.
 */
namespace rot.command
{
    public class InitCaveBattleInterfaceCmd : rot.command.InitInterfaceCmd
    {
        protected override UnityEngine.GameObject CreateInterfacePanel(UnityEngine.GameObject root)
        {
            return NGUITools.AddChild(root,
               UnityEngine.Resources.Load("GUIPrefabs/Ingame/PvPInterface") as UnityEngine.GameObject);
        }

        protected override void CreateMenuPanel(UnityEngine.GameObject root)
        {
            NGUITools.AddChild(root,
                UnityEngine.Resources.Load("GUIPrefabs/OfflineMode/CaveBattleResult") as UnityEngine.GameObject);
        }

        /// <summary>
        /// Left empty, so no member info container is created for cave battles.
        /// </summary>
        protected override void CreateMemberInfoContainer(UnityEngine.GameObject root)
        {
        }
    }
}

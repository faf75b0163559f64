/*
 * Reuses the PvP interface setup, except that the menu panel is the crusade result prefab, added
 * as a child of the given root.
 */
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command {
    public class InitCrusadeInterfaceCmd : InitPvpInterfaceCmd
    {
        public InitCrusadeInterfaceCmd()
        {
        }
        
        protected override void CreateMenuPanel(GameObject root)
        {
            // Create panel
            NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Result/CrusadeResult") as GameObject);
        }
    }
}

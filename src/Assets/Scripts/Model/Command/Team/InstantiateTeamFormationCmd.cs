/*
 * Loads the team formation prefab, adds it under the injected panel's game object and hands the
 * sorting source to its view. It then anchors its UIWidget to that panel with zero offsets so it
 * follows the panel's edges.
 */
using UnityEngine;
using strange.extensions.command.impl;
using drataTo.Utils;
using rot.main.sort;
using rot.main.view;

public class InstantiateTeamFormationCmd : Command
{
    [Inject]
    public UIPanel panel { get; set; }

    [Inject]
    public SortingSource source { get; set; }

    public override void Execute()
    {
        GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Popup/TeamFormation");
        GameObject gObject = NGUITools.AddChild(panel.gameObject, prefab);

        TeamFormationView component = gObject.GetComponent<TeamFormationView>();
        component.SetSource(source);

        UIWidget widget = gObject.GetComponent<UIWidget>();
        widget.SetAnchor(panel.gameObject, 0, 0, 0, 0);
    }
}

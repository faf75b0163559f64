/*
 * Loads the team prefab through the RotAssetLoader service rather than Resources, adds it under
 * the parameter's parent and initializes its TeamView with the whole parameter.
 */
using strange.extensions.command.impl;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.sort;
using rot.main.view;

public class InstantiateTeamViewCmd : Command
{
    [Inject]
    public InstantiateTeamViewParameter parameter { get; set; }

    public override void Execute()
    {
        GameObject prefab = Service.Get<RotAssetLoader>().Load<GameObject>("GUIPrefabs/Popup/Team");
        GameObject obj = NGUITools.AddChild(parameter.parent, prefab);
        TeamView view = obj.GetComponent<TeamView>();
        view.Init(parameter);
    }
}

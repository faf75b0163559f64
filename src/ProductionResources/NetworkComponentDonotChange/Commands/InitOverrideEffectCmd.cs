/*
 * Loads the EffectEditorData prefab from Resources, takes its HackToolsForEffector and builds an
 * EffectPathManager from it; the spawn and swap commands read effect paths through
 * Service.Get<EffectPathManager>().
 */
using UnityEngine;
using strange.extensions.command.impl;
using rot.effectEditor;

public class InitOverrideEffectCmd :
	Command
{
    public InitOverrideEffectCmd()
    {

    }

    public override void Execute()
    {
        GameObject obj = Resources.Load("EffectEditorData") as GameObject;
        HackToolsForEffector effectData = obj.GetComponent<HackToolsForEffector>();
        UnityEngine.DLog.Log("hello, initOverridEffect " + effectData);
        new EffectPathManager(effectData);
    }
}

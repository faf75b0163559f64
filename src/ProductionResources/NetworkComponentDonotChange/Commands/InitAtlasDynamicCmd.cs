/*
 * Loads UI atlases from asset bundles, copies their sprite data and textures onto the local
 * atlases in Resources, then runs the injected callback. The bundle path is taken only when assets
 * come from local or server bundles and the atlas mode is OneTime; otherwise the callback runs at
 * once. Each successful load raises a shared counter, and the callback runs when the counter
 * reaches the number of atlases.
 */
using UnityEngine;
using strange.extensions.command.impl;
using System.Collections.Generic;
using rot;
using drataTo.Assets;
using drataTo.Utils.Core;

public class InitAtlasDynamicCmd : Command
{
    public InitAtlasDynamicCmd()
    {

    }

    [Inject]
    public EventDelegate del
    {
        set;
        get;
    }
    /// <summary>
    /// Counts success callbacks across all requests and is compared with the atlas count in
    /// CheckComplete.
    /// </summary>
    int count = 0;

    UISprite[] sprites;

    public override void Execute()
    {
        bool isBundle = ScriptableObjectData.buildConfigTool.loadAssetsMode == LoadAssetsMode.BUNDLE_LOCAL ||
            ScriptableObjectData.buildConfigTool.loadAssetsMode == LoadAssetsMode.BUNDLE_SERVER;
        
        bool intOneTime = Service.Get<GameStaticData>().GetInitUIAtlasMode() == InitUIAtlasMode.OneTime;
        
        if(isBundle && intOneTime) {
            DLog.Log("Load all UI Atlas in one time");
            List<RotAssetRequest> requests = GetAssetRequest();
            for (int i = 0; i < requests.Count; i++) {
                Service.Get<RotAssetLoader>().Load(requests[i]);
            }
        }else {
            del.Execute();
            
        }
    }

    List<RotAssetRequest> GetAssetRequest()
    {
        List<RotAssetRequest> result = new List<RotAssetRequest>();

        List<string> atlasName = AtlasDynamicConfig.GetAllTextureBundle();
        List<string> prefab = AtlasDynamicConfig.GetAllAtlasPath();
        // atlasName and prefab are read as parallel lists: bundle i is applied to the local atlas
        // at prefab path i.
        for (int i = 0; i < atlasName.Count; i++) {
           
            ModelAssetData data = Utils.GetAtlasDynamicAssetData();
            data.assetName = atlasName[i];

            // Copied so each callback captures its own index instead of the shared loop variable.
            int index = i;
            AssetSuccessDelegate successCallback = delegate(object asset, object cookie)
            {
                try
                {
                    var textureActuall = (asset as GameObject).GetComponent<UIAtlas>();

                    if (textureActuall)
                    {
                        // The .prefab suffix is removed because Resources.Load takes paths without
                        // an extension; UI/Main.prefab becomes UI/Main.
                        UIAtlas textureLocal = Resources.Load<UIAtlas>(prefab[index].Replace(".prefab", string.Empty));
                        textureLocal.spriteList = textureActuall.spriteList;
                        textureLocal.spriteMaterial.mainTexture = textureActuall.spriteMaterial.mainTexture;
                        textureLocal.MarkSpriteListAsChanged();
                        textureLocal.MarkAsChanged();
                    }
                }
                catch(System.Exception e) {
                    GameLog.LogError("Init atlas: " + prefab[index] + " error !!!!");
                }
                // Counted even when copying threw, since this call sits after the try/catch.
                CheckComplete(atlasName.Count);
            };
            
            AssetFailureDelegate failureCallback = delegate(object cookie)
            {
            };
            
            RotAssetRequest request= new RotAssetRequest(data.assetName, data.bundleName, successCallback, failureCallback, RotAssetType.GameObject);
            result.Add(request);
        }
        return result;
    }
    void CheckComplete(int max)
    {
        count++;
        GameLog.Log("check atlas complete: " + count + "  " + max);
        if (count >= max)
        {
            // Once all atlases are applied, every enabled UISprite is turned off and on again, so
            // each runs its disable and enable handling after the atlas data has changed.
            sprites = UnityEngine.Object.FindObjectsOfType(typeof(UISprite)) as UISprite[];
            for (int i = 0; i < sprites.Length; i++)
            {
                if (sprites[i].enabled)
                {
                    sprites[i].enabled = false;
                    sprites[i].enabled = true;
                }
            }
            del.Execute();
        }
    }



}

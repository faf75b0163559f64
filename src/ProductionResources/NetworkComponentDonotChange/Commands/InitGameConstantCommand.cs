/*
 * Downloads the app config from GameServerManager.AppConfigUrl(), loads its data into
 * ConfigManager as game constants and reports the outcome through the injected onSuccess or
 * onError. The work runs in a coroutine that polls the WWW request once per frame, with
 * LOAD_GAME_CONSTANT marked as pending while it waits.
 */
using System;
using strange.extensions.command.impl;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson2;
using Consts;
using rot.main.datamanager;
using drataTo.Utils.Core;

public class InitGameConstantCommand : Command
{
	[Inject]
	public Action onSuccess {
		set;
		get;
	}

	[Inject]
	public Action<string> onError {
		set;
		get;
	}
	
	public InitGameConstantCommand()
	{

	}
	
	public override void Execute()
	{
		RotCoroutiner.StartCoroutine(Load());
	}
	
	private IEnumerator Load() {
        //waiting
        Service.Get<WaitResponseManager>().OnSendRequest(WaitResponseManager.LOAD_GAME_CONSTANT);
        string url = GameServerManager.AppConfigUrl();
		WWW www = new WWW(url);
		while (!www.isDone)
		{
			yield return null;
		}
        //disable waiting
        Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.LOAD_GAME_CONSTANT);
        // The wait is cleared before the result is checked, so it ends on both success and
        // failure.
        if(string.IsNullOrEmpty(www.error)) {
            try
            {
				FetchAppConfigResponse response = JsonMapper.ToObject<FetchAppConfigResponse>(www.text);
				// Any error code other than SUCCESS, UNKNOWN_ERROR included, passes the server
				// message to onError.
				if (response.error == (int)ResponseResult.SUCCESS)
                {
                    
					    Service.Get<ConfigManager>().LoadGameConstantConfigFromServer(response.data);                    
                    //check log
                    var initCofig = Service.Get<ConfigManager>().GetGameInitConfig();                    
                    // Logging is switched on only when the DLogOption instance exists and the init
                    // config's enableLog is true.
                    if(jallavik.DisableLogging.DLogOption.instance != null && initCofig.enableLog) {
						                       
						jallavik.DisableLogging.DLogOption.instance.EnableLogByConfig();
                        
					}
                    // onSuccess is called inside the try, so an exception it throws is also sent
                    // to onError.
                    onSuccess();
				}
				else if (response.error == (int)ResponseResult.UNKNOWN_ERROR) {
					onError(response.message);
				}
                else
                {
					onError(response.message);
                }
                
            } catch (Exception e) {
                //if can reach, but down load file is eror
                onError(e.Message);
            }
        } else {
            //cant reach to server
            string err = Utils.IsDebugBuild() ? "Download GameConstant Error: " + www.error + "  " + url
                : LocalizationText.CANT_CONNECT_SERVER;

            onError(err);
                
		}
	}
}

/*
 * Binds the current game account to a social login. It caches the parameter in
 * CacheServerRequestData and then builds one binding action. When the game config logs in through
 * yoyo, that action sends a yoyo bind request; otherwise it dispatches a bind-social-account
 * request with the stored access token and the FACEBOOK or GOOGLE network name. If the parameter
 * asks for authentication, the action runs as the callback of LoginDataManager.SendAuthenticate;
 * otherwise it runs at once.
 */
using System;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using rot.net.model;
using rot.net.model.send;
using rot.utils;
using strange.extensions.command.impl;
using UnityEngine;
using Object = UnityEngine.Object;

public class BindGameAccountToSocialCommand : Command {
    public BindGameAccountToSocialCommand() {
    }

    [Inject]
    public BindGameAccountToSocialParameter parameter { get; set; }

    [Inject]
    public CacheServerRequestData cacheServerRequestData { get; set; }

    [Inject]
    public rot.main.signals.OnBindingSuccessSignal onBindingSuccessSignal { get; set; }

    public override void Execute() {
        DLog.Log("Bind account");
        cacheServerRequestData.bindGameAccountToSocialParameter = parameter;
        EventDelegate eventDelegate = new EventDelegate(() => {
            if (Service.Get<ConfigManager>().GetGameInitConfig().isLoginWithYoyo) {
                BindingWithYoYo();
            }
            else {
                // Every login type other than Facebook is sent as GOOGLE.
                SocialNetwork socialNetWork =
                    (SocialNetwork) (parameter.type == rot.main.login.LoginType.Facebook
                        ? SocialNetwork.FACEBOOK
                        : SocialNetwork.GOOGLE);
                string accessToken = Service.Get<LoginDataManager>().accessToken;
                Service.Get<SignalManager>().sendBindSocialAccountSignal.Dispatch(
                    new SendBindSocialAccount(accessToken, socialNetWork.ToString()));
            }
        });
        if (parameter.authentiace) {
            Service.Get<LoginDataManager>().SendAuthenticate(parameter.type, eventDelegate);
        }
        else {
            eventDelegate.Execute();
        }
    }

    /// <summary>
    /// The yoyo user id is the number after the first underscore of the user name, so for example
    /// "abc_123" gives 123; the name must contain an underscore followed by digits.
    /// </summary>
    void BindingWithYoYo() {
        string yoyoToken = Service.Get<LoginDataManager>().yoyoToken;
        int yoUserID = Convert.ToInt32(Service.Get<UserData>().userName.Split('_')[1]);
                
        DLog.Log("Binding account with yoyo,User id " + Service.Get<UserData>().userId + " yoyo user id " +
                 yoUserID);
        // Both yoyo callbacks first report the BINDING_SOCIAL response to WaitResponseManager,
        // matching the OnSendRequest made just before the request goes out.
        Action<string> yoyoFailureAction = delegate(string s) {
            Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.BINDING_SOCIAL);
            parameter.errorCB.Invoke(s);
        };
        Action<string> yoyoSuccestAction = delegate(string s) {
            Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.BINDING_SOCIAL);
            DLog.Log("Binding response: " + s);
            YoYoBindingResponse yoBindingResponse = LitJson2.JsonMapper.ToObject<YoYoBindingResponse>(s);
            // Any nonzero error code in the JSON reply counts as failure, and its message is
            // passed upper-cased to errorCB; only error 0 fires the success signal and then
            // successCB.
            if (yoBindingResponse.error != 0) {
                parameter.errorCB.Invoke(yoBindingResponse.message.ToString().ToUpper());
            }
            else {
                onBindingSuccessSignal.Dispatch();
                parameter.successCB.Invoke();
            }
        };
        Service.Get<WaitResponseManager>().OnSendRequest(WaitResponseManager.BINDING_SOCIAL);
        YoyoBindRequest yoyoBindRequest = new YoyoBindRequest();
        string bindingAccessToken = Service.Get<LoginDataManager>().accessTokenBeforeLoginYoYo;
        yoyoBindRequest.withUserId(yoUserID);
        yoyoBindRequest.withType(parameter.type);
        // The request carries both the yoyo token and the access token saved before the yoyo
        // login.
        yoyoBindRequest.withToken(yoyoToken, bindingAccessToken);
        yoyoBindRequest.withFailureCallback(yoyoFailureAction);
        yoyoBindRequest.withSuccessCallback(yoyoSuccestAction);
        yoyoBindRequest.act();
    }
}

/*
 * Keeps a notification object alive across scene loads and checks the current scene every frame.
 * Once the scene is DEFAULT or WORLDMAP, it waits one frame, asks the error-popup signal to show
 * the secret-shop-opened message with an OK button and an empty callback, then destroys itself.
 */
using System.Collections;
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

public class NotiSecretShopContainerView : MonoBehaviour
{
	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	private void Update ()
	{
	    if (
	        Service.Get<GameStaticData>().currentScene == SceneType.DEFAULT 
			|| Service.Get<GameStaticData>().currentScene == SceneType.WORLDMAP
	        )
	    {
            StartCoroutine(Delay());
	    }
	}

    private IEnumerator Delay()
    {
        yield return null;
        EventDelegate del = new EventDelegate(() => 
        {
        });
        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.NOTI_SECRET_SHOP_OPENED, LocalizationText.OK_UPCASE, del, ErrorPopupPriority.DEFAULT));
        Destroy(gameObject);
    }
}

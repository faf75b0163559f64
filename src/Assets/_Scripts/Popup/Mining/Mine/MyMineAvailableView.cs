/*
 * Placeholder for an unlocked mine with no cave. The begin button dispatches
 * showMineSelectModeSignal with the mine id set by Init, so Init must run before any click.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class MyMineAvailableView : MonoBehaviour {

    public GameObject btn_begin;

	private int mineId;

    private void Awake() {
        UIEventListener.Get (btn_begin).onClick += Begin; 
	}

	public void Init(int mineId) {
		this.mineId = mineId;
	}

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }

    private void Begin(GameObject o) {
        Service.Get<SignalManager>().showMineSelectModeSignal.Dispatch(mineId);
	}
}

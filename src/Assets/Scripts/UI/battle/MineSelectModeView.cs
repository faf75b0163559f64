/*
 * Popup where the player picks a mode for a mine before starting it. Each mode button's GameObject
 * name must parse as an integer, and that integer becomes the mode index. A particle effect
 * circles the selected button. Show resets the selection and then selects mode[0]. Start
 * dispatches the mine id and mode together, or shows a warning if no mode is selected.
 */
using UnityEngine;
using rot.main.datamanager;
using drataTo.Utils.Core;

public class MineSelectModeView : MonoBehaviour {
	public UILabel lb_tittle;
	public UILabel[] lb_bonus;

	public GameObject[] mode;
	public GameObject btn_start;
	public GameObject btn_close;

	private ParticleRunAroundFx particleRunAroundFx;

	int mineId;

	int currentMode = -1;

	/// <summary>
	/// Titles are indexed by mineId, so Show accepts only 0 to 3.
	/// </summary>
	string[] tit = new string[]{LocalizationText.MINE_1_NAME,LocalizationText.MINE_2_NAME,
		LocalizationText.MINE_3_NAME,LocalizationText.MINE_4_NAME};

	void Awake ()
	{
		particleRunAroundFx = Utils.SpawnParticleRunAroundFx(gameObject);
		for (int i = 0; i < mode.Length; i++)
		{
			UIEventListener.Get(mode[i]).onClick += SelectMode;
		}
		UIEventListener.Get (btn_close).onClick += Close;
		UIEventListener.Get (btn_start).onClick += Select;
	}

	void OnEnable()
	{
		Service.Get<TutorialManager>().Dispatch(TutorialKey.MINING_SELECT_MODE_POPUP);
	}

	public void Show(int mineId)
	{
		NGUITools.SetActive(gameObject, true);	
		lb_tittle.text = tit[mineId];
		// Setting -1 before calling SelectMode makes the mode[0] click count as a change, so its
		// effect is set up again.
		currentMode = -1;
		this.mineId = mineId;
		 
		particleRunAroundFx.Stop();
		SetColor(currentMode);

		SelectMode(mode[0]);
	}

	/// <summary>
	/// Only the button at the given index gets the effect. Passing -1 plays nothing, which together
	/// with the Stop call in Show leaves no highlight until a mode is chosen.
	/// </summary>
	void SetColor(int currentMode)
	{
		for (int i = 0; i < mode.Length; i++)
		{
			if (i == currentMode)
			{
				particleRunAroundFx.Setup (mode[i].gameObject, .6f, true, .025f, .05f);
				particleRunAroundFx.Play ();
			}
				
		}
	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}

	void Close(GameObject o)
	{
		Service.Get<SignalManager>().hideMineSelectModeSignal.Dispatch();
	}
	void SelectMode(GameObject o)
	{
		// The number comes from the clicked object's name: a button named "2" selects mode 2.
		int mode = int.Parse(o.name);
		if (mode != currentMode)
		{
			SetColor(mode);

			
		}
		currentMode = mode;
	}

	void Select(GameObject o)
	{
		
		if (currentMode != -1)
		{
			// Payload is {mineId, mode}, for example {1, 2} for the second mine title and the
			// button named "2".
			Service.Get<SignalManager>().addNewGoldCaveSignal.Dispatch(new int[] {mineId, currentMode});	
		} 
		else
		{
			Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.PLEASE_SELECT_MODE );
		}
	}

}

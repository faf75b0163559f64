/*
 * A toggle-backed tab labelled with its HeroInfoTabType name. When its toggle turns on, whether by
 * a click or by Select, it dispatches changeHeroInfoTabSignal with that type.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;


public class HeroInfoTabView : MonoBehaviour {

	public UILabel lb_tabName;

	private UIToggleVer2 toggle;
	private HeroInfoTabType type;

	// Use this for initialization
	void Awake () 
	{
		toggle = GetComponent<UIToggleVer2>();
		toggle.onChange.Add(new EventDelegate(delegate()
		                                      {
			OnChangeValue();
		}));
	}

	public void Init(HeroInfoTabType type)
	{
		// Init must run before the tab is selected, since the stored type is what gets dispatched.
		this.type = type;
		lb_tabName.text = type.ToString();
	}

	public void Select()
	{
		toggle.value = true;	
	}

	private void OnChangeValue()
	{
		// onChange can fire for either value, and this check means only the tab being turned on
		// dispatches.
		if(toggle.value) SelectTab();
	}

	private void SelectTab()
	{
		Service.Get<SignalManager>().changeHeroInfoTabSignal.Dispatch(type);
	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}

}

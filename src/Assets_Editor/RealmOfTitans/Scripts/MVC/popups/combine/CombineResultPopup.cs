/*
 * Shows the hero produced by a combine. The name and grade star come from a HeroData built for
 * level 1, and a preview model is loaded under the shared top model object. Closing runs the
 * callback given to Show. Disabling destroys the first child of that top model object, which
 * clears the preview before the next one is loaded.
 */
using UnityEngine;
using rot.main.view;
using rot.net;
using rot.config;
using drataTo.Utils.Core;

public class CombineResultPopup : BasePopup
{
	public UILabel hero_name;
	public GameObject btn_ok;
	public ModelRenderer model_renderer;
	public UISprite star;
	private EventDelegate callback;

	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (btn_ok).onClick += Hide;
	}

	protected override void onEnable ()
	{
		base.onEnable ();
		Service.Get<TutorialManager>().Dispatch(TutorialKey.COMBINE_COMPLETE);	
	}

	protected override void OnDisable ()
	{
		base.OnDisable ();
		ClearModel(Service.Get<GameStaticData>().GetTopModel());
	}
	public void Show (int resultID, EventDelegate callback)
	{
		NGUITools.SetActive (gameObject, true);
		this.callback = callback;
		HeroData heroInfo = new HeroData (resultID, 1, 0);
		hero_name.text = Utils.GetHeroFullName (heroInfo.HeroAdvanceStats);
		// The sprite name is "star" plus the grade, so grade 3 gives "star3". MakePixelPerfect
		// then resizes the sprite to it.
		star.spriteName = "star" + heroInfo.grade;
		star.MakePixelPerfect ();
		ShowModel (resultID, Service.Get<GameStaticData>().GetTopModel(), model_renderer.gameObject);
	}

	private void Hide (GameObject o)
	{
		NGUITools.SetActive (gameObject, false);
		if (callback != null) {
			callback.Execute ();
		}
	}

	private void ShowModel (int heroID, GameObject model, GameObject anchor)
	{
		Utils.LoadModelReview (new HeroData (heroID, 1, 0), anchor, model);

	}

	private void ClearModel (GameObject o)
	{
		if (o != null && o.transform.childCount > 0) {
			GameObject.Destroy (o.transform.GetChild (0).gameObject);
		}
	}
}

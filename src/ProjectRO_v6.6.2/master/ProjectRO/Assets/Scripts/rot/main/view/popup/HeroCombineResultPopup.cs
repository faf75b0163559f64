/*
 * Shows the combined hero's name, star icon and model. After effDelay it plays the appear effect
 * and a victory clip followed by idle, and OK hides the popup and then runs the callback.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;
using System.Collections;

public class HeroCombineResultPopup : BasePopup
{
	public GameObject modelAnchor;
	public UISprite star;
	public UILabel nameLb;
	public GameObject okBtn;
	public GameObject modelContainer;
	public GameObject bg;
	public ParticleSystem appearEffect;
	public float effDelay;
	
	private EventDelegate callback;
	
	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(okBtn).onClick += ClickOk;
		
		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_COMBINE, delegate(Texture texture) {
			bg.renderer.material.mainTexture = texture;
		});
	}
	
	public void Show(HeroCombineResultParameter param)
	{
		NGUITools.SetActive(this.gameObject,true);
		callback = param.callback;
		HeroData data = new HeroData(param.id, 1, 0);
		nameLb.text = Utils.GetHeroFullName(data.HeroAdvanceStats);
		star.spriteName = Utils.GetStarIcon(data.grade);
		star.MakePixelPerfect();
		Utils.LoadModelReview(data,modelAnchor.gameObject,modelContainer);
		StartCoroutine(DelayPlayEffect());
	}
	
	private void ClickOk(GameObject o)
	{
		Hide();
		callback.Execute();
	}
	
	private IEnumerator DelayPlayEffect() {
		yield return new WaitForSeconds(effDelay);
		appearEffect.Play();
		// Reads the loaded model as modelContainer's first child, so LoadModelReview must have
		// placed it there before effDelay ends.
		Animation anim = modelContainer.transform.GetChild(0).animation;
		anim.Play("Victory");
		anim.PlayQueued("Idle");
	}
}

using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

// A hero of the book (or of a scroll summon) in full: its model, name, grade and class; next and previous page
// through the list it was opened from; closing runs the opener's onExit.
public class HeroPreviewInBookPopup : BasePopup
{
	public ModelRenderer modelRenderer;
	public UILabel lbName;
	public UILabel lbClass;
	public UISprite star;
	public GameObject btnNext;
	public GameObject btnPrevious;
	public GameObject btnClose;

	private List<ICollectData> heroes = new List<ICollectData>();
	private int heroId;
	private EventDelegate onExit;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btnNext).onClick += Next;
		UIEventListener.Get(btnPrevious).onClick += Previous;
		UIEventListener.Get(btnClose).onClick += Close;
	}

	protected override void OnDisable()
	{
		base.OnDisable();
		NGUITools.SetActive(Service.Get<GameStaticData>().GetTopModel(), false);
	}

	public void Show(List<ICollectData> heroes, int heroId, EventDelegate onExit)
	{
		NGUITools.SetActive(gameObject, true);
		this.heroes = heroes ?? new List<ICollectData>();
		this.onExit = onExit;
		ShowHero(heroId);
	}

	public void Reshow()
	{
		if (NGUITools.GetActive(gameObject))
		{
			ShowHero(heroId);
		}
	}

	private void ShowHero(int heroId)
	{
		this.heroId = heroId;
		HeroData heroData = new HeroData(heroId);
		HeroAdvanceStats stats = heroData.HeroAdvanceStats;
		lbName.text = Utils.GetHeroFullName(stats);
		lbClass.text = Utils.GetHeroRole(stats);
		star.spriteName = Utils.GetHeroStarSpriteName(stats);
		GameObject root = Service.Get<GameStaticData>().GetTopModel();
		NGUITools.SetActive(root, true);
		Utils.LoadModelReview(heroData, modelRenderer.gameObject, root, new ModelPreviewCollider());
		int index = IndexOf(heroId);
		NGUITools.SetActive(btnNext, index != -1 && index < heroes.Count - 1);
		NGUITools.SetActive(btnPrevious, index > 0);
	}

	private int IndexOf(int heroId)
	{
		for (int i = 0; i < heroes.Count; i++)
		{
			if (heroes[i].ID == heroId)
			{
				return i;
			}
		}
		return -1;
	}

	private void Next(GameObject o)
	{
		int index = IndexOf(heroId);
		if (index != -1 && index < heroes.Count - 1)
		{
			ShowHero(heroes[index + 1].ID);
		}
	}

	private void Previous(GameObject o)
	{
		int index = IndexOf(heroId);
		if (index > 0)
		{
			ShowHero(heroes[index - 1].ID);
		}
	}

	private void Close(GameObject o)
	{
		Hide();
		if (onExit != null)
		{
			onExit.Execute();
		}
	}
}

/*
 * Shows a row of models from a hero's rank-up group, with arrows between them, over a background
 * texture requested in Awake. Show picks the ids through GetArrayId, sizes and fills the model
 * views, toggles the arrows and stores the hide callback. Back deactivates the shared hero model
 * roots and the popup, then runs that callback, so Show must have run before Back.
 */
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;

public class HeroRankUpInfoPopup : BasePopup 
{
	/// <summary>
	/// Width is divided among at most this many views.
	/// </summary>
	private const int MAX_VIEW = 3;
	/// <summary>
	/// Once the search in GetArrayId has reversed direction, it keeps going only while the total
	/// count of ids taken is below this number.
	/// </summary>
	private const int MAX_STEP = 7;

	public GameObject btn_back;
	public UITable table;
	public UISprite[] arrow;
	public UITexture bgTexture;

	private RankUpModelView[] modelViews;

	private EventDelegate onHide;
	
	// Use this for initialization
	protected override void Awake ()
	{
		base.Awake();
		// Passing true includes inactive children, so views that were hidden earlier are still
		// found.
		modelViews = GetComponentsInChildren<RankUpModelView>(true);
		UIEventListener.Get(btn_back).onClick += Back;
		RotTextureTools.OnGetTextureSuccess callback = delegate(Texture texture) 
		{
			bgTexture.mainTexture = texture;
		};
		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_RANK_UP_INFO, callback);
	}
	
	private void Back(GameObject o)
	{
		// These model roots come from GameStaticData, and Back deactivates every one of them.
		GameObject[] modelRoot = Service.Get<GameStaticData>().GetHeroInfoModelRoot();
		for(int i = 0; i < modelRoot.Length; i++)
		{
			NGUITools.SetActive(modelRoot[i], false);
		}
		NGUITools.SetActiveSelf(gameObject, false);
		onHide.Execute();
	}
	
	protected override void onEnable ()
	{
		base.onEnable ();
	}

	public void Show(int heroId, EventDelegate hide)
	{
		NGUITools.SetActiveSelf(gameObject, true);
		List<int> array = GetArrayId(heroId);
		ShowModel(array, heroId);
		ButtonArrow(array, heroId);
		onHide = hide;
	}

	private void ShowModel(List<int> array, int heroId)
	{
		HeroAdvanceStats heroTo = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroId);
		int summonableId = InventoryTools.ScrollSummonMinHero(heroTo.group);
		for(int i = 0; i < modelViews.Length; i++)
		{
			float screenWidth = Service.Get<GameStaticData>().screenWidth;
			// Example: with a screenWidth of 1080, two ids give each view a width of 540, and
			// three or more ids give 360.
			modelViews[i].GetComponent<UIWidget>().width = array.Count >= MAX_VIEW ? (int)(screenWidth / MAX_VIEW) : (int)(screenWidth / array.Count);
			if(i < array.Count) NGUITools.SetActiveSelf(modelViews[i].gameObject, true);
			else modelViews[i].Hide();
		}
		
		// Repositioning runs after the views are activated or hidden, so the layout matches the
		// new set.
		table.Reposition();
		
		for(int i = 0; i < modelViews.Length; i++)
		{
			if(i < array.Count)
			{

					HeroAdvanceStats stats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(array[i]);
					// The third argument is false only for the group's scroll-summonable minimum
					// hero id.
					modelViews[i].Show(array[i], i, array[i] == summonableId ? false : true);
			}
		}
	}

	private void ButtonArrow(List<int> array, int heroId)
	{
		for(int i = 0; i < arrow.Length; i++)
		{
			// There is one arrow between each adjacent pair, so three ids show arrows 0 and 1.
			NGUITools.SetActive(arrow[i].gameObject, i < array.Count - 1);
		}
	}

	private List<int> GetArrayId (int heroId)
	{
		HeroAdvanceStats stats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroId);
		List<int> list = Service.Get<ConfigManager>().GetHeroConfig().GetListSubIDWithGroup(stats.group);
		
		List<int> temp = new List<int>();
		// temp is a copy, so RemoveAt leaves the list returned by the config untouched.
		temp.AddRange(list);
		
		List<int> result = new List<int>();
		
		int subIndex = temp.IndexOf(heroId);
		// A heroId that is not in its own group's list yields an empty result.
		if(subIndex != -1)
		{
			int count = 0;
			int direction = 1;
			bool changeDirection = false;
			// The walk starts forward from heroId and takes each neighbour, removing it so the
			// next neighbour becomes adjacent. On running off the end, it reverses. The loop stops
			// when only heroId is left or, after reversing, once MAX_STEP ids have been taken in
			// total. Example: [a,b,H,c] takes c, then reverses and takes b, then a, giving
			// [c,b,a,H] before sorting.
			while(temp.Count > 1 && ((changeDirection && count < MAX_STEP) || !changeDirection))
			{
				// The position is recomputed each pass because removals shift heroId's index.
				int index = temp.IndexOf(heroId) + direction;
				if(index >= 0 && index < temp.Count)
				{
					result.Add(temp[index]);
					temp.RemoveAt(index);
					count++;
				}else
				{
					changeDirection = true;
					direction *= -1;
				}
			}
			// heroId itself always joins the result whenever it was found.
			result.Add(heroId);
		}

		// Ids are sorted by ascending grade, so the lowest rank shows first.
		result.Sort(ComparerGrade);

		return result;
	}

	private int ComparerGrade(int id, int id2)
	{
		HeroAdvanceStats stats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(id);
		HeroAdvanceStats stats2 = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(id2);
		return stats.grade.CompareTo(stats2.grade);
	}

}

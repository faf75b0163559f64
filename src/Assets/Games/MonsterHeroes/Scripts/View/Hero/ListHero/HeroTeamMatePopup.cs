/*
 * A popup listing a hero's team mate groups and its team buff description. Show looks up the hero,
 * gets the buff from TeamBuffConfig and the mate groups from TeamBuffManager, fills one table
 * child per group and hides the rest. The close button hides the popup.
 */
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;

public class HeroTeamMatePopup : BasePopup {

	public UITable table;
	public UILabel description;
	public UILabel buff_description;
	public GameObject btn_close;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
	}
	
	public void Show(int heroCollectID)
	{
		NGUITools.SetActive(gameObject, true);
		UserCollectData userCollectData = Service.Get<UserCollectData>();
		HeroCollectData heroCollectData = userCollectData.GetHeroCollectData(heroCollectID);
		HeroData heroData = heroCollectData.GetHeroData();
		TeamBuffConfig teamBuffConfig = Service.Get<ConfigManager>().GetTeamBuffConfig();
		TeamBuffManager teamBuffManager = Service.Get<TeamBuffManager>();
		TeamMateData teamMateData = teamBuffConfig.GetTeamMateData(heroData.heroID);
		List<int[]> mateList = teamBuffManager.GetListMate(heroData.heroID);
		UpdateListMate(mateList);
		description.text = LocalizationText.DESCRIPTION + " :";
		// Semicolons in the buff text are shown as commas. Example: "a;b" becomes "a,b".
		string buffDescription = teamMateData.buff.description.Contains(";") ? teamMateData.buff.description.Replace(";", ",") : teamMateData.buff.description;
		buff_description.text = buffDescription;
	}
	
	private void Hide(GameObject o)
	{
		NGUITools.SetActive(gameObject, false);
	}

	private void UpdateListMate(List<int[]> listMate)
	{
		// Child i shows group i, so the table needs at least as many children as there are mate
		// groups.
		for(int i = 0; i < listMate.Count; i++)
		{
			table.transform.GetChild(i).GetComponent<MateGroupView>().Show(listMate[i]);
		}

		// Leftover children are hidden. Example: four children and two groups hide children 2 and
		// 3.
		if(table.transform.childCount > listMate.Count)
		{
			for(int i = listMate.Count; i < table.transform.childCount ; i++)
			{
				table.transform.GetChild(i).GetComponent<MateGroupView>().Hide();
			}
		}
		
		// Repositioning after rows are shown and hidden makes the layout match them.
		table.Reposition();
	}
}

using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

// The formation buttons of the formation info popup: one for each formation of the config, in id order.
public class FormationTableView : MonoBehaviour
{
	public UIGrid grid;

	private FormationSelectionButtonView[] buttons;

	public void InitFormationBtn()
	{
		if (buttons == null)
		{
			buttons = GetComponentsInChildren<FormationSelectionButtonView>(true);
		}
		List<FormationInfo> formations = new List<FormationInfo>(Service.Get<ConfigManager>().GetArenaTeamFormationConfig().formations.Values);
		formations.Sort((a, b) => a.ID.CompareTo(b.ID));
		for (int i = 0; i < buttons.Length; i++)
		{
			if (i < formations.Count)
			{
				buttons[i].Show(formations[i]);
			}
			else
			{
				buttons[i].Hide();
			}
		}
		if (grid != null)
		{
			grid.Reposition();
		}
	}
}

using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.sort;
using strange.extensions.mediation.impl;
using UnityEngine;

// The hero list beside a formation being edited (arena, mining): the heroes the shown team may take, with the
// sorting panel; which screen opened it (the source) picks the panel's remembered sorting.
public class TeamFormationView : View
{
	public GameObject sortContainer;

	private TeamFormationInventoryView inventoryView;
	private InventorySortingPanelView sortingPanelView;

	public void SetSource(SortingSource source)
	{
		inventoryView = GetComponentInChildren<TeamFormationInventoryView>();
		if (sortingPanelView == null)
		{
			Service.Get<SignalManager>().instantiateInventorySortingPanelSignal.Dispatch(inventoryView, sortContainer);
			sortingPanelView = GetComponentInChildren<InventorySortingPanelView>();
		}
		ShowTeamFormationParameter parameter = Service.Get<GameStaticData>().showTeamFormationParameter;
		IGetCollectDataRule rule = parameter != null ? parameter.rule : null;
		Purpose team = parameter != null ? parameter.teamID : Purpose.UNDEFINED;
		sortingPanelView.ChangeRule(new SetupSortingParameter(source, rule, CollectType.HERO, InventoryType.TEAM_FORMATION, team));
	}
}

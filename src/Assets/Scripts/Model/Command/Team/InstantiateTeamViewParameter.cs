using UnityEngine;

// What InstantiateTeamViewCmd needs to put a TeamView in a popup: where, which team is selected first, for which mode,
// and whether the popup is the heroes-and-items popup.
public class InstantiateTeamViewParameter
{
	public GameObject parent;
	public Purpose purpose;
	public TeamViewType type;
	public bool isInHeroAndItem;

	public InstantiateTeamViewParameter(GameObject parent, Purpose purpose, TeamViewType type, bool isInHeroAndItem)
	{
		this.parent = parent;
		this.purpose = purpose;
		this.type = type;
		this.isInHeroAndItem = isInHeroAndItem;
	}
}

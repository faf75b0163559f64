using UnityEngine;

// What InstantiateUserResourcesPanelCmd needs to put the resources bar on a popup: where, which resources, the title,
// the back button's action and what the left corner shows.
public class InstantiateUserResourcesPanelParameter
{
	public GameObject parent;
	public UpdateType[] except;
	public string tittle;
	public EventDelegate back;
	public UserResourcesLeftCornerType type;

	public InstantiateUserResourcesPanelParameter(GameObject parent, UpdateType[] except, string tittle, EventDelegate back)
		: this(parent, except, tittle, back, UserResourcesLeftCornerType.User)
	{
	}

	public InstantiateUserResourcesPanelParameter(GameObject parent, UpdateType[] except, string tittle, EventDelegate back, UserResourcesLeftCornerType type)
	{
		this.parent = parent;
		this.except = except;
		this.tittle = tittle;
		this.back = back;
		this.type = type;
	}
}

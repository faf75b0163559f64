/*
 * Mediator for a team-formation inventory item whose register and remove hooks are empty;
 * OnDestroy still calls OnRemove.
 */
using strange.extensions.mediation.impl;

public class TeamFormationInventoryItemMediator : Mediator
{

    [Inject]
    public TeamFormationInventoryItemView view { get; set; }

    public override void OnRegister()
    {
        //empty
    }

    public override void OnRemove()
    {
        //empty
    }

    void OnDestroy()
    {
        OnRemove();
    }

}

/*
 * Changes the formation of the team for the injected purpose locally in UserTeam, with no server
 * request here, then dispatches the success signal straight away.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.main.signals;
using strange.extensions.command.impl;

public class ChangeTeamFormationIdWithouServerCmd : Command {
    public ChangeTeamFormationIdWithouServerCmd() {
    }

    [Inject]
    public Purpose purpose { get; set; }

    [Inject]
    public int formationId { get; set; }

    [Inject]
    public OnChangeTeamFormationIdSuccess onChangeTeamFormationIdSuccess { get; set; }

    public override void Execute() {
        Service.Get<UserTeam>().ChangeTeamFormation(purpose, formationId);
        onChangeTeamFormationIdSuccess.Dispatch();
    }
}

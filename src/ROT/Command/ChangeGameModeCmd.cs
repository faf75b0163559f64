/*
 * Sets the current mode on GameModeData to the injected mode; other code, such as victory-camera
 * selection, reads it.
 */
using drataTo.Utils;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class ChangeGameModeCmd : Command {
    public ChangeGameModeCmd() {
    }

    [Inject]
    public GameMode mode {get; set;}

    public override void Execute() {
        Service.Get<GameModeData>().CurrentMode = mode;
    }
}

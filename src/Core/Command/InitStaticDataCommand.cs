/*
 * Executing this command constructs a new GameStaticData instance.
 */
using strange.extensions.command.impl;

public class InitStaticDataCommand : Command {

	public InitStaticDataCommand () {}

	public override void Execute()
	{
		GameStaticData me = new GameStaticData ();
	}
}

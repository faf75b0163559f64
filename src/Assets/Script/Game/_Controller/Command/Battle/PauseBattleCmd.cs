/*
 * Pauses or resumes the battle from an injected bool: true detaches the frame-time subscriber that
 * InitBattleSceneSystemsCmd attached to the world, and false reattaches it.
 */
using Artemis;
using rot.main.components;
using rot.main.logic;

namespace rot.command
{
  public class PauseBattleCmd : strange.extensions.command.impl.Command
  {
    public PauseBattleCmd()
    {
    }

    [Inject]
    public FrameTimeSubscriber frameTimeSubscriber { set; get; }

    [Inject]
    public bool isPause { set; get; }

    override public void Execute()
    {
      if (isPause)
        frameTimeSubscriber.Unsubcribe();
      else
        frameTimeSubscriber.Subcribe();
    }
  }
}

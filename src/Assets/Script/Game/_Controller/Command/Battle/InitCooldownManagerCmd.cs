/*
 * Replaces the registered SkillCooldownManager with a new empty one, unsetting any existing
 * instance first so cooldowns from an earlier battle never carry over.
 */
using Artemis;
using nFury.Utils;
using nFury.Utils.Core;
using rot.main.datamanager;

namespace rot.command
{
  public class InitCooldownManagerCmd : strange.extensions.command.impl.Command
  {
    public InitCooldownManagerCmd ()
    {
    }
    override public void Execute()
    {
      if (Service.Get<SkillCooldownManager>() != null)
      {
        Service.Unset<SkillCooldownManager>();
      }

      Service.Set(new SkillCooldownManager());
    }
  }
}

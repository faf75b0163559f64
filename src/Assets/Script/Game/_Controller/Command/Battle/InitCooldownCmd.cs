/*
 * Helper base for commands that seed the SkillCooldownManager service: InitCooldown adds one zero
 * cooldown under the given key for each hero in the list, so three heroes give three
 * AddCooldown(key, 0f) calls.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;
using nFury.Utils;
using nFury.Utils.Core;
using rot.main.datamanager;

namespace rot.command
{
  public class InitCooldownCmd : Command
  {
    public InitCooldownCmd()
    {
    }

    protected void InitCooldown(string key, List<HeroData> heroes)
    {
      var mgr = Service.Get<SkillCooldownManager>();

      for (var i = 0; i < heroes.Count; i++)
      {
        mgr.AddCooldown(key, 0f);
      }
    }
  }
}

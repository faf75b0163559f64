using System.Collections.Generic;

namespace rot.main.guild
{
	// The guild flags a guild may choose (Config/GuildFlagConfig): their ids, in the order the chooser shows them.
	public class GuildFlagConfig
	{
		public List<int> listFlagId = new List<int>();
	}
}

using System.Collections.Generic;

// Player levels: the total exp each level starts at and the exp it needs to the next one.
public class UserDataConfig
{
	public Dictionary<string, UserExp> userExp = new Dictionary<string, UserExp>();

	private List<UserExp> sorted;

	public List<UserExp> GetUserExpWithList()
	{
		if (sorted == null || sorted.Count != userExp.Count)
		{
			sorted = new List<UserExp>(userExp.Values);
			sorted.Sort((a, b) => a.level.CompareTo(b.level));
		}
		return sorted;
	}
}

public class UserExp
{
	public int level;
	public int totalExp;
	public int needExp;
}

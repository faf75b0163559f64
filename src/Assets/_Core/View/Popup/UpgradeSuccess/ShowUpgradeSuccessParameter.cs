// A hero's upgrade that succeeded: the hero (config id), its level, and its enchant level before and after.
public class ShowUpgradeSuccessParameter
{
	public int heroId;
	public int level;
	public int oldEnchantLv;
	public int newEnchantLv;

	public ShowUpgradeSuccessParameter(int heroId, int level, int oldEnchantLv, int newEnchantLv)
	{
		this.heroId = heroId;
		this.level = level;
		this.oldEnchantLv = oldEnchantLv;
		this.newEnchantLv = newEnchantLv;
	}
}

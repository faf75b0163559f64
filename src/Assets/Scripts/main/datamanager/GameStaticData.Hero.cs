using drataTo.Utils.Core;

// GameStaticData: the enchant multiplier a hero upgrade uses (the default row of the enchant config).
public partial class GameStaticData
{
	public HeroEnchantMul enchantMul
	{
		get { return Service.Get<ConfigManager>().GetHeroEnchantManager().GetHeroEnchantMul(); }
	}
}

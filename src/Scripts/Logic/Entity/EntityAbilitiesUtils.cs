// Builds the ability sets of entities from their configs.
public static class EntityAbilitiesUtils
{
	// An equipment's main stats (its config's basic stats) as abilities; no config gives empty abilities.
	public static EntityAbilities GetEquipmentMainAbilities(GetEquipmentMainStatParameter parameter)
	{
		EntityAbilities abilities = new EntityAbilities();
		if (parameter == null || parameter.configId == null)
		{
			return abilities;
		}
		NewEquipmentStat stats = EquipmentTools.GetStats(parameter.configId.GetBasicStatsList());
		if (stats == null)
		{
			return abilities;
		}
		return Utils.TransferData(new TransferDataWithoutMerge(stats, abilities));
	}
}

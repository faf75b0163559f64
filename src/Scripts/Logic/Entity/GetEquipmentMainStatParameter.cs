using rot.net;

// What EntityAbilitiesUtils needs to work out an equipment's main stats: the equipment's config id.
public class GetEquipmentMainStatParameter
{
	public EquipmentConfigId configId;

	public GetEquipmentMainStatParameter(EquipmentConfigId configId)
	{
		this.configId = configId;
	}
}

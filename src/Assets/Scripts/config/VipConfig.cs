using System.Collections.Generic;

// The gems (spent in total) that each VIP level asks for.
public class VipRequirement
{
	public int level { get; set; }
	public int gem { get; set; }
}

// The VIP levels: their requirements and privileges keyed by level ("0", "1", …), and the VIP level
// that opens the VIP chest in the chest shop.
public class VipConfig
{
	public Dictionary<string, VipRequirement> requirements = new Dictionary<string, VipRequirement>();
	public Dictionary<string, VipPrivileges> privileges = new Dictionary<string, VipPrivileges>();
	public int vipChestRequirement;

	public int GetVipRequirementOfVipChest()
	{
		return vipChestRequirement;
	}
}

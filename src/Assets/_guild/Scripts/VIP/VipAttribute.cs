using System;

// Marks a VipPrivileges property that the VIP screens list, with the text it is shown with.
[AttributeUsage(AttributeTargets.Property)]
public class VipAttribute : Attribute
{
	private readonly VipAttributeType type;

	public VipAttribute(VipAttributeType type)
	{
		this.type = type;
	}

	public VipAttributeType GetAttributeType()
	{
		return type;
	}
}

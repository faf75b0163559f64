using System;

// Marks a stat property with the name it is carried under and how it is carried.
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
public class AbilitiesAttribute : Attribute
{
	public string attributeName { get; private set; }
	public TransferType transferType { get; private set; }
	public bool isMain { get; private set; }

	public AbilitiesAttribute(string attributeName, TransferType transferType, bool isMain)
	{
		this.attributeName = attributeName;
		this.transferType = transferType;
		this.isMain = isMain;
	}
}

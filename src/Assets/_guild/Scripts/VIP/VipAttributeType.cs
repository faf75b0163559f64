// The VIP privilege texts (localization keys) a VipPrivileges property marked with VipAttribute is shown with.
public enum VipAttributeType
{
}

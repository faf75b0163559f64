/// <summary>
/// WEAPON, ARMOR and ACCESSORY take 0 to 2, while SOCKET_GEM is set to 1000.
/// </summary>
public enum EquipmentType 
{
    WEAPON,
    ARMOR,
    ACCESSORY,
    SOCKET_GEM = 1000
}

public enum EquipmentSlot
{
    PRIMARY_WEAPON,
    SECONDARY_WEAPON,
    PRIMARY_ARMOR,
    SECONDARY_ARMOR,
    ACCESSORY,
    UNKNOW
}

/*
 * Equipment kinds; Undefined is 0, the default value before a type is set.
 */
namespace rot.net {
    public enum EquipmentType {
        Undefined,
        Weapon,
        Armor,
        Accessory
    }
}
